/*
 * Runs the connection side of the control window: at setup it queries the attached controller with
 * text commands and turns the replies into option bits, channel assignments, a device type and
 * styling, then opens one child window per detected head. Every query here goes through Send,
 * which picks the USB link, the TCP socket or the serial port from the current flags, retries up
 * to three times, and on repeated failure closes the form. The TCP path uses ethernet_open,
 * ethernet_send and ethernet_close, which share one socket field and a mutex around each request
 * and reply. SendAndParse and ParseResponse cut one word out of a marked reply, and
 * OnCommandEntered sends typed text either to local actions or straight to Send.
 */
namespace BelsaTia
{
    using SelriTix;
    using System;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class LNCCInterface : Form
    {
        /// <summary>
        /// Builds the window from what the controller reports. Order matters: option bits must all
        /// be set before ArrangeControls runs, and aom1Channel, aom2Channel, analogChannelMask and
        /// channelCount must be filled in before the head loop reads them.
        /// </summary>
        public void interface_config()
        {
            // The reply to this first command is discarded; only the sending matters here.
            this.Send("o,5");
            // A probe counts as present only when its reply equals this exact token. Any other
            // reply, including an empty string or the failure sentinel from Send, leaves the flag
            // false.
            this.hasShutter1 = this.Send("m,4") == "ﬀŀ";
            this.saveButton2.Visible = false;
            if (this.hasShutter1)
            {
                // Each detected feature ORs one bit into activeOptions, so bits set earlier are
                // kept and a repeated probe cannot clear one.
                this.activeOptions = this.activeOptions | options.shutter1;
            }
            this.hasShutter2 = this.Send("m,5") == "ﬀŀ";
            this.loadButton.Visible = false;
            if (this.hasShutter2)
            {
                this.activeOptions = this.activeOptions | options.shutter2;
            }
            this.hasShutter3 = this.Send("m,6") == "ﬀŀ";
            if (this.hasShutter3)
            {
                this.activeOptions = this.activeOptions | options.shutter3;
            }
            this.hasShutter4 = this.Send("m,7") == "ﬀŀ";
            if (this.hasShutter4)
            {
                this.activeOptions = this.activeOptions | options.shutter4;
            }
            // The qp,6 to qp,15 probes map in order to six FM bits and then four GA bits, one bit
            // per probe, using the same exact-match test as the shutters.
            if (this.Send("qp,6") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.FM1;
            }
            if (this.Send("qp,7") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.FM2;
            }
            if (this.Send("qp,8") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.FM3;
            }
            if (this.Send("qp,9") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.FM4;
            }
            if (this.Send("qp,10") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.FM5;
            }
            if (this.Send("qp,11") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.FM6;
            }
            if (this.Send("qp,12") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.GA1;
            }
            if (this.Send("qp,13") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.GA2;
            }
            if (this.Send("qp,14") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.GA3;
            }
            if (this.Send("qp,15") == "ﬀŀ")
            {
                this.activeOptions = this.activeOptions | options.GA4;
            }
            // The MDA and MDB blocks use an inverted test: the feature is present unless the reply
            // equals one of two tokens. An empty or sentinel reply therefore counts as present.
            string str = this.Send("m,1");
            if ((str != "ﬁŀ") && (str != "ÿŀ"))
            {
                this.activeOptions = this.activeOptions | options.MDA;
                // The analog sub-option is queried only once the main feature is present, and it
                // is set unless the reply equals that one token.
                str = this.Send("m,2");
                if (str != "ÿŀ")
                {
                    this.activeOptions = this.activeOptions | options.MDA_analog;
                }
            }
            str = this.Send("m,3");
            if ((str != "ﬁŀ") && (str != "ÿŀ"))
            {
                this.activeOptions = this.activeOptions | options.MDB;
                str = this.Send("m,4");
                if (str != "ÿŀ")
                {
                    this.activeOptions = this.activeOptions | options.MDB_analog;
                }
            }
            // Runs only after every option bit above has been set.
            this.ArrangeControls(false);
            // If the first reply equals the token, the channel is -1. Otherwise the same query is
            // sent again and parsed as an integer, with the sn? form as a fallback; if both parses
            // fail it is also -1. The value is a zero-based head index: the head loop compares j
            // with aom1Channel + 1, so -1 matches no head, since j starts at 1.
            if (this.Send("s?aom 1") == "ﬁŀ")
            {
                this.aom1Channel = -1;
            }
            else if (!int.TryParse(this.Send("s?aom 1"), out this.aom1Channel) && !int.TryParse(this.Send("sn?aom 1"), out this.aom1Channel))
            {
                this.aom1Channel = -1;
            }
            if (this.Send("s?aom 2") == "ﬁŀ")
            {
                this.aom2Channel = -1;
            }
            else if (!int.TryParse(this.Send("s?aom 2"), out this.aom2Channel) && !int.TryParse(this.Send("sn?aom 2"), out this.aom2Channel))
            {
                this.aom2Channel = -1;
            }
            // Builds a six-bit mask of heads whose power query returns a percentage. Bit i stands
            // for head i + 1, and the head loop tests bit j - 1.
            for (int i = 0; i < 6; i++)
            {
                str = this.Send("get_aom_power " + (i + 1).ToString());
                if (str != "ÿŀ")
                {
                    try
                    {
                        // Only the text before the first '%' is parsed, using the form's
                        // numberFormat. For example, the reply "42.5%" on i = 2 gives 42.5, which
                        // is in range, so bit 2 (value 4) is set. A parse failure falls into the
                        // empty catch and leaves the bit clear.
                        double num = Convert.ToDouble(str.Split(new char[] { '%' })[0], this.numberFormat);
                        if ((num >= 0.0) && (num <= 100.0))
                        {
                            this.analogChannelMask = this.analogChannelMask | (1 << i);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // The "ggb" command is sent only when interface_interne is false.
            if (!this.interface_interne)
            {
                this.Send("ggb");
            }
            // The interface is refreshed here, before the styling and device-type steps below.
            this.maj_interface();
            this.accentColor = Color.DimGray;
            this.monitorLabel8.Text = base.Text;
            this.monitorLabel8.AutoSize = false;
            this.monitorLabel8.Height = 0x15;
            this.monitorLabel8.Width = 0x1df;
            this.monitorLabel8.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.monitorLabel8.ForeColor = Color.White;
            this.startButton.BackColor = this.accentColor;
            this.startButton.ForeColor = Color.White;
            this.secondaryButton.BackColor = this.accentColor;
            this.secondaryButton.ForeColor = Color.White;
            this.resetButton.BackColor = this.accentColor;
            this.resetButton.ForeColor = Color.White;
            // 0x30 is 48 pixels. The check below reads the height back from the form, so the
            // collapsed layout is used only when the form actually kept that height.
            this.Height = 0x30;
            // In the collapsed state the start button shows "down" and the five groups are hidden;
            // otherwise it shows the other glyph and the groups keep their current visibility.
            if (base.Height == 0x30)
            {
                this.startButton.Text = "down";
                this.consoleGroup.Visible = false;
                this.mdaGroup.Visible = false;
                this.ethernetGroup.Visible = false;
                this.modeGroup2.Visible = false;
                this.fmGroup.Visible = false;
            }
            else
            {
                this.startButton.Text = @"\_/";
            }
            this.mainStatusLabel.Visible = false;
            this.externalRadio.Checked = true;
            // The version reply decides the label, the type string and how many heads the loop
            // below probes: 4 when the reply contains that name, otherwise 6. Six is also the
            // width of analogChannelMask.
            if (this.Send("version_check").Contains("Cobolt"))
            {
                this.externalRadio.Text = "Cobolt";
                this.type = "Cobolt";
                this.channelCount = 4;
            }
            else
            {
                this.externalRadio.Text = "Torrenor";
                this.type = "Torrenor";
                this.channelCount = 6;
            }
            // The reply is converted with Convert.ToInt32. A non-numeric reply such as the failure
            // sentinel throws and leaves deviceId at 0.
            string s = this.Send("system_enable");
            try
            {
                this.deviceId = Convert.ToInt32(s);
            }
            catch
            {
                this.deviceId = 0;
            }
            int num5 = 0;
            // Heads are probed in the 1-based order p1..pN. The prefix of each reply picks the
            // window type, and each window gets the address "L" + j + " ". Replies that match no
            // prefix create no window.
            for (int j = 1; j <= this.channelCount; j++)
            {
                string item = "e";
                item = this.Send("p" + j.ToString());
                // Branch order matters. This test takes "00p" replies and anything starting with
                // "C", but it excludes the hyphenated prefix, so that prefix reaches the last
                // branch. A reply starting with, say, "Cx" lands here.
                if (item.StartsWith("00p") || (item.StartsWith("C") && !item.StartsWith("Coherent-")))
                {
                    // Only this window type is placed here: x = 200 and y = num5 * 48 + 1, where
                    // num5 counts only these windows. The second one goes at y = 49. The other
                    // types get no location in this method.
                    LBXInterface interface2 = new LBXInterface(this, "L" + j.ToString() + " ") {
                        Location = new Point(200, (num5 * 0x30) + 1)
                    };
                    num5++;
                    interface2.MdiParent = base.MdiParent;
                    interface2.Show();
                    interface2.SendToBack();
                }
                else if (item.StartsWith("jdsu1") || item.StartsWith("jdsu2"))
                {
                    SLIMInterface interface3;
                    // The mode argument is chosen in this order: 1 with aom1_direct_mode if the
                    // head is aom1Channel + 1, then 2 with aom2_direct_mode for aom2Channel + 1,
                    // otherwise 0 with the last flag taken from the analog mask bit. For example,
                    // aom1Channel = 2 gives head 3 mode 1. If both AOM channels name the same
                    // head, the first check wins.
                    if (j == (this.aom1Channel + 1))
                    {
                        interface3 = new SLIMInterface(this, j, "L" + j.ToString() + " ", 1, this.aom1_direct_mode, false);
                    }
                    else if (j == (this.aom2Channel + 1))
                    {
                        interface3 = new SLIMInterface(this, j, "L" + j.ToString() + " ", 2, this.aom2_direct_mode, false);
                    }
                    else if ((this.analogChannelMask & (1 << (j - 1))) > 0)
                    {
                        interface3 = new SLIMInterface(this, j, "L" + j.ToString() + " ", 0, false, true);
                    }
                    else
                    {
                        interface3 = new SLIMInterface(this, j, "L" + j.ToString() + " ", 0, false, false);
                    }
                    interface3.MdiParent = base.MdiParent;
                    interface3.Show();
                    interface3.SendToBack();
                }
                else if (item.StartsWith("coboltc"))
                {
                    // Same mode selection as the previous branch, applied to heads whose reply
                    // starts with "coboltc".
                    CoboltInterface interface4;
                    if (j == (this.aom1Channel + 1))
                    {
                        interface4 = new CoboltInterface(this, j, "L" + j.ToString() + " ", 1, this.aom1_direct_mode, false);
                    }
                    else if (j == (this.aom2Channel + 1))
                    {
                        interface4 = new CoboltInterface(this, j, "L" + j.ToString() + " ", 2, this.aom2_direct_mode, false);
                    }
                    else if ((this.analogChannelMask & (1 << (j - 1))) > 0)
                    {
                        interface4 = new CoboltInterface(this, j, "L" + j.ToString() + " ", 0, false, true);
                    }
                    else
                    {
                        interface4 = new CoboltInterface(this, j, "L" + j.ToString() + " ", 0, false, false);
                    }
                    interface4.MdiParent = base.MdiParent;
                    interface4.Show();
                    interface4.SendToBack();
                }
                else if (item.StartsWith("s5"))
                {
                    // Same selection for "s5" replies. This prefix is tested before "s9", and
                    // neither one overlaps the other.
                    SapphireInterface interface5;
                    if (j == (this.aom1Channel + 1))
                    {
                        interface5 = new SapphireInterface(this, j, "L" + j.ToString() + " ", 1, this.aom1_direct_mode, false);
                    }
                    else if (j == (this.aom2Channel + 1))
                    {
                        interface5 = new SapphireInterface(this, j, "L" + j.ToString() + " ", 2, this.aom2_direct_mode, false);
                    }
                    else if ((this.analogChannelMask & (1 << (j - 1))) > 0)
                    {
                        interface5 = new SapphireInterface(this, j, "L" + j.ToString() + " ", 0, false, true);
                    }
                    else
                    {
                        interface5 = new SapphireInterface(this, j, "L" + j.ToString() + " ", 0, false, false);
                    }
                    interface5.MdiParent = base.MdiParent;
                    interface5.Show();
                    interface5.SendToBack();
                }
                else if (item.StartsWith("s9"))
                {
                    // Same selection for "s9" replies.
                    ObisInterface interface6;
                    if (j == (this.aom1Channel + 1))
                    {
                        interface6 = new ObisInterface(this, j, "L" + j.ToString() + " ", 1, this.aom1_direct_mode, false);
                    }
                    else if (j == (this.aom2Channel + 1))
                    {
                        interface6 = new ObisInterface(this, j, "L" + j.ToString() + " ", 2, this.aom2_direct_mode, false);
                    }
                    else if ((this.analogChannelMask & (1 << (j - 1))) > 0)
                    {
                        interface6 = new ObisInterface(this, j, "L" + j.ToString() + " ", 0, false, true);
                    }
                    else
                    {
                        interface6 = new ObisInterface(this, j, "L" + j.ToString() + " ", 0, false, false);
                    }
                    interface6.MdiParent = base.MdiParent;
                    interface6.Show();
                    interface6.SendToBack();
                }
                else if (item.StartsWith("Coherent-"))
                {
                    // The last constructor argument is the text between the first and second
                    // hyphen of the reply, so "A-B-C" passes "B". This window gets neither a
                    // location nor a mode choice.
                    BelnetorInterface interface7 = new BelnetorInterface(this, j, "L" + j.ToString() + " ", item.Split(new char[] { '-' })[1]) {
                        MdiParent = base.MdiParent
                    };
                    interface7.Show();
                    interface7.SendToBack();
                }
            }
            // The cast throws if the MDI parent is not a MainWindow; it sits outside the try
            // block, so only StackPinnedChildren() failures are swallowed.
            MainWindow mdiParent = (MainWindow) base.MdiParent;
            try
            {
                mdiParent.StackPinnedChildren();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes a new TCP socket to adresse_ip:socket_port and returns true only if it is
        /// connected within the wait. Every call replaces ethernetSocket, even when the connection
        /// fails.
        /// </summary>
        public bool ethernet_open()
        {
            try
            {
                new System.Net.IPEndPoint(this.adresse_ip, this.socket_port);
                this.ethernetSocket = new System.Net.Sockets.Socket(this.adresse_ip.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                // Receives on this socket time out after 10 s. ethernet_send turns such a timeout
                // into error code 100.
                this.ethernetSocket.ReceiveTimeout = 10000;
                try
                {
                    // Waits at most 2000 ms for the asynchronous connect. The result of the wait
                    // is ignored, and success is judged only by Connected.
                    this.ethernetSocket.BeginConnect(this.adresse_ip, this.socket_port, null, null).AsyncWaitHandle.WaitOne(2000, true);
                    if (this.ethernetSocket.Connected)
                    {
                        return true;
                    }
                    // A socket that did not connect is closed here. Exceptions are swallowed, so
                    // every failure ends in the final return false.
                    this.ethernetSocket.Close();
                }
                catch
                {
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Does one request and reply over the socket, guarded by ethernetMutex. Failures are
        /// reported as a sum in erreur, not thrown: 1 for the mutex wait, 10 for send, 100 for
        /// receive and 1 for the release. For example, a failed send followed by a failed receive
        /// gives 110. Send treats any non-zero erreur as a failed attempt.
        /// </summary>
        public string ethernet_send(string command, out int erreur)
        {
            string str = string.Empty;
            erreur = 0;
            try
            {
                // If the wait throws, the method still goes on to send and receive.
                ethernetMutex.WaitOne();
            }
            catch
            {
                erreur++;
                if (this.debugLogging)
                {
                    try
                    {
                        TimeSpan span = DateTime.Now.Subtract(this.date_debut_debug);
                        str = str + string.Format("{0:00}:{1:00}:{2:00},", (span.Days * 24) + span.Hours, span.Minutes, span.Seconds);
                        str = str + "ethernet_send_wait_error";
                        this.debugLogWriter.WriteLine(str);
                        this.debugLogWriter.Flush();
                    }
                    catch
                    {
                    }
                }
            }
            // The command is sent as ASCII with CRLF added; characters outside ASCII are replaced
            // by the encoder.
            byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
            try
            {
                this.ethernetSocket.Send(bytes);
            }
            catch
            {
                erreur += 10;
                if (this.debugLogging)
                {
                    try
                    {
                        TimeSpan span2 = DateTime.Now.Subtract(this.date_debut_debug);
                        str = str + string.Format("{0:00}:{1:00}:{2:00},", (span2.Days * 24) + span2.Hours, span2.Minutes, span2.Seconds);
                        str = str + "ethernet_send_error";
                        this.debugLogWriter.WriteLine(str);
                        this.debugLogWriter.Flush();
                    }
                    catch
                    {
                    }
                }
            }
            // A single Receive of at most 1024 bytes makes up the whole reply. Anything longer, or
            // anything arriving after this read, is not collected here.
            byte[] buffer = new byte[0x400];
            int num = 0;
            try
            {
                num = this.ethernetSocket.Receive(buffer);
            }
            catch
            {
                erreur += 100;
                if (this.debugLogging)
                {
                    try
                    {
                        TimeSpan span3 = DateTime.Now.Subtract(this.date_debut_debug);
                        str = str + string.Format("{0:00}:{1:00}:{2:00},", (span3.Days * 24) + span3.Hours, span3.Minutes, span3.Seconds);
                        str = str + "ethernet_receive_error";
                        this.debugLogWriter.WriteLine(str);
                        this.debugLogWriter.Flush();
                    }
                    catch
                    {
                    }
                }
            }
            // Zero bytes, whether from a failed receive or a closed connection, give an empty
            // reply, which Send treats as a failure.
            if ((num == 0) && this.debugLogging)
            {
                try
                {
                    TimeSpan span4 = DateTime.Now.Subtract(this.date_debut_debug);
                    str = str + string.Format("{0:00}:{1:00}:{2:00},", (span4.Days * 24) + span4.Hours, span4.Minutes, span4.Seconds);
                    str = str + "ethernet_receive_no_bytes => error with command " + command + "_result_" + Encoding.ASCII.GetString(buffer, 0, num);
                    this.debugLogWriter.WriteLine(str);
                    this.debugLogWriter.Flush();
                }
                catch
                {
                }
            }
            // Every CRLF in the reply is removed, not only the one at the end.
            string str2 = Encoding.ASCII.GetString(buffer, 0, num).Replace("\r\n", string.Empty);
            // Full command traffic is logged only when connectionMode is outside the range 0 to 1.
            if ((this.connectionMode < 0) || (this.connectionMode > 1))
            {
                if (this.debugLogging)
                {
                    try
                    {
                        TimeSpan span5 = DateTime.Now.Subtract(this.date_debut_debug);
                        str = str + string.Format("{0:00}:{1:00}:{2:00},", (span5.Days * 24) + span5.Hours, span5.Minutes, span5.Seconds);
                        str = str + "transmission => command : " + command + "_result_" + Encoding.ASCII.GetString(buffer, 0, num).Replace("\r\n", string.Empty);
                        this.debugLogWriter.WriteLine(str);
                        this.debugLogWriter.Flush();
                    }
                    catch
                    {
                    }
                }
            }
            try
            {
                ethernetMutex.ReleaseMutex();
            }
            catch
            {
                erreur++;
                if (this.debugLogging)
                {
                    try
                    {
                        TimeSpan span6 = DateTime.Now.Subtract(this.date_debut_debug);
                        str = str + string.Format("{0:00}:{1:00}:{2:00},", (span6.Days * 24) + span6.Hours, span6.Minutes, span6.Seconds);
                        str = str + "ethernet_send_release_error";
                        this.debugLogWriter.WriteLine(str);
                        this.debugLogWriter.Flush();
                    }
                    catch
                    {
                    }
                }
            }
            // The reply is returned even when erreur is non-zero; the caller decides whether to
            // use it.
            return str2;
        }

        /// <summary>
        /// Tears down the current socket. Disconnect errors are swallowed, but a Shutdown exception
        /// is not caught here: Close still runs in the finally block, and then the exception
        /// reaches the caller.
        /// </summary>
        public void ethernet_close()
        {
            try
            {
                this.ethernetSocket.Disconnect(false);
            }
            catch
            {
            }
            try
            {
                this.ethernetSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
            }
            finally
            {
                this.ethernetSocket.Close();
            }
        }

        /// <summary>
        /// Sends one command on the first open transport, checked in the order USB, TCP, serial. On
        /// success it returns the reply. If no transport is open, or an exception escapes, it falls
        /// through to the shared teardown below and returns the sentinel string. responseIndex
        /// counts failures across calls; this method only raises it or sets it to 5.
        /// </summary>
        public string Send(string command)
        {
            string str = string.Empty;
            string str2 = string.Empty;
            string str3 = string.Empty;
            try
            {
                if (this.IsUSB)
                {
                    // USB path: up to three attempts, each under commandMutex. An attempt succeeds
                    // when the reply is non-empty and does not contain the sentinel text.
                    uint num = 3;
                    do
                    {
                        try
                        {
                            commandMutex.WaitOne();
                        }
                        catch
                        {
                        }
                        try
                        {
                            str3 = this.Comb.Send(command);
                        }
                        catch
                        {
                        }
                        try
                        {
                            commandMutex.ReleaseMutex();
                        }
                        catch
                        {
                        }
                        if ((str3 != string.Empty) && !str3.Contains("Connection non etablie"))
                        {
                            return str3;
                        }
                        num--;
                        if (this.debugLogging)
                        {
                            try
                            {
                                str2 = string.Empty;
                                TimeSpan span = DateTime.Now.Subtract(this.date_debut_debug);
                                str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span.Days * 24) + span.Hours, span.Minutes, span.Seconds);
                                str2 = str2 + "Boxx_retry_" + (3u - num).ToString() + "_command_" + command + "_result_" + str3;
                                this.debugLogWriter.WriteLine(str2);
                                this.debugLogWriter.Flush();
                            }
                            catch
                            {
                            }
                        }
                    }
                    while (num > 0);
                    // After three failed USB attempts the form is closed and an empty string is
                    // returned, not the sentinel.
                    this.Close();
                    return string.Empty;
                }
                if (this.IsEthernet)
                {
                    // TCP path: up to three attempts. A reply counts only if it is non-empty, free
                    // of the sentinel and came with erreur 0.
                    uint num3 = 3;
                    do
                    {
                        int num4;
                        str3 = this.ethernet_send(command, out num4);
                        if ((str3 != string.Empty) && (!str3.Contains("Connection non etablie") && (num4 == 0)))
                        {
                            return str3;
                        }
                        // Trace of the counters: the first failure leaves num3 at 2, so
                        // ethernetReconnectCount rises if the reopen works. The second leaves 1
                        // and raises ethernetFinalFailures. The third ends the loop. A failed
                        // reopen sets num3 to 0, so neither counter moves on that attempt.
                        num3--;
                        this.ethernetRetryCount++;
                        if (this.debugLogging)
                        {
                            str2 = string.Empty;
                            TimeSpan span2 = DateTime.Now.Subtract(this.date_debut_debug);
                            str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span2.Days * 24) + span2.Hours, span2.Minutes, span2.Seconds);
                            str2 = str2 + "ethernet_retry_" + (3u - num3).ToString() + "_command_" + command + "_result_" + str3;
                            if (num4 > 0)
                            {
                                str2 = str2 + "_erreur_" + num4.ToString();
                            }
                            this.debugLogWriter.WriteLine(str2);
                            this.debugLogWriter.Flush();
                        }
                        // Each failed attempt tears the socket down (ethernet_close's Shutdown error
                        // on the disconnected socket is ignored) and reconnects after a short
                        // pause. If the reconnect fails, num3 is forced to 0, which ends the loop
                        // on that attempt.
                        try
                        {
                            this.ethernet_close();
                        }
                        catch
                        {
                        }
                        Thread.Sleep(50);
                        if (!this.ethernet_open())
                        {
                            num3 = 0;
                            if (this.debugLogging)
                            {
                                str2 = string.Empty;
                                TimeSpan span3 = DateTime.Now.Subtract(this.date_debut_debug);
                                str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span3.Days * 24) + span3.Hours, span3.Minutes, span3.Seconds);
                                str2 = str2 + "ethernet_reopen_failed";
                                this.debugLogWriter.WriteLine(str2);
                                this.debugLogWriter.Flush();
                            }
                        }
                        if (num3 == 2)
                        {
                            this.ethernetReconnectCount++;
                        }
                        if (num3 == 1)
                        {
                            this.ethernetFinalFailures++;
                        }
                    }
                    while (num3 > 0);
                    // Like the USB path, TCP gives up by closing the form and returning an empty
                    // string.
                    this.Close();
                    return string.Empty;
                }
                if (this.Port_serie_isopen)
                {
                    // Serial path: up to three attempts under serialMutex. num5 is decremented at
                    // the start, so the logged retry number 3 - num5 reads 1, 2 and 3.
                    uint num5 = 3;
                    do
                    {
                        int num6 = 0;
                        num5--;
                        try
                        {
                            serialMutex.WaitOne();
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.serialLink.Open();
                            // An empty command is sent as "\r" so that the device still gets a
                            // line.
                            if (command != string.Empty)
                            {
                                this.serialLink.WriteLine(command);
                            }
                            else
                            {
                                this.serialLink.WriteLine("\r");
                            }
                        }
                        catch
                        {
                            num6 = 1;
                            try
                            {
                                if (this.debugLogging)
                                {
                                    str2 = string.Empty;
                                    TimeSpan span4 = DateTime.Now.Subtract(this.date_debut_debug);
                                    str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span4.Days * 24) + span4.Hours, span4.Minutes, span4.Seconds);
                                    str2 = str2 + "port_serie_pass_head_retry_" + (3u - num5).ToString() + "_command_" + command + "_result_" + str3;
                                    this.debugLogWriter.WriteLine(str2);
                                    this.debugLogWriter.Flush();
                                }
                            }
                            catch
                            {
                            }
                        }
                        // str is reset before each read. A reply from a previous attempt's reopen
                        // therefore never survives into the next check.
                        str = string.Empty;
                        if (num6 == 0)
                        {
                            try
                            {
                                str = this.serialLink.ReadLine().Trim();
                            }
                            catch
                            {
                                try
                                {
                                    if (this.debugLogging)
                                    {
                                        str2 = string.Empty;
                                        TimeSpan span5 = DateTime.Now.Subtract(this.date_debut_debug);
                                        str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span5.Days * 24) + span5.Hours, span5.Minutes, span5.Seconds);
                                        str2 = str2 + "port_serie_pass_head_retry_" + (3u - num5).ToString() + "_command_" + command + "_result_" + str3;
                                        this.debugLogWriter.WriteLine(str2);
                                        this.debugLogWriter.Flush();
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        try
                        {
                            serialMutex.ReleaseMutex();
                        }
                        catch
                        {
                        }
                        // Same success test as the other paths: anything non-empty other than the
                        // sentinel is returned at once.
                        if ((str != "Connection non etablie") && (str != string.Empty))
                        {
                            return str;
                        }
                        // Each failed serial attempt adds one to responseIndex. The serial path
                        // returns before the teardown check, so this count only matters on a later
                        // call that reaches it.
                        this.responseIndex++;
                        try
                        {
                            if (this.debugLogging)
                            {
                                str2 = string.Empty;
                                TimeSpan span6 = DateTime.Now.Subtract(this.date_debut_debug);
                                str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span6.Days * 24) + span6.Hours, span6.Minutes, span6.Seconds);
                                str2 = str2 + "port_serie_pass_head_retry_" + (3u - num5).ToString() + "_command_" + command + "_result_" + str3;
                                this.debugLogWriter.WriteLine(str2);
                                this.debugLogWriter.Flush();
                            }
                        }
                        catch
                        {
                        }
                        // Recovery: the port is disposed, reopened with an 800 ms timeout, and the
                        // command is sent again. The reply read here is used only on the last
                        // attempt, where the loop ends and str is returned as read, possibly
                        // empty.
                        try
                        {
                            this.Port_serie_isopen = false;
                            this.serialLink.Dispose();
                            Thread.Sleep(10);
                            this.serialLink.SetTimeout(800);
                            this.serialLink.Open();
                            this.Port_serie_isopen = true;
                            this.serialLink.WriteLine(command);
                            Thread.Sleep(5);
                            str = this.serialLink.ReadLine().Trim();
                            Thread.Sleep(1);
                        }
                        catch
                        {
                            try
                            {
                                if (this.debugLogging)
                                {
                                    str2 = string.Empty;
                                    TimeSpan span7 = DateTime.Now.Subtract(this.date_debut_debug);
                                    str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span7.Days * 24) + span7.Hours, span7.Minutes, span7.Seconds);
                                    str2 = str2 + "port_serie_pass_head_retry_" + (3u - num5).ToString() + "_command_" + command + "_result_" + str3;
                                    this.debugLogWriter.WriteLine(str2);
                                    this.debugLogWriter.Flush();
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    while (num5 > 0);
                    // The serial path returns whatever the last recovery read left in str, and it
                    // does not close the form.
                    return str;
                }
                // No transport is open. Setting 5 makes the teardown check below true, so this
                // call stops logging, disposes the port and closes the form.
                this.responseIndex = 5;
                if (this.debugLogging)
                {
                    str2 = string.Empty;
                    TimeSpan span8 = DateTime.Now.Subtract(this.date_debut_debug);
                    str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span8.Days * 24) + span8.Hours, span8.Minutes, span8.Seconds);
                    str2 = str2 + "USB_ETHERNET_SERIE_FALSE_Port_non_encore_open_commande_" + command + "_result_" + str3;
                    this.debugLogWriter.WriteLine(str2);
                    this.debugLogWriter.Flush();
                }
            }
            catch
            {
                // An exception that escapes any path lands here and counts as one more failure
                // before the teardown check.
                this.responseIndex++;
                if (this.debugLogging)
                {
                    try
                    {
                        str2 = string.Empty;
                        TimeSpan span9 = DateTime.Now.Subtract(this.date_debut_debug);
                        str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span9.Days * 24) + span9.Hours, span9.Minutes, span9.Seconds);
                        str2 = str2 + "catch_from_all_retries_commande_" + command + "_result_" + str3;
                        this.debugLogWriter.WriteLine(str2);
                        this.debugLogWriter.Flush();
                    }
                    catch
                    {
                    }
                }
            }
            // Reached only from the no-transport case or the outer catch. Once responseIndex is
            // above 2, active logging is stopped, the serial link is disposed and the form is
            // closed, each step guarded on its own.
            if (this.responseIndex > 2)
            {
                if (this.isBusy)
                {
                    this.desenclenche_log_all();
                }
                if (this.bufferLogging)
                {
                    this.arrete_log_fichier();
                }
                if (this.debugLogging)
                {
                    try
                    {
                        if (this.IsEthernet)
                        {
                            TimeSpan span10 = DateTime.Now.Subtract(this.date_debut_debug);
                            str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span10.Days * 24) + span10.Hours, span10.Minutes, span10.Seconds);
                            str2 = str2 + "end nerr_error > 2 => close ethernet_link: comande_" + command + "_result_" + str3;
                            this.debugLogWriter.WriteLine(str2);
                            this.debugLogWriter.Flush();
                        }
                        else if (this.IsUSB)
                        {
                            TimeSpan span11 = DateTime.Now.Subtract(this.date_debut_debug);
                            str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span11.Days * 24) + span11.Hours, span11.Minutes, span11.Seconds);
                            str2 = str2 + "end nerr_comm > 2 => close USB: comande_" + command + "_result_" + str3;
                            this.debugLogWriter.WriteLine(str2);
                            this.debugLogWriter.Flush();
                        }
                        else
                        {
                            TimeSpan span12 = DateTime.Now.Subtract(this.date_debut_debug);
                            str2 = str2 + string.Format("{0:00}:{1:00}:{2:00},", (span12.Days * 24) + span12.Hours, span12.Minutes, span12.Seconds);
                            str2 = str2 + "end nerr_erroror commbox > 2 => close Port_serie_is_open: comande_" + command + "_result_" + str3;
                            this.debugLogWriter.WriteLine(str2);
                            this.debugLogWriter.Flush();
                        }
                    }
                    catch
                    {
                    }
                }
                try
                {
                    this.serialLink.Dispose();
                }
                catch
                {
                }
                try
                {
                    this.Close();
                }
                catch
                {
                }
            }
            // Callers get this exact sentinel string; the retry loops above also look for it in
            // replies.
            return "Connection non etablie";
        }

        /// <summary>
        /// Sends a question and returns the first space-delimited word that follows the marker.
        /// With a marker, the text between the first and second marker is used; without one, the
        /// whole reply is. For example, "x" + marker + "12.5 mW" gives "12.5".
        /// </summary>
        private string SendAndParse(string question)
        {
            string str = this.Send(question);
            if (str.Contains("ﬂŀ"))
            {
                str = str.Split(new string[] { "ﬂŀ" }, StringSplitOptions.None)[1];
            }
            return str.Split(new char[] { ' ' })[0];
        }

        /// <summary>
        /// Same extraction as SendAndParse, applied to a reply already received, but it also cuts
        /// at the second marker and keeps what comes before it. A null answer gives an empty
        /// string.
        /// </summary>
        private string ParseResponse(string answer)
        {
            if (answer == null)
            {
                return string.Empty;
            }
            if (answer.Contains("ﬂŀ"))
            {
                answer = answer.Split(new string[] { "ﬂŀ" }, StringSplitOptions.None)[1];
            }
            // This cut runs after the first one, so it applies to the text that follows the first
            // marker.
            if (answer.Contains("ﬁŀ"))
            {
                answer = answer.Split(new string[] { "ﬁŀ" }, StringSplitOptions.None)[0];
            }
            return answer.Split(new char[] { ' ' })[0];
        }

        /// <summary>
        /// Typed text is matched by keyword, in order. The first match runs a local action and
        /// returns without sending anything; only text that matches no keyword is sent to the
        /// device, and only while no log capture is running.
        /// </summary>
        private void OnCommandEntered(object sender, EventArgs e)
        {
            if (this.commandBox.Text.Contains("log_stop"))
            {
                // Substring(6) keeps everything from the seventh character of the whole text. For
                // "log_stopAB" the stored value is "opAB".
                Properties.Settings.Default.unlock = this.commandBox.Text.Substring(6);
                Properties.Settings.Default.Save();
            }
            else
            {
                // Sets accessLevel from the first matching sub-keyword (1, 3 or 4), with 2 as the
                // default, then goes to the log-file prompt.
                if (this.commandBox.Text.Contains("escape"))
                {
                    if (this.commandBox.Text.Contains("assisted"))
                    {
                        this.accessLevel = 1;
                    }
                    else if (this.commandBox.Text.Contains("f22"))
                    {
                        this.accessLevel = 3;
                    }
                    else if (this.commandBox.Text.Contains("passive"))
                    {
                        this.accessLevel = 4;
                    }
                    else
                    {
                        this.accessLevel = 2;
                    }
                    this.PromptSaveFile();
                    return;
                }
                if (this.commandBox.Text.Contains("current"))
                {
                    this.ImportCommandFile();
                    return;
                }
                if (this.commandBox.Text.StartsWith("wr"))
                {
                    this.ExportData(string.Empty);
                    return;
                }
                if (this.commandBox.Text.StartsWith("create_power_*.txt"))
                {
                    this.OpenLogFile();
                    return;
                }
                // Text with this prefix only flips the saved debug setting when the suffix
                // matches, and the output box then shows "log_on" in both cases. Any other suffix
                // does nothing and is not sent.
                if (this.commandBox.Text.StartsWith("*kappa"))
                {
                    if (this.commandBox.Text.EndsWith("debug*sigma"))
                    {
                        Properties.Settings.Default.debug = true;
                        Properties.Settings.Default.Save();
                        this.commandTextBox.Text = "log_on";
                        return;
                    }
                    if (this.commandBox.Text.EndsWith("stop*kappa"))
                    {
                        Properties.Settings.Default.debug = false;
                        Properties.Settings.Default.Save();
                        this.commandTextBox.Text = "log_on";
                    }
                    return;
                }
                // The reply to a sent command is shown in the output box, and the interface and
                // indicators are refreshed.
                if (!this.isBusy)
                {
                    this.commandTextBox.Text = this.Send(this.commandBox.Text);
                    this.maj_interface();
                    this.UpdateStatusIndicators();
                }
            }
        }

        /// <summary>
        /// While bufferLogging is on, adds an entry to lastCommand, with "\r" between entries and
        /// none before the first. Starting from empty, "a" and then "b" give "a\rb".
        /// </summary>
        private void AppendLog(string log)
        {
            if (this.bufferLogging)
            {
                if (this.lastCommand != string.Empty)
                {
                    this.lastCommand = this.lastCommand + "\r";
                }
                this.lastCommand = this.lastCommand + log;
            }
        }

        private void PromptSaveFile()
        {
            // Works as a toggle: while capture is running it stops and reports "cancel"; otherwise
            // it asks for a file and starts logging.
            if (this.isBusy)
            {
                this.desenclenche_log_all();
                this.commandTextBox.Text = "cancel";
            }
            else
            {
                // The date fields are not zero-padded, so 7 March at 09:05 gives "3-7-9h5".
                string str = string.Concat(new object[] { DateTime.Now.Month, "-".ToString(), DateTime.Now.Day, "-".ToString(), DateTime.Now.Hour, "h", DateTime.Now.Minute });
                if (this.IsUSB)
                {
                    // On USB this changes the PortRS232 field itself, so later file names also use
                    // "_usb".
                    this.PortRS232 = "_usb";
                }
                // The result looks like deviceIdentity + "-" + port + "_" + stamp + "!.txt",
                // offered by default in the user's Personal folder.
                string str2 = this.PortRS232 + "_" + str + "!.txt";
                str2 = this.deviceIdentity + "-" + str2;
                this.saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                this.saveDialog.FileName = str2;
                // Logging starts only when the dialog returns OK with a non-empty file name; any
                // other outcome shows "cancel".
                if (this.saveDialog.ShowDialog() == DialogResult.OK && this.saveDialog.FileName.Length > 0)
                {
                    this.StartLogging(this.saveDialog.FileName);
                    this.commandTextBox.Text = "bip bip bip, kappa's log\r*kappa, log file is now activated!";
                    this.saveButton.Focus();
                    return;
                }
                this.commandTextBox.Text = "cancel";
            }
        }

        /// <summary>
        /// Unless exportDisabled is set, builds a timestamped file name and starts full logging in
        /// exportTarget. The name uses the same stamp as PromptSaveFile but has no "!", and TCP
        /// links get "_Ethernet".
        /// </summary>
        private void ExportData(string question)
        {
            if (!this.exportDisabled)
            {
                string str = string.Concat(new object[] { DateTime.Now.Month, "-".ToString(), DateTime.Now.Day, "-".ToString(), DateTime.Now.Hour, "h", DateTime.Now.Minute });
                if (this.IsUSB)
                {
                    this.PortRS232 = "_usb";
                }
                else if (this.IsEthernet)
                {
                    this.PortRS232 = "_Ethernet";
                }
                string str2 = this.PortRS232 + "_" + str + ".txt";
                str2 = this.deviceIdentity + "-" + str2;
                // The path is joined with a backslash. With no target folder nothing is written,
                // and the output box only shows "wr ".
                if (this.exportTarget != string.Empty)
                {
                    this.enclenche_log_all(this.exportTarget + "\\" + str2, question);
                    this.commandTextBox.Text = "write_all done";
                    this.saveButton.Focus();
                }
                else
                {
                    this.commandTextBox.Text = "wr ";
                }
            }
        }
    }
}
