// Stand-in for a device (see Device.cs): a Cobolt laser (CALBOARD) on RS232 or behind a combiner.
using System.Globalization;

namespace Devices
{
    /// <summary>
    /// Cobolt laser head, reached by RS232 (the device list's probe knows it as CALBOARD) or as a
    /// combiner head, which gets the commands after the combiner's header. Model is the head type,
    /// e.g. "488"; Serial is the short serial number, e.g. "12345". It answers what CoboltInterface
    /// sends and parses: the head's serial number has five '-' fields, the third one after the
    /// serial being the maximum power in mW; powers are read and set in W; as a combiner head it is
    /// started and stopped by slm:set and slm:reset, which the combiner's ?LS&lt;slot&gt; reads back
    /// (forwarded here as ?LS); "syntax error" is the reply to an empty or unknown command.
    /// </summary>
    public class CoboltDevice : Device
    {
        const string Error = "syntax error";
        const int MaxPower = 100;

        bool on;
        bool started;
        double setpoint = 0.05;

        public CoboltDevice(string serial, string model) : base(serial, model) { }

        public override string Answer(string command)
        {
            switch (command.ToLowerInvariant())
            {
                // LasersList's probe at 115200 baud: ?HID names the board, SN gives the serial
                // before its first '-'. It knows no ?VER or ?V0, so the slower passes skip it.
                case "?hid": return "CALBOARD-" + Model;
                case "sn": return Serial + "-" + Model;
                case "?laserhead:type": return Model;
                case "?laserhead:serialnumber": return Serial + "-" + Model + "-0-" + MaxPower + "-0";
                case "?l": return on ? "1" : "0";
                case "l1": on = true; return "OK";
                case "l0": on = false; return "OK";
                case "?sp": return Watts(setpoint);
                case "?pa": return Watts(on ? setpoint : 0);
                case "?bu": return "1234.5";
                case "?bv":
                case "?tcs":
                case "?f": return "0";
                case "cf": return "Ok";
                case "slm:set": started = true; return "OK";
                case "slm:reset": started = false; return "OK";
                case "?ls": return started ? "1" : "0";
            }
            double value;
            if (command.StartsWith("p ") && double.TryParse(command.Substring(2), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                setpoint = value;
                return "OK";
            }
            return Error;
        }

        static string Watts(double value)
        {
            return value.ToString("0.0000", CultureInfo.InvariantCulture);
        }
    }
}
