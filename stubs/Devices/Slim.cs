// Stand-in for a device (see Device.cs): a SLIM laser in a USB box, on RS232 or behind a combiner.
using System.Globalization;

namespace Devices
{
    /// <summary>
    /// A SLIM laser, reached by USB box, RS232 or as a combiner head (the combiner hands it the
    /// head's commands without their header). Model is "type-wavelength-maximum power", e.g.
    /// "405-488-100": INFOS? answers it, r PRODUCT-REF? answers it after "SLIM-SH-". ?SN answers
    /// the serial, GETSERIAL the laser's serial "SLIM-serial", r CH-SERIAL-REF? the chassis (laser
    /// box) serial "LBX-serial": the forms the window looks for. LasersList's probes find it by
    /// ?HID ("SLIM-wavelength"), and on RS232 by ?VER and ?SN. The status set (r UHP-PREFIX? ...
    /// r LEAK-TST?) answers, in the window's order, state, three temperatures, power and setpoint
    /// (percent); OPM.TWA sets the setpoint, OPM.TWM? reads it. It stays locked: UNLOCK answers
    /// LOCKED whatever the code. The window's other commands are hidden strings: they arrive empty
    /// and get the error reply, as any unknown command does.
    /// </summary>
    public class SlimDevice : Device
    {
        const string Error = "ERROR";
        const string Firmware = "1130";

        readonly string wavelength = "488";
        int setpoint = 100;

        public SlimDevice(string serial, string model) : base(serial, model)
        {
            string[] words = (model ?? "").Split('-');
            if (words.Length > 1) wavelength = words[1];
        }

        public override string Answer(string command)
        {
            command = command.Trim();
            int value;
            switch (command)
            {
                case "?HID": return "SLIM-" + wavelength;
                case "?VER":
                case "GETVERSION": return Firmware;
                case "?SN": return Serial;
                case "GETSERIAL": return "SLIM-" + Serial;
                case "r CH-SERIAL-REF?": return "LBX-" + Serial;
                case "INFOS?": return Model;
                case "r PRODUCT-REF?": return "SLIM-SH-" + Model;
                case "?NHOURS": return "0";
                case "?UNLOCK": return "LOCKED";
                case "INTPWR?": return "INTPWR=0";
                case "?MAXCMD":
                case "GETMAXSETTING": return "MAXCMD 100.0";
                case "?redstatus":
                case "?status1": return "0000 OK";
                case "r UHP-PREFIX?": return "OFF";
                case "r BASE-PLATE-TST?": return "25.0 C";
                case "r CLAMP-TST?": return "26.0 C";
                case "r CASE-TST?": return "28.0 C";
                case "r INT-TST?": return "0.0 mW";
                case "r LEAK-TST?":
                case "r TEC-CS-TST?": return setpoint.ToString(CultureInfo.InvariantCulture) + ".0 %";
                case "OPM.TWM?": return setpoint.ToString(CultureInfo.InvariantCulture) + ".0";
            }
            if (command.StartsWith("UNLOCK ")) return "LOCKED";
            if (command.StartsWith("OPM.TWA") && int.TryParse(command.Substring(7), out value) && value >= 0 && value <= 100)
            {
                setpoint = value;
                return "OK";
            }
            return Error;
        }
    }
}
