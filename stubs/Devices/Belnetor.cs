namespace Devices
{
    public class BelnetorDevice : Device
    {
        public BelnetorDevice(string serial, string model) : base(serial, model) { }

        public override string Answer(string command)
        {
            return "ERROR";
        }
    }
}
