// Stand-in for a device (see Device.cs): a beam combiner (CSB/LNCC) with its heads.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Devices
{
    /// <summary>
    /// A beam combiner (CSB/LNCC) with laser heads on slots p1..p6, reached by USB, RS232 or
    /// Ethernet. Model: "&lt;identity&gt; p&lt;n&gt;=&lt;family&gt;:&lt;head model&gt; ...", e.g.
    /// "CSB-LNCC p1=lbx:LBX-488 p2=slim:405-488-100 p5=belnetor:561,LNCC-3E". The identity is what
    /// ?HID answers: the device list's RS232 probe wants the type "CSB" before its first '-', its
    /// Ethernet probe an identity holding "CB" (e.g. "CB-LNCC"). Each head is a device of its family
    /// (Device.Create) whose serial is the combiner serial's digits and the slot number.
    /// It answers what LNCCInterface and the heads send: "p&lt;n&gt;" names the head on slot n by the
    /// prefix the window looks for ("none" for an empty slot); "L&lt;n&gt; &lt;command&gt;" (the head's
    /// header and command) goes to that head; a slot query "?&lt;name&gt;&lt;n&gt;[=value]" goes to the
    /// head as "?&lt;name&gt;[=value]", and ?CHMODEL to the first Belnetor head; the short settings
    /// "&lt;key&gt;=&lt;value&gt;" are kept, PD=0 and OD=0 read back the MDA and MDB powers (P1=, O1=,
    /// 0 to 100) with '%'. Unlock codes and every other command get "Unknown request".
    /// </summary>
    public class CombinerDevice : Device
    {
        const string Error = "Unknown request";

        static readonly Dictionary<string, string> Identities = new Dictionary<string, string>
        {
            { "lbx", "00p" }, { "slim", "jdsu1" }, { "cobolt", "coboltc" }, { "sapphire", "s5" }, { "obis", "s9" }, { "belnetor", "Coherent-" },
        };

        readonly string identity;
        readonly Device[] heads = new Device[7];
        readonly string[] families = new string[7];
        readonly Dictionary<string, string> settings = new Dictionary<string, string> { { "P1", "0" }, { "O1", "0" } };

        public CombinerDevice(string serial, string model) : base(serial, model)
        {
            string[] words = (model ?? "").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            identity = words.Length > 0 ? words[0] : "CSB-LNCC";
            string digits = new string(serial.Where(char.IsDigit).ToArray());
            foreach (Match head in words.Skip(1).Select(w => Regex.Match(w, @"^p([1-6])=(\w+):(.*)$")).Where(m => m.Success))
            {
                int slot = int.Parse(head.Groups[1].Value, CultureInfo.InvariantCulture);
                families[slot] = head.Groups[2].Value.ToLowerInvariant();
                heads[slot] = Create(families[slot], digits + slot, head.Groups[3].Value);
            }
        }

        public override string Answer(string command)
        {
            command = command.TrimStart('\r');
            switch (command)
            {
                case "?HID": return identity;
                case "?SN": return Serial;
                case "?VER": return "1.0";
                case "PD=0": return settings["P1"] + "%";
                case "OD=0": return settings["O1"] + "%";
                case "?CHMODEL":
                    Device channel = heads.FirstOrDefault(h => h is BelnetorDevice);
                    return channel != null ? channel.Answer(command) : Error;
            }
            Match m = Regex.Match(command, @"^p([1-6])$");
            if (m.Success)
            {
                int slot = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                if (heads[slot] == null) return "none";
                return Identities[families[slot]] + (heads[slot] is BelnetorDevice ? heads[slot].Model.Split(',')[0] : "");
            }
            m = Regex.Match(command, @"^L([1-6]) (.*)$");
            if (m.Success) return Head(m.Groups[1].Value, m.Groups[2].Value);
            m = Regex.Match(command, @"^\?([A-Za-z_]+)([1-6])(=.*)?$");
            if (m.Success) return Head(m.Groups[2].Value, "?" + m.Groups[1].Value + m.Groups[3].Value);
            m = Regex.Match(command, @"^(\w{1,3})=(.*)$");
            if (m.Success)
            {
                double power;
                if ((m.Groups[1].Value == "P1" || m.Groups[1].Value == "O1")
                    && !(double.TryParse(m.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out power) && power >= 0 && power <= 100))
                    return Error;
                settings[m.Groups[1].Value] = m.Groups[2].Value;
                return "OK";
            }
            return Error;
        }

        string Head(string slot, string command)
        {
            Device head = heads[int.Parse(slot, CultureInfo.InvariantCulture)];
            return head != null ? head.Answer(command) : Error;
        }
    }
}
