using System;
using System.Threading;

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

    /// <summary>Milliseconds that receptionTexte waits for more text.</summary>
    public int com_object_timeout = 100;

    public SerialLink(string portName, int baudRate, Parity parity, StopBits stopBits)
    {
        // System.IO.Ports refuses the "\\.\" device prefix and opens the bare name.
        port = new System.IO.Ports.SerialPort(portName.StartsWith(@"\\.\") ? portName.Substring(4) : portName, baudRate,
            parity == Parity.Odd ? System.IO.Ports.Parity.Odd : System.IO.Ports.Parity.None, 8,
            parity == Parity.N82 ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One);
        port.NewLine = "\n";
    }

    public SerialLink(string portName, int baudRate, FlowControl flowControl, Parity parity)
        : this(portName, baudRate, parity, StopBits.One)
    {
        if (flowControl == FlowControl.RtsCts) port.Handshake = System.IO.Ports.Handshake.RequestToSend;
    }

    /// <summary>Opens the port; does nothing when it is open already.</summary>
    public void Open()
    {
        if (!port.IsOpen) port.Open();
    }

    /// <summary>Sends one command; the line end is added here.</summary>
    public void WriteLine(string command)
    {
        emissionTexte(command + "\r\n");
    }

    /// <summary>Reads one reply line, trimmed; throws TimeoutException when none comes in time.</summary>
    public string ReadLine()
    {
        Open();
        return port.ReadLine().Trim();
    }

    public void SetTimeout(uint milliseconds)
    {
        port.ReadTimeout = (int)milliseconds;
    }

    /// <summary>Drops whatever input is waiting.</summary>
    public void flushIn()
    {
        Open();
        port.DiscardInBuffer();
    }

    /// <summary>Closes the port; the next write opens it again.</summary>
    public void fermer()
    {
        port.Close();
    }

    /// <summary>Sends the text as it is given.</summary>
    public void emissionTexte(string text)
    {
        Open();
        port.Write(text);
    }

    /// <summary>All the text that arrives until the line stays quiet for com_object_timeout ms, "" if none.</summary>
    public string receptionTexte()
    {
        Open();
        string text = "", chunk;
        do
        {
            Thread.Sleep(com_object_timeout);
            // Mono's ReadExisting waits for a byte when none is there.
            chunk = port.BytesToRead > 0 ? port.ReadExisting() : "";
            text += chunk;
        } while (chunk != "");
        return text;
    }

    public void Dispose()
    {
        port.Close();
    }
}
