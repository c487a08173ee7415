// Stand-in for a device (see Device.cs): an Obis laser (CELESTA on RS232) or head.
namespace Devices
{
    /// <summary>
    /// Obis laser, reached two ways. By RS232 the device list's probe knows it by the identity
    /// "CELESTA" (?HID, then ?fversion and ?sernum); the units file gives that identity as its model.
    /// Behind a combiner it is a head and gets its model from the combiner. The window's own
    /// commands are hidden strings: they arrive empty and get the error reply, as any unknown
    /// command does. On RS232 the window reads a second line after every reply, so there each
    /// reply is followed by an empty line; a head answers one line.
    /// </summary>
    public class ObisDevice : Device
    {
        const string Error = "ERROR";
        const string Firmware = "1.0";

        public ObisDevice(string serial, string model) : base(serial, model) { }

        public override string Answer(string command)
        {
            string reply;
            if (command == "?HID")
                reply = Model;
            else if (command == "?fversion")
                reply = "CELESTA-" + Firmware;
            else if (command == "?sernum" || command.ToLowerInvariant() == "sn?")
                reply = Serial;
            else
                reply = Error;
            return Model.Contains("CELESTA") ? reply + "\r\n" : reply;
        }
    }
}
