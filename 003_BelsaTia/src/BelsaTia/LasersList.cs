/*
 * Lists the reachable lasers and combiners in one window and opens the matching control window for
 * the row the user picks. The constructor reads the USB lasers of belsatia and the combiners of
 * selritixs, find_laser_com probes each serial port at up to three baud rates, and detect_ethernet
 * queries the configured address. Each source fills its own hidden list box, and nc_boxx_sql joins
 * these boxes in a fixed order into the visible nc_boxx. Parallel arrays keep per-row data, and
 * the connect handlers map an nc_boxx row back to its source box by subtracting the sizes of the
 * boxes placed before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

using MelvoRia;
using SelriTix;

namespace BelsaTia
{
    public partial class LasersList : Form
    {
        #region Variables
        /// <summary>
        /// USB laser scanner. A COM_OXX row index is also an index into belsatia.List, which is how
        /// B_Connect finds the laser behind the selected row.
        /// </summary>
        private Lasers belsatia; // List of connected Belsatia
        /// <summary>
        /// Combiner scanner. A lb_list_CSB row index is also an index into selritixs.List, which
        /// B_Connect_CSB relies on.
        /// </summary>
        private Combiners selritixs; // List of connected Torrenor combiners
        /// <summary>
        /// Holds port numbers as digits only (for example "12" for "COM12"). B_Connect_BOXX
        /// compares them with the text before ':' in a COM_BOXX row.
        /// </summary>
        private string[] liste_com; //List of COM port available
        /// <summary>
        /// Parallel to liste_com. An empty entry means no baud-rate attempt has identified that
        /// port yet, and that is what lets find_laser_com try the next rate. B_Connect_BOXX
        /// switches on this value.
        /// </summary>
        private string[] liste_type_rs232; //List of found RS232 device type
        /// <summary>
        /// Parallel to belsatia.List and COM_OXX. Each entry is the type prefix of the ?HID reply,
        /// "CSB", or "close" for a laser that would not open.
        /// </summary>
        private String[] liste_type; //List of found Laser type
        /// <summary>
        /// Parallel to liste_com. It holds the serial text of each port, which the connect handlers
        /// use to detect an already open window.
        /// </summary>
        private String[] liste_serialnumber; //List of found Laser serial number
        /// <summary>
        /// Parallel to liste_com. It holds the rate of the window that owns the port, or else the
        /// last rate probed (38400, 19200 or 115200). LBXInterface and SLIMInterface receive this
        /// value.
        /// </summary>
        private int[] liste_baudrate; //List of found Laser baudrate
        /// <summary>
        /// Holds one address per Lsl_Ethernet row, at the same index. B_Connect_ETHERNET reads the
        /// address for the selected row from here.
        /// </summary>
        private IPAddress[] adresses; //List of available IP adresses
        /// <summary>
        /// Holds the candidate addresses that detect_ethernet builds from the settings before it
        /// queries them.
        /// </summary>
        private IPAddress[] IPADR; //List of found IP adresses
        /// <summary>
        /// Reused for every serial probe. A new SerialLink is assigned for each port and each baud
        /// rate, and it is disposed after that attempt.
        /// </summary>
        private SerialLink TORRENOR; //Torrenor device
        /// <summary>
        /// Number of addresses in IPADR: 1 when Ethernet_config is set, 0 otherwise.
        /// </summary>
        private int nb_IP = 1;
        /// <summary>
        /// TCP port taken from the settings. It is passed to send_socket and to LNCCInterface.
        /// </summary>
        int socket;
        /// <summary>
        /// Fixes '.' as the decimal separator so a version reply such as "2.5" parses as 2.5
        /// whatever the user's culture is.
        /// </summary>
        private NumberFormatInfo nfi_en = new CultureInfo("en-US", false).NumberFormat;
        #endregion

        #region Lasers_List
        /// <summary>
        /// Order matters here. The lists are first filled from the scanners' current contents, then
        /// the add and remove handlers are attached and scanning starts, and the serial and
        /// Ethernet probes run last. find_laser_com calls nc_boxx_sql at its end, so nc_boxx gets
        /// its first contents only at that point.
        /// </summary>
        public LasersList()
        {
            InitialiserComposants();
            // The checkbox is shown and restored from the settings only when the unlock setting
            // equals that exact string. Restoring true raises script_auto_CheckedChanged, which
            // writes the same value back to the settings.
            if (BelsaTia.Properties.Settings.Default.unlock == "error301")
            {
                script_auto.Visible = (BelsaTia.Properties.Settings.Default.unlock == "error301");
                script_auto.Checked = BelsaTia.Properties.Settings.Default.script_auto;
            }
            else
            {
                script_auto.Visible = false;
                script_auto.Checked = false;
            }
            BackColor = Color.FromArgb(105, 155, 210);
            nc_boxx.BackColor = Color.FromArgb(185, 220, 244);
            // The designer sets MaximumSize to 200 by 2000, so this height is capped at 2000.
            Height = 2400;
            // The per-source boxes stay hidden. They still hold the rows and the selections that
            // the connect handlers read, while nc_boxx is the only list the user sees.
            label1.Visible = false;
            label2.Visible = false;
            COM_BOXX.Visible = false;
            COM_OXX.Visible = false;
            lb_list_CSB.Visible = false;
            belsatia = new Lasers();
            selritixs = new Combiners();
            // Sized to the lasers known at startup. Entries are filled in the same order as
            // belsatia.List.
            liste_type = new string[belsatia.Count];
            // Index into liste_type for the laser being processed. It follows the order of
            // belsatia.List.
            int L = 0;
            // A combiner row is "s:" plus the serial. nc_boxx_DoubleClick sends an "s" row to
            // B_Connect_CSB only when its token contains CSB, PR or PL.
            foreach (Combiner T in selritixs.List)
            {
                lb_list_CSB.Items.Add("s:" + T.Serial);
            }

            // Each laser is opened only long enough to send ?HID and is closed again. L advances
            // on every path, including the failure paths, and each laser gets one row, so
            // liste_type and COM_OXX stay aligned with belsatia.List.
            foreach (LaserBoxx MyLaser in belsatia.List)
            {
                
                // A laser that fails to open is not queried and takes the " / close" branch below.
                if (MyLaser.Open())
                {
                    // Waits 10 ms after opening before sending the first command.
                    Thread.Sleep(10);
                    string resultat = MyLaser.Send("?HID");
                    // A reply of ERR301 or ERR302, or one that contains "error", goes to the else
                    // branch, where no type is written.
                    if (resultat != "ERR301" && resultat != "ERR302" && !resultat.Contains("error"))
                    {
                        try
                        {
                            // A reply containing CSB or PR is typed "CSB". B_Connect's switch has
                            // no "CSB" case, so such a laser opens in LBXInterface.
                            if (resultat.Contains("CSB") || resultat.Contains("PR"))
                            {
                                liste_type[L] = "CSB";
                                COM_OXX.Items.Add("s:" + MyLaser.Serial);
                            }
                            else
                            {
                                // The type is the text before the first '-' and the name is the
                                // text after it. A reply "ABC-488" gives type "ABC" and the row
                                // "s:488 - <serial>". A reply with no '-' throws at the name split
                                // after the type is stored, so the catch shows the reply and adds
                                // no row.
                                string type = resultat.Split('-')[0];
                                liste_type[L] = type;
                                string Nom = resultat.Split('-')[1];
                                String numero_serie = MyLaser.Serial;
                                // Chameleon rows show only the serial, with no model name.
                                if (type == "Chameleon") COM_OXX.Items.Add("s:" + numero_serie);
                                else COM_OXX.Items.Add("s:" + Nom + " - " + numero_serie);
                            }
                        }
                        catch { System.Windows.Forms.MessageBox.Show("Reply unknown :" + resultat); }
                    }
                    else
                    {
                        // The "error" case shows a message only, and liste_type[L] stays null.
                        // B_Connect's switch then takes its default branch for this row.
                        if (resultat.Contains("error"))
                        {
                            System.Windows.Forms.MessageBox.Show("Access denied for driving the laser");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Please note that some EMBRIGHT® lasers are equipped with safety mechanisms which prevent specific behaviours. It is therefore possible that these devices cannot be detected. Please contact us if you are concerned." + resultat);
                            // The row is added only if the second ?STA,1 reply splits into at
                            // least two comma fields. Otherwise the catch shows the first reply.
                            // liste_type[L] stays null on this path as well.
                            String Status = MyLaser.Send("?STA,1");
                            try
                            {
                                string nbBBB = MyLaser.Send("?STA,1").Split(',')[1];
                                COM_OXX.Items.Add("s:" + MyLaser.Serial);
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Reply unknown :" + Status);
                            }

                        }

                    }
                    // The laser is closed right after identification, so the interface window
                    // opened later opens it again.
                    MyLaser.Close();
                    // Fallback row for any path above that added none. For example, when the third
                    // laser (L = 2) threw at the name split, COM_OXX still has 2 rows, so
                    // "s:<serial>" becomes row 2.
                    if (COM_OXX.Items.Count == L) COM_OXX.Items.Add("s:" + MyLaser.Serial);

                    L++;
                }
                else
                {
                    // Marks the laser as not openable. B_Connect refuses rows carrying the " /
                    // close" suffix.
                    liste_type[L] = "close";

                    COM_OXX.Items.Add("s:" + MyLaser.Serial + " / close");
                    L++;
                }
            }

            // Preselects the first row so that COM_OXX.SelectedIndex is valid.
            if (COM_OXX.Items.Count > 0)
            {
                COM_OXX.SelectedIndex = 0;
            }
            // nc_boxx_sql and B_Remove are overloaded. The delegate type picks the overload that
            // takes a CombinerNotifier here, and the one that takes a LaserNotifier below.
            selritixs.CombinerFound += new CombinerFoundHandler(nc_boxx_sql);
            selritixs.CombinerRemoved += new CombinerRemovedHandler(B_Remove);
            selritixs.StartScan();

            belsatia.LaserFound += new LaserFoundHandler(nc_boxx_sql);
            belsatia.LaserRemoved += new LaserRemovedHandler(B_Remove);
            belsatia.StartScan();

            // Both probes end by rebuilding nc_boxx.
            find_laser_com();
            detect_ethernet();
        }
        /// <summary>
        /// Rebuilds nc_boxx from the four source boxes. The order is combiners, then USB lasers,
        /// then serial ports, then Ethernet, and nc_boxx_DoubleClick's index arithmetic depends on
        /// it. With 2 combiners and 3 lasers, nc_boxx row 4 is COM_OXX row 4 - 2 = 2.
        /// </summary>
        private void nc_boxx_sql()
        {
            // Clearing first keeps repeated calls from duplicating rows.
            nc_boxx.Items.Clear();
            nc_boxx.Items.AddRange(lb_list_CSB.Items);
            nc_boxx.Items.AddRange(COM_OXX.Items);
            nc_boxx.Items.AddRange(COM_BOXX.Items);
            nc_boxx.Items.AddRange(Lsl_Ethernet.Items);
        }

        /// <summary>
        /// Fills Lsl_Ethernet and adresses. When an LNCCInterface child already has its Ethernet
        /// port open, no query is sent: one row built from that window's title is listed with the
        /// configured address. Otherwise each candidate address is sent ?HID.
        /// </summary>
        private void detect_ethernet()
        {

            // Holds up to 30 open windows: column 0 is a tag and column 1 is the window title.
            string[,] port = new string[30, 2];
            int port_ind = 0;
            // MdiParent is null unless this form is an MDI child. In that case no open windows are
            // considered.
            if (this.MdiParent != null)
            {
                foreach (Form Fenetre in this.MdiParent.MdiChildren)
                {

                    if (Fenetre.Name == "LNCCInterface")
                    {
                        LNCCInterface SaveLNCC = (LNCCInterface)Fenetre;
                        if (SaveLNCC.Port_ethernet_isopen)
                        {
                            port[port_ind, 0] = "LNCC";
                            port[port_ind, 1] = SaveLNCC.Text;
                            port_ind++;
                        }
                    }
                }
            }
            // The address is built from four octet settings joined with dots. Octets 192, 168, 0
            // and 10 give 192.168.0.10.
            if (BelsaTia.Properties.Settings.Default.Ethernet_config == true)
            {
                nb_IP = 1;
                IPADR = new IPAddress[nb_IP];
                IPADR[0] = IPAddress.Parse(BelsaTia.Properties.Settings.Default.Ethernet_adresse_1.ToString() + "." + BelsaTia.Properties.Settings.Default.Ethernet_adresse_2.ToString() + "." + BelsaTia.Properties.Settings.Default.Ethernet_adresse_3.ToString() + "." + BelsaTia.Properties.Settings.Default.Ethernet_adresse_4.ToString());
                socket =BelsaTia.Properties.Settings.Default.Ethernet_socket;
            }
            else
            {
                // With 0 candidates the query loop below does nothing.
                nb_IP = 0;
            }
            
            // The list and adresses are rebuilt together. Il counts the rows added, so
            // adresses[Il] always lines up with the row added next to it.
            Lsl_Ethernet.Items.Clear();
            adresses = new IPAddress[nb_IP];
            int Il = 0;
            // This if has no braces and its body is the whole for loop. The else below pairs with
            // this if, not with anything inside the loop.
            if (port_ind == 0)
            for (int i = 0; i < nb_IP; i++)
            {
                // send_socket returns an empty string on any failure, so the Contains checks below
                // are false and no row is added.
                String Resultat = send_socket(IPADR[i], socket, "?HID");
                    // Only replies that contain CB, Chameleon or CHAMELEON are listed.
                    if (Resultat.Contains("CB") || Resultat.Contains("Chameleon") || Resultat.Contains("CHAMELEON"))
                {

                    adresses[Il] = IPADR[i];
                    Il++;
                    // The row keeps the raw ?HID reply after "e:". B_Connect_ETHERNET later reads
                    // the serial number back from after the ':'.
                    Lsl_Ethernet.Items.Add("e:" + Resultat);
                }
            }
            else
            {
                    // Uses the configured address IPADR[0] and the title of the first matching
                    // open window.
                    adresses[Il] = IPADR[0];
                    Il++;
                    Lsl_Ethernet.Items.Add("e:" + port[0, 1]);
            }
            nc_boxx_sql();

        }
        /// <summary>
        /// Sends one query over a new TCP connection and returns the reply with every CR LF pair
        /// removed; a reply "CB-12\r\n" gives "CB-12". It makes only one Receive call, so the
        /// result is whatever arrived in that single read, up to 1024 bytes. Any exception gives an
        /// empty string.
        /// </summary>
        private string send_socket(IPAddress Adresse, int port, string Query)
        {
            string returndata = string.Empty;
            try
            {
                IPEndPoint remoteEP = new IPEndPoint(Adresse, port);
                Socket ServSocket = new Socket(Adresse.AddressFamily, SocketType.Stream, ProtocolType.Tcp) { ReceiveTimeout = 1000 };
                try
                {
                    // Waits up to 2000 ms for the connection. The wait's result is ignored, and
                    // Connected decides whether the query is sent.
                    ServSocket.BeginConnect(Adresse, port, null, null).AsyncWaitHandle.WaitOne(2000, true);
                    if (ServSocket.Connected)
                    {
                        byte[] buf = Encoding.ASCII.GetBytes(Query + "\r\n");
                        ServSocket.Send(buf);
                        byte[] data = new byte[1024];
                        int receivedDataLength = ServSocket.Receive(data);
                        returndata = Encoding.ASCII.GetString(data, 0, receivedDataLength).Replace("\r\n", string.Empty);
                    }
                    // The finally closes the socket even when Shutdown throws, as it does on a
                    // socket that never connected. That exception is then swallowed by the catch
                    // below.
                    try
                    {
                        ServSocket.Shutdown(SocketShutdown.Both);
                    }
                    finally
                    {
                        ServSocket.Close();
                    }
                }
                catch
                {

                }

            }
            catch
            {

            }
            return returndata;
        }
        /// <summary>
        /// Fills COM_BOXX and the four liste_ arrays, one entry per serial port. A port already
        /// owned by an open SLIM, LBX or LNCC window is described from that window without being
        /// probed. Any other port is probed at 38400, then 19200, then 115200, and probing stops at
        /// the first rate that sets liste_type_rs232[i] to a non-empty value.
        /// </summary>
        private void find_laser_com()
        {
            // Holds up to 30 open windows that own a serial port, indexed together across the four
            // arrays.
            string[] port_com = new string[30];
            string[] port_type = new string[30];
            string[] port_name = new string[30];
            Int32[] port_baudrate = new Int32[30];

            //Get opened port serial too speed up the progresse
            int port_ind = 0;
            if (this.MdiParent != null)
            {
                foreach (Form Fenetre in this.MdiParent.MdiChildren)
                {

                    if (Fenetre.Name == "SLIMInterface")
                    {
                        SLIMInterface SaveSLIM = (SLIMInterface)Fenetre;
                        if (SaveSLIM.Port_serie_isopen)
                        {
                            // This value is later matched against the digits-only port number, so
                            // the match needs PortRS232 to hold the port in that same form.
                            port_com[port_ind] = SaveSLIM.PortRS232;
                            // " : " in the title becomes " - ", so the row matches the style of
                            // probed rows.
                            port_name[port_ind] = SaveSLIM.Text.Replace(" : ", " - ");
                            port_baudrate[port_ind] = SaveSLIM.vitesse_com;
                            port_type[port_ind] = SaveSLIM.type;
                            port_ind++;
                        }
                    }
                    else if (Fenetre.Name == "LBXInterface")
                    {
                        LBXInterface SaveLBX = (LBXInterface)Fenetre;
                        if (SaveLBX.Port_serie_isopen)
                        {
                            port_com[port_ind] = SaveLBX.PortRS232;
                            port_name[port_ind] = SaveLBX.Text.Replace(" : ", " - ");
                            port_baudrate[port_ind] = SaveLBX.baudrate;
                            port_type[port_ind] = SaveLBX.type_laser;
                            port_ind++;
                        }
                    }
                    else if (Fenetre.Name == "LNCCInterface")
                    {
                        LNCCInterface SaveLNCC = (LNCCInterface)Fenetre;
                        if (SaveLNCC.Port_serie_isopen)
                        {
                            port_com[port_ind] = SaveLNCC.PortRS232;
                            port_name[port_ind] = SaveLNCC.Text;
                            // LNCC windows are recorded at 115200.
                            port_baudrate[port_ind] = 115200;
                            port_type[port_ind] = SaveLNCC.type;
                            port_ind++;
                        }
                    }
                }
            }

            //Fill the "available lasers" list box
            COM_BOXX.Items.Clear();
            //Find RS232 ports on us computer
            string[] serialPorts;
            // With RS232_auto set, every port the system reports is used. Otherwise only ports
            // from the comma-separated RS232_liste setting that the system reports are kept:
            // "COM3, COM7" with only COM3 present gives ["COM3"].
            if (BelsaTia.Properties.Settings.Default.RS232_auto == true)
            {
                serialPorts = SerialPort.GetPortNames();
            }
            else
            {
                string rs232_liste = BelsaTia.Properties.Settings.Default.RS232_liste.Trim();
                string[] ports = SerialPort.GetPortNames();
                serialPorts = new string[0];
                //   Splitting rs232 ports list and checking if theses ports exist on the computer
                if (rs232_liste != "")
                {
                    char[] delimiters = new char[] { ',' };
                    String[] rs232_liste1 = rs232_liste.Split(delimiters);
                    List<string> serialPorts2 = new List<string> (serialPorts.ToList());
                    for(int Ix = 0; Ix < rs232_liste1.Length; Ix++ )
                    {
                        if (Array.IndexOf(ports, rs232_liste1[Ix].Trim()) != -1)
                        {
                            // The untrimmed entry is stored. The digit extraction below still
                            // turns " COM7" into "7".
                            serialPorts2.Add(rs232_liste1[Ix]);
                        }
                    }
                    serialPorts = serialPorts2.ToArray();
                }
            }
            
            // Each of the four arrays gets one slot per port, at the same index.
            int k = serialPorts.Length;
            liste_com = new string[k];
            liste_type_rs232 = new string[k];
            liste_serialnumber = new string[k];
            liste_baudrate = new int[k];
            serialPorts.CopyTo(liste_com, 0);
            for (int i = 0; i < liste_com.Length; i++)
            {
                string identification = string.Empty;
                // Keeps the first run of digits: "COM12" gives "12". Each probe below rebuilds the
                // name as "COM" plus these digits.
                liste_com[i] = Regex.Match(liste_com[i], @"\d+").Value;
                // A port found in an open window takes that window's type, title and rate, and is
                // not probed.
                int ii = Array.IndexOf(port_com, liste_com[i]);
                if (ii >= 0)
                {
                    liste_type_rs232[i] = port_type[ii];
                    liste_serialnumber[i] = port_name[ii];
                    liste_baudrate[i] = port_baudrate[ii];
                    COM_BOXX.Items.Add(liste_com[i] + ": " + liste_serialnumber[i]);
                }
                else
                {


                    // An empty type means not identified yet, and that gates the later baud-rate
                    // attempts.
                    liste_type_rs232[i] = string.Empty;
                    liste_serialnumber[i] = string.Empty;
                    liste_baudrate[i] = 38400;
                    string result_ver = "0";
                    float tmp = 0;

                    // First attempt, at 38400. Every attempt repeats the same sequence: set
                    // com_object_timeout, wait 25 ms, call fermer, then send ?HID.
                    TORRENOR = new SerialLink("COM" + liste_com[i], 38400, SerialLink.Parity.N82, SerialLink.StopBits.None);
                    try
                    {

                        TORRENOR.com_object_timeout = 70;
                        System.Threading.Thread.Sleep(25);
                        TORRENOR.fermer();
                        TORRENOR.emissionTexte("?HID\r\n");
                        result_ver = TORRENOR.receptionTexte();

                        // ?VER is sent only when ?HID gave any reply. The version reply is
                        // trimmed, CR LF and "OXX>" are removed, and the text before the first '-'
                        // is kept: "OXX>2.1-7" gives "2.1".
                        if (result_ver != "")
                        {
                            TORRENOR.emissionTexte("?VER\r\n");
                            result_ver = TORRENOR.receptionTexte();
                            result_ver = result_ver.Trim();
                            result_ver = result_ver.Replace("\r\n", string.Empty);
                            result_ver = result_ver.Replace("OXX>", string.Empty);
                            result_ver = result_ver.Split('-')[0];
                        }
                    }
                    catch { }
                    // Identification continues only when the version text parses as a number of
                    // zero or more.
                    if ((float.TryParse(result_ver, System.Globalization.NumberStyles.Float, nfi_en, out tmp)) && (tmp >= 0))
                    {
                        try
                        {
                            // result_ver now holds the ?SN reply, which is used as the serial text
                            // from here on.
                            TORRENOR.emissionTexte("?SN\r\n");
                            result_ver = TORRENOR.receptionTexte().Trim();
                            TORRENOR.emissionTexte("?HID\r\n");//Read type
                            string result = TORRENOR.receptionTexte();
                            string type;
                            if (!result.Contains("ERR301"))//ERR301:ERROR 301 - ACCESS IS EXPECTED TO BE "SECURED" (TYPE "ACC" TO ACCESS THE INSTRUMENT
                            {
                                result = result.Trim();
                                // "BC-VT" is kept whole because it contains a dash, and CHAMELEON
                                // becomes Chameleon. For any type other than CSB, BC-VT or
                                // Discovery, result becomes the text after the first dash:
                                // "XYZ-640-a" gives type "XYZ" and result "640".
                                if (result.Contains("-"))
                                {
                                    type = result.StartsWith("BC-VT") ? "BC-VT" : result.Split('-')[0];
                                    if (type == "CHAMELEON")
                                    {
                                        type = "Chameleon";
                                    }
                                    if (type != "CSB" && type != "BC-VT" && type != "Discovery")
                                    {
                                        result = result.Split('-')[1];
                                    }
                                }
                                else
                                {
                                    // A reply with no dash is typed "erreur". That is not empty,
                                    // so no other baud rate is tried for this port.
                                    type = "erreur";
                                    result = "not detecte";
                                }
                            }
                            else
                            {
                                // Under ERR301 the type comes from the serial reply instead: REF,
                                // PR or PL gives AscentLX, anything else gives "erreur".
                                result = string.Empty;
                                if (result_ver.Contains("REF") || result_ver.Contains("PR") || result_ver.Contains("PL"))
                                {
                                    type = "AscentLX";
                                }
                                else
                                {
                                    type = "erreur";
                                }
                            }

                            // Each case records the type. The PR and CSB-family cases add a row
                            // only when the serial reply contains matching text, so such a port
                            // can end up with a type but no row.
                            switch (type)
                            {
                                // The type is taken from before the first '-' ("BC-VT" whole), so
                                // this "PR" case is reached by a reply starting "PR-".
                                case "PR":
                                    liste_type_rs232[i] = type;
                                    if (result_ver.Contains("PR"))
                                    {
                                        liste_serialnumber[i] = result_ver;
                                        COM_BOXX.Items.Add(liste_com[i] + ": " + result_ver);
                                    }
                                    break;
                                case "CSB":
                                case "BC-VT":
                                case "Discovery":
                                    liste_type_rs232[i] = type;
                                    if (result_ver.Contains("CSB") || result_ver.Contains("BC-VT") || result_ver.Contains("Discovery"))
                                    {
                                        liste_serialnumber[i] = result_ver;
                                        COM_BOXX.Items.Add(liste_com[i] + ": " + result_ver);
                                    }
                                    break;
                                case "AscentLX":
                                    liste_type_rs232[i] = type;
                                    if (result_ver.Contains("REF") || result_ver.Contains("PR") || result_ver.Contains("PL"))
                                    {
                                        liste_serialnumber[i] = result_ver;
                                        COM_BOXX.Items.Add(liste_com[i] + ": AscentLX - " + result_ver);
                                    }
                                    else
                                    {
                                        COM_BOXX.Items.Add(liste_com[i] + ": AscentLX");
                                    }
                                    break;
                                default:
                                    liste_type_rs232[i] = type;
                                    // Row text for the default case. With result "640" and serial
                                    // "SN123" on port 3 the row is "3: 640 - SN123", and with
                                    // neither value it is "3: ?".
                                    if (result_ver.Contains("SN"))
                                    {
                                        liste_serialnumber[i] = result_ver;
                                        if (result != "")
                                        {
                                            COM_BOXX.Items.Add(liste_com[i] + ": " + result + " - " + result_ver);
                                        }
                                        else
                                        {
                                            COM_BOXX.Items.Add(liste_com[i] + ": " + result_ver);
                                        }
                                    }
                                    else if (result != "")
                                    {
                                        COM_BOXX.Items.Add(liste_com[i] + ": " + result);
                                    }
                                    else
                                    {
                                        COM_BOXX.Items.Add(liste_com[i] + ": " + "?");
                                    }
                                    break;
                            }

                        }
                        catch
                        {
                        }

                        // Reselects the first row after each identification.
                        if (COM_BOXX.Items.Count > 0)
                        {
                            COM_BOXX.SelectedIndex = 0;
                        }
                    }

                    // Disposing the link ends this attempt. A failure to dispose only shows a
                    // message.
                    try
                    {
                        TORRENOR.Dispose();
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("check RS232 settings", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    // The 19200 attempt runs only when the 38400 attempt left the type empty. That
                    // happens with no reply, a version that did not parse, or an exception before
                    // the switch.
                    if (liste_type_rs232[i] == string.Empty)
                    {
                        result_ver = "0";
                        tmp = 0;
                        liste_baudrate[i] = 19200;// baudrtae for VOX lasers
                        TORRENOR = new SerialLink("COM" + liste_com[i], 19200, SerialLink.Parity.N82, SerialLink.StopBits.None);
                        try
                        {

                            TORRENOR.com_object_timeout = 70;
                            System.Threading.Thread.Sleep(25);
                            TORRENOR.fermer();
                            TORRENOR.emissionTexte("?HID\r\n");
                            result_ver = TORRENOR.receptionTexte();


                            if (result_ver != "")
                            {
                                // ?V0 replaces ?VER at this rate, and only "OXX>" is removed.
                                // NumberStyles.Float allows surrounding whitespace, so "1.5\r\n"
                                // still parses, but "1.5-x" does not.
                                TORRENOR.emissionTexte("?V0\r\n");
                                result_ver = TORRENOR.receptionTexte().Replace("OXX>", string.Empty);
                            }
                        }
                        catch { }
                        if ((float.TryParse(result_ver, System.Globalization.NumberStyles.Float, nfi_en, out tmp)) && (tmp >= 0))
                        {
                            try
                            {
                                TORRENOR.emissionTexte("?HID\r\n");//Read type
                                result_ver = TORRENOR.receptionTexte().Replace("OXX>", string.Empty);
                                String Serial;
                                if (result_ver != "")
                                {
                                    // A reply containing REF, PL or PR is typed AscentLX, and the
                                    // whole reply is shown as the serial.
                                    if (result_ver.Contains("REF") || result_ver.Contains("PL") || result_ver.Contains("PR"))
                                    {
                                        Serial = result_ver;
                                        liste_type_rs232[i] = "AscentLX";
                                        COM_BOXX.Items.Add(liste_com[i] + ": " + Serial);
                                    }
                                    else
                                    {
                                        // Otherwise the reply is read as "serial,type": "123,ABC"
                                        // on port 5 gives the row "5: ABC - 123". A reply with no
                                        // comma throws at the type split and leaves the type
                                        // empty, so the 115200 attempt runs.
                                        Serial = result_ver.Split(',')[0];
                                        String type = result_ver.Split(',')[1];
                                        COM_BOXX.Items.Add(liste_com[i] + ": " + type + " - " + Serial);

                                        liste_type_rs232[i] = "VOX";
                                    }
                                }
                                else
                                {
                                    // An empty reply is still typed VOX, with a "?" row.
                                    Serial = string.Empty;
                                    liste_type_rs232[i] = "VOX";

                                    COM_BOXX.Items.Add(liste_com[i] + ": " + "?");
                                }

                                liste_serialnumber[i] = Serial;
                                
                            }
                            catch
                            {
                            }

                            if (COM_BOXX.Items.Count > 0)
                            {
                                COM_BOXX.SelectedIndex = 0;
                            }
                        }

                        try
                        {
                            TORRENOR.Dispose();
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("check RS232 settings", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }

                    // Last attempt, at 115200, reached only when both earlier rates left the type
                    // empty.
                    if (liste_type_rs232[i] == string.Empty)
                    {
                        result_ver = "0";
                        tmp = 0;
                        liste_baudrate[i] = 115200;
                        TORRENOR = new SerialLink("COM" + liste_com[i], 115200, SerialLink.Parity.N82, SerialLink.StopBits.None);
                        try
                        {

                            TORRENOR.com_object_timeout = 70;
                            System.Threading.Thread.Sleep(25);
                            TORRENOR.fermer();
                            TORRENOR.emissionTexte("?HID\r\n");
                            result_ver = TORRENOR.receptionTexte();

                            // ?HID is sent three times in all and only the third reply is kept.
                            // identification holds it with "OXX>" still present, and result_ver
                            // keeps only the text before its first dash.
                            if (result_ver != "")
                            {
                                TORRENOR.emissionTexte("?HID\r\n");
                                result_ver = TORRENOR.receptionTexte();
                                TORRENOR.emissionTexte("?HID\r\n");
                                result_ver = TORRENOR.receptionTexte();
                                result_ver = result_ver.Trim();
                                result_ver = result_ver.Replace("\r\n", string.Empty);
                                identification = result_ver;
                                result_ver = result_ver.Replace("OXX>", string.Empty);
                                result_ver = result_ver.Split('-')[0];
                            }
                        }
                        catch { }
                        
                        // Each query here reads two replies. The first, trimmed, is kept and the
                        // second is stored in identification. The version is the text after the
                        // first '-': "X-1.2" gives "1.2". The row is "<port>: <version> -
                        // <serial>".
                        if (identification.Contains("CELESTA"))
                        {
                            liste_type_rs232[i] = "CELESTA";
                            TORRENOR.emissionTexte("?fversion\r\n");
                            result_ver = TORRENOR.receptionTexte().Trim();
                            identification = TORRENOR.receptionTexte().Trim();
                            string version = result_ver.Split('-')[1].Trim();
                            TORRENOR.emissionTexte("?sernum\r\n");
                            result_ver = TORRENOR.receptionTexte().Trim();
                            identification = TORRENOR.receptionTexte().Trim();
                            liste_serialnumber[i] = result_ver;
                            COM_BOXX.Items.Add(liste_com[i] + ": " + version + " - " + result_ver);
                        }
                        else if (result_ver.Contains("CALBOARD"))
                        {
                            liste_type_rs232[i] = "ALC";
                            TORRENOR.emissionTexte("SN\r\n");
                            result_ver = TORRENOR.receptionTexte().Trim();
                            string inter = result_ver.Split('-')[0];
                            if (inter.StartsWith("0"))
                            { inter = inter.Split('0')[1]; }
                            TORRENOR.emissionTexte("?HID\r\n");//Read type
                            result_ver = TORRENOR.receptionTexte().Trim();
                            liste_serialnumber[i] = result_ver;
                            COM_BOXX.Items.Add(liste_com[i] + ": " + inter + " - " + result_ver);
                        }
                        else if ((float.TryParse(result_ver, System.Globalization.NumberStyles.Float, nfi_en, out tmp)) && (tmp >= 0))
                        {
                            try
                            {
                                TORRENOR.emissionTexte("?SN\r\n");
                                result_ver = TORRENOR.receptionTexte().Trim();
                                TORRENOR.emissionTexte("?HID\r\n");//Read type
                                string result = TORRENOR.receptionTexte();
                                string type;
                                if (!result.Contains("ERR301"))
                                {
                                    result = result.Trim();
                                    if (result.Contains("-"))
                                    {
                                        type = result.StartsWith("BC-VT") ? "BC-VT" : result.Split('-')[0];
                                        if (type == "CHAMELEON")
                                        {
                                            type = "Chameleon";
                                        }
                                        if (type != "CSB" && type != "BC-VT" && type != "Discovery")
                                        {
                                            result = result.Split('-')[1];
                                        }
                                    }
                                    else
                                    {
                                        type = "erreur";
                                        result = "not detecte";
                                    }
                                }
                                else
                                {
                                    result = string.Empty;
                                    if (result_ver.Contains("REF") || result_ver.Contains("PR") || result_ver.Contains("PL"))
                                    {
                                        type = "AscentLX";
                                    }
                                    else
                                    {
                                        type = "erreur";
                                    }
                                }

                                switch (type)
                                {
                                    case "PR":
                                        liste_type_rs232[i] = type;
                                        if (result_ver.Contains("PR"))
                                        {
                                            liste_serialnumber[i] = result_ver;
                                            COM_BOXX.Items.Add(liste_com[i] + ": " + result_ver);
                                        }
                                        break;
                                    case "CSB":
                                    case "BC-VT":
                                    case "Discovery":
                                        liste_type_rs232[i] = type;
                                        if (result_ver.Contains("CSB") || result_ver.Contains("BC-VT") || result_ver.Contains("Discovery"))
                                        {
                                            liste_serialnumber[i] = result_ver;
                                            COM_BOXX.Items.Add(liste_com[i] + ": " + result_ver);
                                        }
                                        break;
                                    case "AscentLX":
                                        liste_type_rs232[i] = type;
                                        if (result_ver.Contains("REF") || result_ver.Contains("PR") || result_ver.Contains("PL"))
                                        {
                                            liste_serialnumber[i] = result_ver;
                                            COM_BOXX.Items.Add(liste_com[i] + ": AscentLX - " + result_ver);
                                        }
                                        else
                                        {
                                            COM_BOXX.Items.Add(liste_com[i] + ": AscentLX");
                                        }
                                        break;
                                    default:
                                        liste_type_rs232[i] = type;
                                        if (result_ver.Contains("SN"))
                                        {
                                            liste_serialnumber[i] = result_ver;
                                            if (result != "")
                                            {
                                                COM_BOXX.Items.Add(liste_com[i] + ": " + result + " - " + result_ver);
                                            }
                                            else
                                            {
                                                COM_BOXX.Items.Add(liste_com[i] + ": " + result_ver);
                                            }
                                        }
                                        else if (result != "")
                                        {
                                            COM_BOXX.Items.Add(liste_com[i] + ": " + result);
                                        }
                                        else
                                        {
                                            COM_BOXX.Items.Add(liste_com[i] + ": " + "?");
                                        }
                                        break;
                                }

                            }
                            catch
                            {
                            }

                            if (COM_BOXX.Items.Count > 0)
                            {
                                COM_BOXX.SelectedIndex = 0;
                            }
                        }

                        try
                        {
                            TORRENOR.Dispose();
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("check RS232 settings", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }
                }
            }
             // Rebuilds nc_boxx once every port has been processed.
             nc_boxx_sql();
    }
        #endregion Lasers_List
        #region Event
        /// <summary>
        /// Nouveau laser détecté
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Notifier"></param>
        private void nc_boxx_sql(object sender, LaserNotifier Notifier)
        {

            // Handler for a newly found USB laser. The newest entry of belsatia.List is taken as
            // the arrival, and its type is appended so liste_type keeps the same length as the
            // list.
            String Nm;
            String Sr = Notifier.Serial;
            // Builds a LaserBoxx from the last entry of belsatia.List and opens it for a single
            // ?HID query. It is closed before the method returns.
            LaserBoxx newLaser = new LaserBoxx(belsatia.List[belsatia.Count - 1]);
            newLaser.Open();
            Thread.Sleep(10);
            string resultat = newLaser.Send("?HID");
            // A reply containing "error" adds no row and does not grow liste_type.
            if (!resultat.Contains("error"))
            {
                if (resultat != "ERR301")
                {
                    // Same split as in the constructor: "ABC-488" gives type "ABC" and the row
                    // "s:488 - <serial>".
                    string type = resultat.Split('-')[0];

                    Array.Resize(ref liste_type, liste_type.Length + 1);
                    liste_type[belsatia.Count - 1] = type;
                    Nm = resultat.Split('-')[1];
                    if (type == "Chameleon")
                        COM_OXX.Items.Add("s:" + Sr);
                    else COM_OXX.Items.Add("s:" + Nm + " - " + Sr);
                }
                else
                {
                    // Under ERR301 the name is the second comma field of the ?STA,1 reply.
                    // liste_type is not resized on this path.
                    Nm = newLaser.Send("?STA,1").Split(',')[1];
                    COM_OXX.Items.Add("s:" + Nm + " - " + Notifier.Serial);
                }
            }
            newLaser.Close();
            nc_boxx_sql();
        }
        /// <summary>
        /// Nouveau Combiner détecté
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Notifier"></param>
        private void nc_boxx_sql(object sender, CombinerNotifier Notifier)
        {
            // Handler for a newly found combiner. Rows are only appended, so their order follows
            // the arrival order of selritixs.List.
            Thread.Sleep(10);
            lb_list_CSB.Items.Add("s:" + Notifier.Serial);
            nc_boxx_sql();
        }

        /// <summary>
        /// Invalide ou deconnexion d'un laser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Notifier"></param>
        private void B_Remove(object sender, LaserNotifier Notifier)
        {
            // Finds the last COM_OXX row that contains both the serial and "s:". It removes that
            // row and the liste_type entry at the same index, which keeps the two aligned. When no
            // row matches, RemoveAt(-1) throws and the empty catch skips the window closing.
            try
            {
                int remove_position = -1;
                for (int n = 0; n < COM_OXX.Items.Count; n++)
                {
                    if (COM_OXX.Items[n].ToString().Contains(Notifier.Serial) && COM_OXX.Items[n].ToString().Contains("s:"))
                    {
                        remove_position = n;
                    }
                }

                COM_OXX.Items.RemoveAt(remove_position);
                // Rebuilds liste_type without the entry at remove_position.
                liste_type = liste_type.Where((val, idx) => idx != remove_position).ToArray();

                // Closes every open child window whose title contains the serial.
                foreach (Form Fenetre in this.MdiParent.MdiChildren)
                {
                    if (Fenetre.Text.Contains(Notifier.Serial))
                    {
                        Fenetre.Close();
                    }
                }
            }
            catch { }
            // nc_boxx is rebuilt whether or not a row was removed.
            nc_boxx_sql();
        }
        /// <summary>
        /// Invalide ou deconnexion d'un Combiner
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Notifier"></param>
        private void B_Remove(object sender, CombinerNotifier Notifier)
        {
            // Same search and window closing as the laser overload. It works on lb_list_CSB and
            // has no parallel array to trim.
            try
            {
                int remove_position = -1;
                for (int n = 0; n < lb_list_CSB.Items.Count; n++)
                {
                    if (lb_list_CSB.Items[n].ToString().Contains(Notifier.Serial) && lb_list_CSB.Items[n].ToString().Contains("s:"))
                    {
                        remove_position = n;
                    }
                }

                lb_list_CSB.Items.RemoveAt(remove_position);

                foreach (Form Fenetre in this.MdiParent.MdiChildren)
                {
                    if (Fenetre.Text.Contains(Notifier.Serial))
                    {
                        Fenetre.Close();
                    }
                }
            }
            catch { }
            nc_boxx_sql();
        }
        /// <summary>
        /// The Connect button acts like a double-click on COM_OXX.
        /// </summary>
        private void B_Connect_Click(object sender, EventArgs e)
        {
            B_Connect(sender, e);
        }
        /// <summary>
        /// The list's Connect button acts like a double-click on nc_boxx.
        /// </summary>
        private void B_Connect_List_Click(object sender, EventArgs e)
        {
            nc_boxx_DoubleClick(sender, e);
        }

        /// <summary>
        /// Opens the control window for the selected COM_OXX row. The row index picks the laser in
        /// belsatia.List and the type in liste_type.
        /// </summary>
        private void B_Connect(object sender, EventArgs e)
        {
            if (COM_OXX.SelectedItem.ToString().Contains(" / close"))
            {
                System.Windows.Forms.MessageBox.Show("disconnected device", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            try
            {

                LaserBoxx MyLaser = new LaserBoxx(this.belsatia.List[COM_OXX.SelectedIndex]);

                
                bool present = false;
                // The device counts as already open when any child window's title ends with its
                // serial.
                foreach (Form Fenetre in this.MdiParent.MdiChildren)
                {
                    if (Fenetre.Text.EndsWith(MyLaser.Serial))
                    {
                        present = true;
                    }

                }
                if (!present)
                {
                    string type = liste_type[COM_OXX.SelectedIndex];
                    // Chameleon, ERR302 and SLIM open SLIMInterface, and PR opens PRInterface. Any
                    // other value, including "CSB" and null, opens LBXInterface.
                    switch (type)
                    {
                        case "Chameleon":
                        case "ERR302":
                        case "SLIM":
                            {
                                SLIMInterface fenetre = new SLIMInterface(MyLaser);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                        case "PR":
                            {
                                PRInterface fenetre = new PRInterface(MyLaser);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                        default:
                            {
                                LBXInterface fenetre = new LBXInterface(MyLaser);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Device already connected", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }

                // The quick menu is refreshed whether or not a window was opened. An exception
                // anywhere in the try shows the load-failure message.
                MainWindow menu = this.MdiParent as MainWindow;
                menu.mettreAJourMenuRapide();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error : Fail loading interface", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }
        /// <summary>
        /// Opens the window for the selected serial row. The port digits are taken from before ':'
        /// in the row and used to look up type, serial and rate in the liste_ arrays; the last
        /// matching index wins. With no match, type stays empty and the rate stays 19200.
        /// </summary>
        private void B_Connect_BOXX(object sender, EventArgs e)
        {
            try
            {
                string type = string.Empty;
                string Serialnumber = string.Empty;
                int baudrate = 19200;
                string com = COM_BOXX.Items[COM_BOXX.SelectedIndex].ToString().Split(':')[0];
                for (int i = 0; i < liste_com.Length; i++)
                {
                    if (liste_com[i] == com)
                    {
                        type = liste_type_rs232[i];
                        Serialnumber = liste_serialnumber[i];
                        baudrate = liste_baudrate[i];
                    }
                }
                bool present = false;
                // A window counts as open when its title ends with the serial, or when its title
                // contains the port text.
                foreach (Form Fenetre in this.MdiParent.MdiChildren)
                {
                    if (Serialnumber != string.Empty && Fenetre.Text.EndsWith(Serialnumber))
                    {
                        present = true;
                    }
                    if (Fenetre.Text.Contains(com))
                    {
                        present = true;
                    }
                }
                if (!present)
                {
                    // The port type picks the window class. Any type not listed below, such as
                    // "erreur", "Chameleon" or an empty string, opens SLIMInterface at the stored
                    // rate.
                    switch (type)
                    {
                        case "LaserBoxx":
                        case "LCX":
                        case "VOX":
                        case "LBX":
                            {
                                LBXInterface fenetre = new LBXInterface(com, baudrate);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                        case "PL":
                        case "AscentLX":
                            {
                                SerialForm fenetre = new SerialForm(com);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                        case "CSB":
                        case "BC-VT":
                        case "Discovery":
                            {
                                LNCCInterface fenetre = new LNCCInterface(com);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                        case "ALC":
                            {
                                CoboltInterface fenetre = new CoboltInterface(com);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                        case "CELESTA":
                            {
                                ObisInterface fenetre = new ObisInterface(com);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                        case "PR":
                            {
                                PRInterface fenetre = new PRInterface(com);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                        default:
                            {
                                SLIMInterface fenetre = new SLIMInterface(com, baudrate);
                                fenetre.MdiParent = this.MdiParent;
                                fenetre.Show();
                                break;
                            }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Device already connected", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                // Any exception in this method is ignored without a message.
                MainWindow menu = this.MdiParent as MainWindow;
                menu.mettreAJourMenuRapide();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens LNCCInterface for the selected Ethernet row, using the address stored at the same
        /// index in adresses.
        /// </summary>
        private void B_Connect_ETHERNET(object sender, EventArgs e)
        {
            try
            {
                string Serialnumber = string.Empty;
                string com = Lsl_Ethernet.Items[Lsl_Ethernet.SelectedIndex].ToString();
                IPAddress ip = adresses[Lsl_Ethernet.SelectedIndex];
                // The serial is the text after the first ':': "e:CB-12" gives "CB-12".
                Serialnumber = com.Split(':')[1].Trim();
                bool present = false; 
                foreach (Form Fenetre in this.MdiParent.MdiChildren)
                {
                    if (Serialnumber != string.Empty && Fenetre.Text.EndsWith(Serialnumber))
                    {
                        present = true;

                    }
                }
                if (!present)
                {
                    LNCCInterface LNCCI = new LNCCInterface(ip, socket);
                    LNCCI.MdiParent = this.MdiParent;
                    LNCCI.Show();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Device already connected", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                MainWindow menu = this.MdiParent as MainWindow;
                menu.mettreAJourMenuRapide();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-probes only the serial ports and the Ethernet address. USB laser and combiner rows
        /// change only through the scanner events.
        /// </summary>
        private void B_Refresh(object sender, EventArgs e)
        {
            find_laser_com();
            detect_ethernet();
        }

        /// <summary>
        /// Routes an nc_boxx row to its source box, using the row prefix and the box sizes. With 1
        /// combiner, 2 lasers and 3 serial rows, nc_boxx row 4 is a serial row and becomes COM_BOXX
        /// index 4 - 1 - 2 = 1.
        /// </summary>
        private void nc_boxx_DoubleClick(object sender, EventArgs e)
        {
            if (nc_boxx.SelectedIndex >= 0)
            {
                string stm_ = nc_boxx.Items[nc_boxx.SelectedIndex].ToString();
                string stm_1 = stm_.Split(':')[0];
                // Takes the first space- or tab-separated token after the first ':'. For the
                // combiner row "s:CSB-00007" this gives "CSB-00007". Any row with no ':' throws
                // here, because nothing catches it.
                string stm_2 = stm_.Split(':')[1].Split(' ', '\t')[0];
                if (stm_1 == "s")                                             
                {
                    // Combiner rows come first in nc_boxx, so the nc_boxx index can be used as the
                    // lb_list_CSB index without change.
                    if (stm_2.Contains("CSB") || stm_2.Contains("PR") || stm_2.Contains("PL"))
                    {
                        lb_list_CSB.SelectedIndex = nc_boxx.SelectedIndex;
                        B_Connect_CSB(sender, e);
                    }
                    else
                    {
                        // Removes the combiner rows from the index to reach the COM_OXX row.
                        COM_OXX.SelectedIndex = nc_boxx.SelectedIndex - lb_list_CSB.Items.Count;
                        B_Connect(sender, e);
                    }
                }
                else if (stm_1 == "e")
                {
                    Lsl_Ethernet.SelectedIndex = nc_boxx.SelectedIndex - lb_list_CSB.Items.Count - COM_OXX.Items.Count - COM_BOXX.Items.Count;
                    B_Connect_ETHERNET(sender, e);
                }
                else
                {
                    // Rows whose prefix is neither "s" nor "e" are serial rows, whose prefix is
                    // the port digits.
                    COM_BOXX.SelectedIndex = nc_boxx.SelectedIndex - lb_list_CSB.Items.Count - COM_OXX.Items.Count;
                    B_Connect_BOXX(sender, e);
                }


            }
        }

        private void script_auto_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the checkbox state to the settings at once, on every change.
            BelsaTia.Properties.Settings.Default.script_auto = script_auto.Checked;
            BelsaTia.Properties.Settings.Default.Save();
        }
        #endregion
        /// <summary>
        /// Opens the selected combiner, taken from selritixs.List at the same index as
        /// lb_list_CSB.
        /// </summary>
        private void B_Connect_CSB(object sender, EventArgs e)
        {
            // A " / close" row is refused before the try, so it gets no combiner lookup.
            if (lb_list_CSB.SelectedItem.ToString().Contains(" / close"))
            {
                System.Windows.Forms.MessageBox.Show("Please configure RS232 communication before connecting!", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            try
            {
                Combiner MyCombiner = new Combiner(this.selritixs.List[lb_list_CSB.SelectedIndex]);



                // The combiner counts as already open when any child window's title ends with its
                // serial.
                bool present = false;
                foreach (Form Fenetre in this.MdiParent.MdiChildren)
                {
                    if (Fenetre.Text.EndsWith(MyCombiner.Serial))
                    {
                        present = true;
                    }

                }
                if (!present)
                {
                    LNCCInterface fenetre = new LNCCInterface(MyCombiner);
                    // A window whose title is empty or " - " after construction is closed without
                    // being shown. No message is given in that case.
                    if (fenetre.Text == string.Empty || fenetre.Text==" - ")
                    {
                        fenetre.Close();
                    }
                    else
                    {
                        fenetre.MdiParent = this.MdiParent;
                        fenetre.Show();
                    }

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Device already connected", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error : Fail loading interface", "CC_Ox'", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }
    }
}
