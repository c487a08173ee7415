// Stand-in for the LibUsbDotNet 2.x library, which no package registry here serves: only the
// members that MelvoRia and SelriTix call. There is no USB hardware on these machines, so this is
// also the USB side of the device stand-in (stubs/Devices): a unit is "plugged in" while a file
// named <VID>_<PID>_<serial> (hex ids) stands in the folder LIBUSB_STANDIN_DIR (default: the
// temporary folder's usb-standin); the file holds the TCP port on 127.0.0.1 where the stand-in
// answers that unit, one command line in, one reply line out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public class UsbDevice
    {
        internal static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("LIBUSB_STANDIN_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "usb-standin") : dir;
            }
        }

        /// <summary>The units announced now, read again on every access.</summary>
        public static UsbRegDeviceList AllDevices
        {
            get
            {
                var list = new UsbRegDeviceList();
                if (!Directory.Exists(Folder)) return list;
                foreach (string file in Directory.GetFiles(Folder).OrderBy(f => f, StringComparer.Ordinal))
                {
                    string[] parts = Path.GetFileName(file).Split(new[] { '_' }, 3);
                    int vid, pid;
                    if (parts.Length == 3 && int.TryParse(parts[0], NumberStyles.HexNumber, null, out vid)
                        && int.TryParse(parts[1], NumberStyles.HexNumber, null, out pid))
                        list.Add(new UsbRegistry(vid, pid, parts[2], file));
                }
                return list;
            }
        }

        readonly TcpClient client;
        /// <summary>Reply text received and not read yet.</summary>
        string received = "";

        internal UsbDevice(string announcement)
        {
            int port = int.Parse(File.ReadAllText(announcement).Trim(), CultureInfo.InvariantCulture);
            client = new TcpClient("127.0.0.1", port);
        }

        public bool IsOpen { get { return client.Connected; } }

        public bool Close()
        {
            client.Close();
            return true;
        }

        /// <summary>
        /// The endpoint id is ignored in this stub, and reader and writer share one TCP link,
        /// unlike LibUsbDotNet, which opens the named endpoint of the device.
        /// </summary>
        public UsbEndpointReader OpenEndpointReader(ReadEndpointID id) { return new UsbEndpointReader(this); }

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID id) { return new UsbEndpointWriter(this); }

        internal ErrorCode Write(byte[] buffer, int offset, int count, out int transferLength)
        {
            // Unlike LibUsbDotNet, which sends the buffer's bytes as they are, this stub sends
            // them only up to the first zero byte and adds a newline, yet still reports all count
            // bytes as transferred.
            int end = Array.IndexOf(buffer, (byte)0, offset, count);
            int length = (end < 0 ? offset + count : end) - offset;
            byte[] line = new byte[length + 1];
            Array.Copy(buffer, offset, line, 0, length);
            line[length] = (byte)'\n';
            client.GetStream().Write(line, 0, line.Length);
            transferLength = count;
            return ErrorCode.None;
        }

        /// <summary>
        /// Unlike a LibUsbDotNet bulk read, which returns the bytes received, this stub returns one
        /// reply line per call, cut to count-1 bytes and ended with a zero byte that transferLength
        /// counts.
        /// </summary>
        internal ErrorCode Read(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            transferLength = 0;
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (!received.Contains("\n"))
            {
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0 || !client.Client.Poll(left * 1000, SelectMode.SelectRead)) return ErrorCode.IoTimedOut;
                byte[] chunk = new byte[256];
                int got = client.Client.Receive(chunk);
                if (got == 0) return ErrorCode.IoTimedOut;
                received += Encoding.ASCII.GetString(chunk, 0, got);
            }
            string reply = received.Substring(0, received.IndexOf('\n')).TrimEnd('\r');
            received = received.Substring(received.IndexOf('\n') + 1);
            byte[] bytes = Encoding.ASCII.GetBytes(reply);
            int length = Math.Min(bytes.Length, count - 1);
            Array.Copy(bytes, 0, buffer, offset, length);
            buffer[offset + length] = 0;
            transferLength = length + 1;
            return ErrorCode.None;
        }
    }

    public class UsbEndpointReader
    {
        readonly UsbDevice device;
        internal UsbEndpointReader(UsbDevice device) { this.device = device; }

        public ErrorCode Read(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            return device.Read(buffer, offset, count, timeout, out transferLength);
        }
    }

    public class UsbEndpointWriter
    {
        readonly UsbDevice device;
        internal UsbEndpointWriter(UsbDevice device) { this.device = device; }

        public ErrorCode Write(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            // The timeout is ignored here, so a write never ends with ErrorCode.IoTimedOut as it
            // can in LibUsbDotNet.
            return device.Write(buffer, offset, count, out transferLength);
        }
    }
}

namespace LibUsbDotNet.Main
{
    public enum ErrorCode { None = 0, Success = 0, IoTimedOut = -7 }

    public enum ReadEndpointID { Ep01 = 0x81 }

    public enum WriteEndpointID { Ep02 = 0x02 }

    public class UsbDeviceFinder
    {
        public readonly int Vid, Pid;
        public UsbDeviceFinder(int vid, int pid) { Vid = vid; Pid = pid; }
    }

    public class UsbRegistry
    {
        readonly string announcement;
        internal readonly int Vid, Pid;
        readonly string serial;

        internal UsbRegistry(int vid, int pid, string serial, string announcement)
        {
            Vid = vid; Pid = pid; this.serial = serial; this.announcement = announcement;
        }

        public string SymbolicName
        {
            get { return string.Format(@"\\?\USB#VID_{0:X4}&PID_{1:X4}#{2}#{{a5dcbf10-6530-11d2-901f-00c04fb951ed}}", Vid, Pid, serial); }
        }

        public string Name { get { return "USB unit " + serial; } }

        /// <summary>Opens a new link to the unit; throws when the unit is gone.</summary>
        public UsbDevice Device { get { return new UsbDevice(announcement); } }
    }

    public class UsbRegDeviceList : List<UsbRegistry>
    {
        public UsbRegDeviceList FindAll(UsbDeviceFinder finder)
        {
            var found = new UsbRegDeviceList();
            found.AddRange(this.Where(r => r.Vid == finder.Vid && r.Pid == finder.Pid));
            return found;
        }
    }
}

namespace LibUsbDotNet.DeviceNotify
{
    public class DeviceNotifyEventArgs : EventArgs { }

    public interface IDeviceNotifier
    {
        bool Enabled { get; set; }
        event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
    }

    public static class DeviceNotifier
    {
        /// <summary>Watches the announced units; the event is raised on the thread that opened it.</summary>
        public static IDeviceNotifier OpenDeviceNotifier() { return new FolderNotifier(); }

        class FolderNotifier : IDeviceNotifier
        {
            readonly SynchronizationContext context = SynchronizationContext.Current;
            readonly Timer timer;
            string seen;

            public FolderNotifier()
            {
                seen = Units();
                timer = new Timer(Poll);
            }

            public event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;

            public bool Enabled
            {
                get { return enabled; }
                set { enabled = value; timer.Change(value ? 200 : Timeout.Infinite, value ? 200 : Timeout.Infinite); }
            }
            bool enabled;

            static string Units()
            {
                return string.Join("|", UsbDevice.AllDevices.Select(r => r.SymbolicName));
            }

            void Poll(object state)
            {
                string now = Units();
                if (now == seen) return;
                seen = now;
                SendOrPostCallback raise = s => { var handler = OnDeviceNotify; if (handler != null) handler(this, new DeviceNotifyEventArgs()); };
                if (context != null) context.Post(raise, null); else raise(null);
            }
        }
    }
}
