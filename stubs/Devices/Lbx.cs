// Stand-in for a device (see Device.cs): an LBX laser (LBX, LCX, VOX types) in a USB box, on RS232 or behind a combiner.
using System.Globalization;

namespace Devices
{
    /// <summary>
    /// A laser box of the LBX family (LBX, LCX, VOX, LaserBoxx types), reached by USB, RS232 or
    /// as a combiner head. Model is the type and wavelength, e.g. "LBX-488"; ?HID answers
    /// "serial,model". It answers what LBXInterface sends and parses, and LasersList's probe:
    /// the RS232 probe finds it by ?HID and ?V0 (it knows no ?VER), the USB probe by ?HID.
    /// </summary>
    public class LbxDevice : Device
    {
        const string Error = "?ERR";

        bool emission;
        bool main;
        bool ledFixed = true;
        bool emFixed = true;
        double power;
        double current;

        public LbxDevice(string serial, string model) : base(serial, model) { }

        public override string Answer(string command)
        {
            switch (command)
            {
                case "?HID": return Serial + "," + Model;
                case "?V0": return "2.1";
                case "?SV": return "OK";
                case "?P": return "CW-A-100";
                case "?CDRH": return "0";
                case "?GLM": return "0";
                case "?LAX":
                case "?LS":
                case "?ELCK":
                case "?ANA":
                case "?EPM":
                case "?PATS": return "OFF";
                case "?MAX": return "150";
                case "?MAXLIM": return "100";
                case "?MAIN": return OnOff(main);
                case "?MAIN1": main = true; return "OK";
                case "?MAIN0": main = false; return "OK";
                case "?L": return OnOff(ledFixed);
                case "?LST1": ledFixed = true; return "OK";
                case "?LST0": ledFixed = false; return "OK";
                case "?EM": return OnOff(emFixed);
                case "?EMS1": emFixed = true; return "OK";
                case "?EMS0": emFixed = false; return "OK";
                case "?LON": emission = true; return "OK";
                case "?LOFF": emission = false; return "OK";
                case "?STREAM": return "LS_OFF";
                // The status sweep of LBXInterface: laser state ("ON" is standby, "?MBF" is
                // emitting), fault detail, supply, the two readings, analog input and the two
                // temperatures.
                case "Device_Type": return emission ? "?MBF" : "ON";
                case "Serial_Number": return Serial;
                case "Device_Status": return "ON";
                case "Emi_Status": return Number(emission ? current : 0);
                case "Current_Power": return Number(emission ? power : 0);
                case "Current_Head": return "0";
                case "Temperature": return "25.0";
                case "Current_Actual": return "24.0";
            }
            // The unlock code that follows ?EGP is never accepted.
            if (command.StartsWith("?EGP")) return "OFF";
            // The power setpoint is set by ?SETPWR (text box) or ?SETSER (slider) and read back by
            // either; ?SETCUR sets and reads the current setpoint.
            if (command.StartsWith("?SETPWR")) return Setpoint(command.Substring(7), ref power);
            if (command.StartsWith("?SETSER")) return Setpoint(command.Substring(7), ref power);
            if (command.StartsWith("?SETCUR")) return Setpoint(command.Substring(7), ref current);
            return Error;
        }

        static string Setpoint(string value, ref double setpoint)
        {
            if (value != "")
            {
                double v;
                if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return Error;
                setpoint = v;
            }
            return Number(setpoint);
        }

        static string Number(double value)
        {
            return value.ToString("0.0##", CultureInfo.InvariantCulture);
        }

        static string OnOff(bool on)
        {
            return on ? "ON" : "OFF";
        }
    }
}
