// Stand-in for a device (see Device.cs): a Belnetor head behind a combiner.
using System.Globalization;

namespace Devices
{
    /// <summary>
    /// Belnetor head behind a combiner. Model: "&lt;wavelength&gt;,&lt;channel model&gt;", e.g.
    /// "488,LNCC-3E"; the combiner names the head "Coherent-&lt;wavelength&gt;" and hands it its slot
    /// queries without the slot number. It answers what BelnetorInterface sends and parses: the
    /// channel model (?CHMODEL), the maximum (?MAXCUR, third '-' field), the USB mode (?USBTOGGLE),
    /// the modulation source (?AOM, INT/IN/INV), the filter position (?FLTPOS, IN/OUT) and the power
    /// setpoint (?CP, a number with '.'), each set by "=value" and read back. The window's other
    /// commands are hidden strings and get "error".
    /// </summary>
    public class BelnetorDevice : Device
    {
        const string Error = "error";
        const int MaxPower = 100;

        readonly string channelModel = "";
        string aom = "INT";
        string filter = "IN";
        double power;

        public BelnetorDevice(string serial, string model) : base(serial, model)
        {
            string[] fields = (model ?? "").Split(',');
            if (fields.Length > 1) channelModel = fields[1];
        }

        public override string Answer(string command)
        {
            switch (command)
            {
                case "?CHMODEL": return channelModel != "" ? channelModel : Error;
                case "?MAXCUR": return "MAXCUR-0-" + MaxPower;
                case "?USBTOGGLE": return "USB-ON";
                case "?AOM": return "AOM=" + aom;
                case "?FLTPOS": return "FLTPOS=" + filter;
                case "?CP": return power.ToString("0.00", CultureInfo.InvariantCulture);
                case "?AOM=INT":
                case "?AOM=IN":
                case "?AOM=INV":
                    aom = command.Substring(5);
                    return "AOM=" + aom;
                case "?FLTPOS=IN":
                case "?FLTPOS=OUT":
                    filter = command.Substring(8);
                    return "FLTPOS=" + filter;
            }
            double value;
            if (command.StartsWith("?CP=") && double.TryParse(command.Substring(4), NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value >= 0 && value <= MaxPower)
            {
                power = value;
                return power.ToString("0.00", CultureInfo.InvariantCulture);
            }
            return Error;
        }
    }
}
