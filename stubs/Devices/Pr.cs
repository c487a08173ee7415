// Stand-in for a device (see Device.cs): a PR laser in a USB box or on RS232.
namespace Devices
{
    /// <summary>
    /// PR laser, reached by USB (a laser box) or by RS232. Model is its type, e.g. "405"; Serial
    /// has no "PR" in it. The device list's probe knows it by ?HID ("PR-" and the type), ?VER and
    /// ?SN (which must hold "PR"); the window asks idn?, id? (the serial, then " pr") and version?
    /// (its title). The window's other commands are hidden strings: they arrive empty, or as the
    /// bare value or unlock code that follows the hidden name, and get the error reply.
    /// </summary>
    public class PrDevice : Device
    {
        const string Error = "ERR_CMD_SYNTAX_ERROR#";

        public PrDevice(string serial, string model) : base(serial, model) { }

        public override string Answer(string command)
        {
            switch (command)
            {
                case "?HID":
                case "idn?": return "PR-" + Model;
                case "?VER": return "1.2";
                case "?SN": return "PR-" + Serial;
                case "id?": return Serial + " pr";
                case "version?": return "PR-" + Model + " v1.2";
            }
            return Error;
        }
    }
}
