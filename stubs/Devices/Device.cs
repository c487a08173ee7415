// Stand-in for the lasers, laser boxes and combiners that the program drives: there are none on
// these machines. Each family answers, one command line in and one reply line out, what the
// program's windows send and parse, keeping its state so that a set value is read back.
using System;

namespace Devices
{
    public abstract class Device
    {
        public readonly string Serial;
        /// <summary>Family-specific words from the units file, e.g. the type "LBX-488".</summary>
        public readonly string Model;

        protected Device(string serial, string model)
        {
            Serial = serial;
            Model = model;
        }

        /// <summary>
        /// The reply to one command (line end already removed), without its line end; never empty:
        /// an empty or unknown command gets the family's error reply.
        /// </summary>
        public abstract string Answer(string command);

        public static Device Create(string family, string serial, string model)
        {
            switch (family.ToLowerInvariant())
            {
                case "lbx": return new LbxDevice(serial, model);
                case "slim": return new SlimDevice(serial, model);
                case "pr": return new PrDevice(serial, model);
                case "lncc": return new CombinerDevice(serial, model);
                case "cobolt": return new CoboltDevice(serial, model);
                case "obis": return new ObisDevice(serial, model);
                case "sapphire": return new SapphireDevice(serial, model);
                case "belnetor": return new BelnetorDevice(serial, model);
                case "pl": return new PlDevice(serial, model);
                default: throw new ArgumentException("unknown family " + family);
            }
        }
    }
}
