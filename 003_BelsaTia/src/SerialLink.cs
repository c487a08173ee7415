using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// The program's serial link to a laser: one command line out, one reply line in. The port opens
/// on first use, so a link can be built without a device behind it.
/// </summary>
public class SerialLink : IDisposable
{
    /// <summary>ModeBin and N82 send no parity bit; N82 sends two stop bits.</summary>
    public enum Parity { None, Odd, ModeBin, N82 }

    /// <summary>Both give one stop bit: System.IO.Ports refuses StopBits.None.</summary>
    public enum StopBits { None, One }

    public enum FlowControl { None, RtsCts }

    readonly System.IO.Ports.SerialPort port;

    /// <summary>
    /// The port's device file, opened as a file where System.IO.Ports cannot open it: under Mono
    /// a pseudo-terminal refuses the modem-line ioctls the port sends on opening.
    /// </summary>
    FileStream device;

    /// <summary>Text received and not read yet.</summary>
    string received = "";

    int readTimeout = System.IO.Ports.SerialPort.InfiniteTimeout;

    /// <summary>Milliseconds that receptionTexte waits for more text.</summary>
    public int com_object_timeout = 100;

    public SerialLink(string portName, int baudRate, Parity parity, StopBits stopBits)
    {
        // System.IO.Ports refuses the "\\.\" device prefix and opens the bare name.
        port = new System.IO.Ports.SerialPort(portName.StartsWith(@"\\.\") ? portName.Substring(4) : portName, baudRate,
            parity == Parity.Odd ? System.IO.Ports.Parity.Odd : System.IO.Ports.Parity.None, 8,
            parity == Parity.N82 ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One);
    }

    public SerialLink(string portName, int baudRate, FlowControl flowControl, Parity parity)
        : this(portName, baudRate, parity, StopBits.One)
    {
        if (flowControl == FlowControl.RtsCts) port.Handshake = System.IO.Ports.Handshake.RequestToSend;
    }

    /// <summary>Opens the port; does nothing when it is open already.</summary>
    public void Open()
    {
        if (port.IsOpen || device != null) return;
        try
        {
            port.Open();
        }
        catch (IOException) when (File.Exists(port.PortName))
        {
            device = new FileStream(port.PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }
    }

    /// <summary>Sends one command; the line end is added here.</summary>
    public void WriteLine(string command)
    {
        emissionTexte(command + "\r\n");
    }

    /// <summary>Reads one reply line, trimmed; throws TimeoutException when none comes in time.</summary>
    public string ReadLine()
    {
        DateTime end = DateTime.Now.AddMilliseconds(readTimeout);
        while (!received.Contains("\n"))
        {
            string text = Read(readTimeout < 0 ? -1 : Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds));
            if (text == "") throw new TimeoutException();
            received += text;
        }
        string line = received.Substring(0, received.IndexOf('\n'));
        received = received.Substring(line.Length + 1);
        return line.Trim();
    }

    public void SetTimeout(uint milliseconds)
    {
        readTimeout = (int)milliseconds;
    }

    /// <summary>Drops whatever input is waiting.</summary>
    public void flushIn()
    {
        received = "";
        while (Read(0) != "") { }
    }

    /// <summary>Closes the port; the next write opens it again.</summary>
    public void fermer()
    {
        port.Close();
        device?.Dispose();
        device = null;
        received = "";
    }

    /// <summary>Sends the text as it is given.</summary>
    public void emissionTexte(string text)
    {
        Open();
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        if (device == null) port.Write(bytes, 0, bytes.Length);
        else { device.Write(bytes, 0, bytes.Length); device.Flush(); }
    }

    /// <summary>All the text that arrives until the line stays quiet for com_object_timeout ms, "" if none.</summary>
    public string receptionTexte()
    {
        string text = received, chunk;
        received = "";
        while ((chunk = Read(com_object_timeout)) != "") text += chunk;
        return text;
    }

    /// <summary>The text that arrives within the given milliseconds (-1: no limit), "" if none.</summary>
    string Read(int milliseconds)
    {
        Open();
        byte[] buffer = new byte[4096];
        int count;
        if (device == null)
        {
            port.ReadTimeout = milliseconds;
            try { count = port.Read(buffer, 0, buffer.Length); }
            catch (TimeoutException) { return ""; }
        }
        else
        {
            PollFd[] wait = { new PollFd { fd = (int)device.SafeFileHandle.DangerousGetHandle(), events = 1 } };
            if (poll(wait, 1, milliseconds) < 1) return "";
            count = device.Read(buffer, 0, buffer.Length);
        }
        return Encoding.ASCII.GetString(buffer, 0, count);
    }

    struct PollFd { public int fd; public short events, revents; }

    [DllImport("libc")]
    static extern int poll(PollFd[] fds, uint count, int timeout);

    public void Dispose()
    {
        fermer();
    }
}
