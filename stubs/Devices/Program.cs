// Stand-in for the devices: there are no lasers, laser boxes or combiners on these machines. This
// host reads a units file (units.txt beside it) and serves each unit where the program looks for
// it, one command line in, one reply line out:
//   usb       a file <VID>_<PID>_<serial> in LIBUSB_STANDIN_DIR (default: the temporary folder's
//             usb-standin) that the LibUsbDotNet stand-in lists, holding the TCP port on
//             127.0.0.1 where the unit answers (0403_90D9 laser boxes, 0403_90DA combiners);
//   com<n>    a pseudo-terminal linked under the names the program opens, relative to the working
//             directory (COM<n>, <n>, XXX-<n>, \\.\<n>), and as /dev/ttyUSB<n> so that
//             SerialPort.GetPortNames() lists it; it answers only at the baud rates its family
//             is used at (read from the terminal settings the program made);
//   tcp<port> TCP on 127.0.0.1 at that port (the Ethernet settings' port, 10001 by default).
// A units line is "<where> <family> <serial> <model...>", e.g. "usb lbx LAS-00042 LBX-488";
// '#' starts a comment. Mono on Linux 5.13 and later cannot open a pseudo-terminal as a serial
// port (it asks for modem lines a pseudo-terminal has not): the program runs with
// LD_PRELOAD=libptyshim.so (built beside this host from ptyshim.c) to answer those requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace Devices
{
    /// <summary>
    /// Devices.exe [units file]: serves the units, prints "ready", then takes commands on standard
    /// input: "plug &lt;units line&gt;", "unplug &lt;serial&gt;", "quit". It also quits on SIGINT or
    /// SIGTERM, removing its files and links.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "units.txt");
            using (Host host = Host.Start(File.ReadAllText(file)))
            {
                ManualResetEvent quit = new ManualResetEvent(false);
                UnixSignal[] signals = { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
                new Thread(() => { UnixSignal.WaitAny(signals); quit.Set(); }) { IsBackground = true }.Start();
                new Thread(() => Commands(host, quit)) { IsBackground = true }.Start();
                Console.WriteLine("ready");
                quit.WaitOne();
            }
        }

        static void Commands(Host host, ManualResetEvent quit)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    if (line.StartsWith("plug ")) host.Plug(line.Substring(5));
                    else if (line.StartsWith("unplug ")) host.Unplug(line.Substring(7).Trim());
                    else if (line.Trim() == "quit") quit.Set();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }
    }

    /// <summary>The units being served; disposing it unplugs them all and removes their files and links.</summary>
    public sealed class Host : IDisposable
    {
        readonly List<Unit> units = new List<Unit>();

        public static Host Start(string unitsText)
        {
            Host host = new Host();
            foreach (string line in unitsText.Split('\n'))
            {
                if (line.Split('#')[0].Trim() != "") host.Plug(line);
            }
            return host;
        }

        /// <summary>Starts serving one unit, from one units-file line.</summary>
        public void Plug(string line)
        {
            string[] words = line.Split('#')[0].Trim().Split(new[] { ' ', '\t' }, 4, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 3) throw new ArgumentException("units line needs <where> <family> <serial> [model]: " + line);
            string where = words[0].ToLowerInvariant(), family = words[1].ToLowerInvariant();
            Device device = Device.Create(family, words[2], words.Length > 3 ? words[3].Trim() : "");
            Unit unit;
            if (where == "usb") unit = new UsbUnit(device, family == "lncc" ? 0x90DA : 0x90D9);
            else if (where.StartsWith("com")) unit = new SerialUnit(device, int.Parse(where.Substring(3), CultureInfo.InvariantCulture), family);
            else if (where.StartsWith("tcp")) unit = new TcpUnit(device, int.Parse(where.Substring(3), CultureInfo.InvariantCulture));
            else throw new ArgumentException("unknown place " + where);
            lock (units) units.Add(unit);
        }

        /// <summary>The commands the unit with this serial number has received so far, for tests.</summary>
        public string[] Heard(string serial)
        {
            lock (units) return units.Where(u => u.Device.Serial == serial).SelectMany(u => u.Heard()).ToArray();
        }

        /// <summary>Stops serving the unit with this serial number (its file and links go).</summary>
        public void Unplug(string serial)
        {
            Unit[] gone;
            lock (units)
            {
                gone = units.Where(u => u.Device.Serial == serial).ToArray();
                units.RemoveAll(u => u.Device.Serial == serial);
            }
            foreach (Unit unit in gone) unit.Dispose();
        }

        public void Dispose()
        {
            Unit[] all;
            lock (units)
            {
                all = units.ToArray();
                units.Clear();
            }
            foreach (Unit unit in all) unit.Dispose();
        }
    }

    /// <summary>One unit on one transport.</summary>
    abstract class Unit : IDisposable
    {
        public readonly Device Device;
        readonly List<string> heard = new List<string>();

        protected Unit(Device device)
        {
            Device = device;
        }

        /// <summary>The reply line to one command, line end included.</summary>
        protected byte[] Answer(string command)
        {
            string reply;
            lock (Device)
            {
                heard.Add(command);
                reply = Device.Answer(command);
            }
            return Encoding.ASCII.GetBytes(reply + "\r\n");
        }

        public string[] Heard()
        {
            lock (Device) return heard.ToArray();
        }

        public abstract void Dispose();
    }

    /// <summary>
    /// Cuts the bytes of one link into command lines; a line ends with \n or \r\n. A lone \r stays
    /// in the line: the combiner window sends an empty command as "\r" + "\r\n" and an LBX head's
    /// state query as "\r2", each awaiting one reply.
    /// </summary>
    class Lines
    {
        readonly StringBuilder line = new StringBuilder();

        public List<string> Feed(byte[] buffer, int count)
        {
            List<string> commands = new List<string>();
            for (int i = 0; i < count; i++)
            {
                char c = (char)buffer[i];
                if (c != '\n')
                {
                    line.Append(c);
                    continue;
                }
                commands.Add(line.ToString().TrimEnd('\r'));
                line.Clear();
            }
            return commands;
        }
    }

    /// <summary>Answers every connection made to a port on 127.0.0.1.</summary>
    class TcpUnit : Unit
    {
        readonly TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public TcpUnit(Device device, int port) : base(device)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients) clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                Lines lines = new Lines();
                byte[] buffer = new byte[1024];
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (string command in lines.Feed(buffer, count))
                    {
                        byte[] reply = Answer(command);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            client.Close();
            lock (clients) clients.Remove(client);
        }

        public override void Dispose()
        {
            listener.Stop();
            lock (clients) foreach (TcpClient client in clients) client.Close();
        }
    }

    /// <summary>A laser box or combiner on USB: announced by a file while it is plugged in.</summary>
    class UsbUnit : TcpUnit
    {
        readonly string announcement;

        public UsbUnit(Device device, int productId) : base(device, 0)
        {
            string folder = Environment.GetEnvironmentVariable("LIBUSB_STANDIN_DIR");
            if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Path.GetTempPath(), "usb-standin");
            Directory.CreateDirectory(folder);
            announcement = Path.Combine(folder, string.Format("0403_{0:X4}_{1}", productId, device.Serial));
            File.WriteAllText(announcement, Port.ToString(CultureInfo.InvariantCulture));
        }

        public override void Dispose()
        {
            File.Delete(announcement);
            base.Dispose();
        }
    }

    /// <summary>A unit on a serial port: a pseudo-terminal, linked under the names the program opens; its thread closes it once disposed.</summary>
    class SerialUnit : Unit
    {
        /// <summary>
        /// The rates each family is used at: the one the device list's probe finds it at, and the
        /// one its window opens (LNCC and SerialForm at 115200). Families not named answer at any rate.
        /// </summary>
        static readonly Dictionary<string, int[]> Rates = new Dictionary<string, int[]>
        {
            { "lbx", new[] { 19200 } },
            { "slim", new[] { 38400 } },
            { "pr", new[] { 38400 } },
            { "lncc", new[] { 38400, 115200 } },
            { "pl", new[] { 38400, 115200 } },
            { "cobolt", new[] { 115200 } },
            { "obis", new[] { 115200 } },
        };

        static readonly Dictionary<uint, int> Speeds = new Dictionary<uint, int>
        {
            { 13, 9600 }, { 14, 19200 }, { 15, 38400 }, { 0x1001, 57600 }, { 0x1002, 115200 },
        };

        readonly int master, slave;
        readonly string slavePath;
        readonly int[] rates;
        readonly List<string> links = new List<string>();
        volatile bool disposed;

        public SerialUnit(Device device, int number, string family) : base(device)
        {
            Rates.TryGetValue(family, out rates);
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new IOException("no pseudo-terminal");
            StringBuilder name = new StringBuilder(128);
            ptsname_r(master, name, name.Capacity);
            slavePath = name.ToString();
            // The host keeps the terminal open too, so it stays up while the program closes its port.
            slave = open(slavePath, O_RDWR | O_NOCTTY);
            byte[] settings = new byte[128];
            tcgetattr(master, settings);
            cfmakeraw(settings);
            tcsetattr(master, 0, settings);
            string n = number.ToString(CultureInfo.InvariantCulture);
            foreach (string link in new[] { "COM" + n, n, "XXX-" + n, "\\\\.\\" + n, "/dev/ttyUSB" + n })
            {
                string path = Path.Combine(Environment.CurrentDirectory, link);
                if (IsLink(path)) unlink(path);
                if (symlink(slavePath, path) == 0) links.Add(path);
            }
            new Thread(Serve) { IsBackground = true }.Start();
        }

        static bool IsLink(string path)
        {
            return readlink(path, new byte[256], 256) > 0;
        }

        /// <summary>True when the program's current terminal settings are at one of this family's rates.</summary>
        bool AtRate()
        {
            if (rates == null) return true;
            byte[] settings = new byte[128];
            tcgetattr(master, settings);
            int rate;
            return Speeds.TryGetValue(cfgetospeed(settings), out rate) && rates.Contains(rate);
        }

        void Serve()
        {
            Lines lines = new Lines();
            byte[] buffer = new byte[1024];
            byte[] poll = new byte[8];
            BitConverter.GetBytes(master).CopyTo(poll, 0);
            poll[4] = 1; // POLLIN
            while (!disposed)
            {
                if (poll_(poll, 1, 200) <= 0) continue;
                int count = read(master, buffer, buffer.Length);
                if (count <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                foreach (string command in lines.Feed(buffer, count))
                {
                    if (!AtRate()) continue;
                    byte[] reply = Answer(command);
                    write(master, reply, reply.Length);
                }
            }
            close(slave);
            close(master);
        }

        public override void Dispose()
        {
            disposed = true;
            foreach (string link in links)
            {
                byte[] target = new byte[256];
                int length = readlink(link, target, target.Length);
                if (length > 0 && Encoding.ASCII.GetString(target, 0, length) == slavePath) unlink(link);
            }
        }

        const int O_RDWR = 2, O_NOCTTY = 0x100;
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern int ptsname_r(int fd, StringBuilder buffer, int length);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int read(int fd, byte[] buffer, int count);
        [DllImport("libc")] static extern int write(int fd, byte[] buffer, int count);
        [DllImport("libc", EntryPoint = "poll")] static extern int poll_(byte[] fds, int count, int timeout);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] settings);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] settings);
        [DllImport("libc")] static extern void cfmakeraw(byte[] settings);
        [DllImport("libc")] static extern uint cfgetospeed(byte[] settings);
        [DllImport("libc")] static extern int symlink(string target, string path);
        [DllImport("libc")] static extern int unlink(string path);
        [DllImport("libc")] static extern int readlink(string path, byte[] buffer, int length);
    }
}
