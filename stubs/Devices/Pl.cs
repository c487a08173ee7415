// Stand-in for a device (see Device.cs): a plain serial console device (PL).
using System.Collections.Generic;
using System.Globalization;

namespace Devices
{
    /// <summary>
    /// A plain serial console device (PL type), which the program's SerialForm talks to. Model
    /// is its type and name, e.g. "PL-1000". LasersList's RS232 probe finds it by ?HID, ?VER and
    /// ?SN and opens SerialForm for the type before the '-'. Its two readings, the power and
    /// current setpoints, are read with ?SP and ?SC and set with SP=value and SC=value.
    /// </summary>
    public class PlDevice : Device
    {
        const string Error = "ERR";

        readonly Dictionary<string, double> readings = new Dictionary<string, double> { { "SP", 0 }, { "SC", 0 } };

        public PlDevice(string serial, string model) : base(serial, model) { }

        public override string Answer(string command)
        {
            switch (command)
            {
                case "?HID": return Model;
                case "?VER": return "1.0";
                case "?SN": return Serial;
            }
            if (command.StartsWith("?") && readings.ContainsKey(command.Substring(1)))
                return readings[command.Substring(1)].ToString("0.0##", CultureInfo.InvariantCulture);
            string[] set = command.Split('=');
            double value;
            if (set.Length == 2 && readings.ContainsKey(set[0])
                && double.TryParse(set[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                readings[set[0]] = value;
                return "OK";
            }
            return Error;
        }
    }
}
