using System.Collections.Generic;
using System.Globalization;

namespace Devices
{
    /// <summary>
    /// A SLIM laser, reached by USB box, RS232 or as a combiner head (the combiner hands it the
    /// head's commands without their header). Model is "type-wavelength-maximum power", e.g.
    /// "405-488-100": INFOS? answers it, r PRODUCT-REF? answers it after "SLIM-SH-". GETSERIAL and
    /// r CH-SERIAL-REF? answer the serial. LasersList's probes find it by ?HID ("SLIM-wavelength"),
    /// and on RS232 by ?VER and ?SN. The status set (r UHP-PREFIX? ... r LEAK-TST?) answers, in
    /// the window's order, state, three temperatures, power and setpoint (percent); OPM.TWA and
    /// L_SineWave set the setpoint. It stays locked: UNLOCK answers LOCKED whatever the code.
    /// </summary>
    public class SlimDevice : Device
    {
        const string Error = "ERROR";
        const string Firmware = "1130";

        readonly string wavelength = "488";
        int setpoint = 100;
        readonly Dictionary<int, uint> memory = new Dictionary<int, uint>();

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
                case "?SN":
                case "GETSERIAL":
                case "r CH-SERIAL-REF?": return Serial;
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
                case "T_MonoGoToWL": return "SETPOINT " + setpoint.ToString(CultureInfo.InvariantCulture) + ".0";
            }
            if (command.StartsWith("UNLOCK ")) return "LOCKED";
            if ((command.StartsWith("OPM.TWA") || command.StartsWith("L_SineWave"))
                && int.TryParse(command.Substring(command.StartsWith("OPM.TWA") ? 7 : 10), out value)
                && value >= 0 && value <= 100)
            {
                setpoint = value;
                return "OK";
            }
            if (command.StartsWith("READ EEPROM ADD=") && int.TryParse(command.Substring(16), out value))
            {
                uint word;
                memory.TryGetValue(value, out word);
                return word.ToString(CultureInfo.InvariantCulture);
            }
            // Memory writes: "ADD=a VALUE=v", also after "SET EEPROM ".
            string[] fields = command.Replace("SET EEPROM ", "").Split(' ');
            uint written;
            if (fields.Length == 2 && fields[0].StartsWith("ADD=") && fields[1].StartsWith("VALUE=")
                && int.TryParse(fields[0].Substring(4), out value) && uint.TryParse(fields[1].Substring(6), out written))
            {
                memory[value] = written;
                return "OK";
            }
            return Error;
        }
    }
}
