// Stand-in for a device (see Device.cs): a Sapphire head behind a combiner.
namespace Devices
{
    /// <summary>
    /// Sapphire head behind a combiner. Every command the Sapphire window sends is a hidden
    /// string: a query arrives empty and a set arrives as its bare value, so each gets the error
    /// reply and there is no state to keep.
    /// </summary>
    public class SapphireDevice : Device
    {
        const string Error = "ERROR";

        public SapphireDevice(string serial, string model) : base(serial, model) { }

        public override string Answer(string command)
        {
            return Error;
        }
    }
}
