namespace Devices
{
    public class CombinerDevice : Device
    {
        public CombinerDevice(string serial, string model) : base(serial, model) { }

        public override string Answer(string command)
        {
            return "ERROR";
        }
    }
}
