/*
 * A Windows Forms window that talks to a combiner over one of three links: USB through a private
 * Combiner, Ethernet through a socket to a stored address and port, or RS-232 through a
 * SerialLink. Each constructor builds the controls, opens its link, queries the unit and shows the
 * reply as the window title, falling back to a placeholder identity if the query fails. It then
 * loads settings with lecture_params and opens a debug log when the debug setting is on.
 * demarrage_timers, when called, sends the unlock query and starts polling and logging.
 * ArrangeControls lays out option rows from the activeOptions flag set, and EncodeText and
 * DecodeText are a matching pair of key-based character transforms.
 */
namespace BelsaTia
{
    using JCS;
    using MelvoRia;
    using SelriTix;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    public partial class LNCCInterface : Form
    {
        private enum LaserParams { Start, wait_read_writed_flag, Check_last_read, Arrive_to_test_area, Go_Down_2_50, go_down_2_50, wait_stabilisation, go_up_speed_2080c, Error, Read_wgood, Error2, Error3, Extended }

        private enum ConnectionState { Begin }

        // Command names of the combiner. MDA and MDB are the read-backs that the older handlers of
        // the same controls send ("PD=0", "OD=0"); the texts of the others are hidden commands, so
        // they stand here as empty commands.
        private const string MDA = "PD=0", MDB = "OD=0";
        private const string X0 = "", X1 = "", X2 = "", X3 = "", X4 = "", X5 = "", X6 = "", E_COMMAND = "", DONE = "", EDONE = "";
        private const string CONTROL = "", MODE = "", LOCK1 = "", LOCK2 = "", SAFETY = "", SAFETY2 = "", LOCK_EXT_PORST = "";
        private const string MDA_ANALOG_LOCKING = "", MDB_ANALOG_LOCKING = "", ITEN = "", SIM_OUT = "", SAFETY_SD_OUT = "";
        private const string SPEED = "", SPEEDC = "", PSET = "", PWSET = "", CCURVE = "", BTEMPSET = "", SPOW = "", PDA = "";
        private const string Read_reset = "", SCON = "", SCFF = "", SSTT = "", REM = "";
        private const string S0 = "", NA1 = "", NT1 = "", TRK = "", LKL = "", NA2 = "", NT2 = "", LCF = "", DOU3 = "", ML = "", CDN = "", CDA = "", OPF = "", W3H = "";
        private const string XET = "", X0T = "", X1T = "", X2T = "", X3T = "", X4T = "", X5T = "", X6T = "", MODET = "", LOCK1T = "", CONTROLT = "";
        private const string ABC1T = "", MDAT = "", HCD1T = "", ISAFE1T = "", MDA_ANALOG_LOCKING_T = "", ANALOG_1_PIN_7_T = "";
        private const string XS1T = "", MDBT = "", ACCT = "", ACC_ANALOG_LOCKING_T = "", ANALOG_1_PIN_11_T = "";
        private const string PDAT = "", GETPT = "", SKEWT = "", GETST = "", CCURVET = "", SPT = "", PDBT = "", LOCK2T = "", ABC2T = "", MAINTENANCET = "";
        private const string MDB_ANALOG_LOCKING_T = "", XS2T = "", HCD2T = "", ISAFE2T = "", HCT = "";
        private const string CDCT = "", SAFETYT = "", ANALOG_2_PIN_7_T = "", ANALOG_2_PIN_11_T = "", OUTPUT_INDICATORT = "";

        /// <summary>
        /// Name of the serial port given to the RS-232 constructor; a table string is prefixed to
        /// it to form the port name passed to SerialLink.
        /// </summary>
        public string PortRS232 = string.Empty;
        /// <summary>
        /// A new Combiner built from the one passed to the USB constructor; that constructor opens
        /// it and closes it again if the identity query fails.
        /// </summary>
        public Combiner Comb;
        private int ethernetRetryCount;
        private int ethernetReconnectCount;
        private int ethernetFinalFailures;
        /// <summary>
        /// Set to true only by the USB constructor; the RS-232 constructor sets it to false.
        /// </summary>
        public bool IsUSB;
        /// <summary>
        /// Set to true only when ethernet_open succeeds in the Ethernet constructor, so a window
        /// whose connection failed keeps it false.
        /// </summary>
        public bool IsEthernet;
        private bool bufferLogging;
        private bool isBusy;
        private bool exportDisabled;
        private int commandIndex;
        public bool interface_interne;
        public bool interface_uv;
        /// <summary>
        /// Milliseconds between refreshes and log writes; 1000 is replaced by the log_intervalle
        /// setting in lecture_params, and both refreshTimer and logTimer get the same value.
        /// </summary>
        public int log_interval = 1000;
        private StreamWriter logWriter;
        /// <summary>
        /// Created at the end of a constructor only when debugLogging is true after lecture_params
        /// has run; otherwise it stays null.
        /// </summary>
        private StreamWriter debugLogWriter;
        public DateTime date_debut;
        /// <summary>
        /// Time the debug log was opened; it is set right before that file is created.
        /// </summary>
        public DateTime date_debut_debug;
        public DateTime date_debut_maj;
        public DateTime date_debut_cmd;
        private int pendingCommands;
        private int responseIndex;
        /// <summary>
        /// Log directory taken from settings in lecture_params; it is prefixed to the debug log
        /// path and to the auto-run script path, with no separator added.
        /// </summary>
        private string exportTarget = string.Empty;
        /// <summary>
        /// Flag set that ArrangeControls reads to decide which rows and groups are shown and how
        /// tall the panel is.
        /// </summary>
        private options activeOptions;
        private string lastCommand = string.Empty;
        private LaserParams laserParams;
        private int pollIntervalIndex;
        private double powerValue;
        private double currentValue;
        private double minValue;
        private double maxValue;
        private bool isAutoMode;
        private DateTime lastUpdate;
        private int updateCount;
        /// <summary>
        /// Identity string of the connected unit, or the table placeholder when the query failed;
        /// in the RS-232 branch where the reply carries the marker, it is left unset.
        /// </summary>
        private string deviceIdentity;
        private int accessLevel;
        private int channelCount;
        private string[] commandQueue;
        private int queueIndex;
        private int sequenceNumber;
        private int timerTick;
        private LNCCInterface.ConnectionState connectionState;
        private bool isConnected;
        private int readTimeout;
        private SerialLink serialLink;
        /// <summary>
        /// Starts as a table default; the RS-232 constructor replaces it with the part of the
        /// identity reply before its first '-'.
        /// </summary>
        public string type = StringTable.qb(-415001140);
        /// <summary>
        /// Ten extra commands paired with tab_reponses_extra, which has the same length; all ten
        /// response slots start with the same table string.
        /// </summary>
        public string[] tab_commandes_extra = new string[] { StringTable.qb(-415000029), StringTable.qb(-414999846), StringTable.qb(-414999855), StringTable.qb(-414999864), StringTable.qb(-414994329), StringTable.qb(-414999809), StringTable.qb(-414999822), StringTable.qb(-414999835), StringTable.qb(-414999912), StringTable.qb(-414999925) };
        public string[] tab_reponses_extra = new string[] { StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026) };
        /// <summary>
        /// Key for EncodeText and DecodeText; its length is the modulus for the key position, so an
        /// empty key would make both methods throw on any non-empty input.
        /// </summary>
        private string xorKey = StringTable.qb(-414997046);
        private System.Drawing.Color accentColor = System.Drawing.Color.Aquamarine;
        /// <summary>
        /// Panel height used for row spacing; 0xb7 is 183, and ArrangeControls switches it between
        /// 183 and 243 (0xf3), adding 20 for each analog option when the larger height is chosen.
        /// </summary>
        private int panelHeight = 0xb7;
        private PrivateFontCollection fontCollection = new PrivateFontCollection();
        /// <summary>
        /// Three poll commands with a response array of the same length, each response slot
        /// starting with the same table string.
        /// </summary>
        private string[] pollCommands = new string[] { StringTable.qb(-414999874), StringTable.qb(-414999884), StringTable.qb(-414999893) };
        private string[] pollResponses = new string[] { StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026) };
        /// <summary>
        /// The number format comes from a culture named in the table, built with useUserOverride
        /// false, so the Windows user's regional customisations do not change how numbers are
        /// formatted or parsed.
        /// </summary>
        private NumberFormatInfo numberFormat = new CultureInfo(StringTable.qb(-414997034), false).NumberFormat;
        public bool epingle = true;
        /// <summary>
        /// Both AOM channels start at -1 before any channel is assigned.
        /// </summary>
        private int aom1Channel = -1;
        private int aom2Channel = -1;
        private System.IO.Ports.SerialPort serialPort;
        /// <summary>
        /// These mutexes are static, so a single instance of each is shared by every open window of
        /// this class.
        /// </summary>
        private static Mutex ethernetMutex = new Mutex();
        private static Mutex serialMutex = new Mutex();
        private static Mutex commandMutex = new Mutex();
        private System.Windows.Forms.Timer pollTimer;
        private GroupBox consoleGroup;
        private Label statusLabel;
        private TextBox commandBox;
        private TextBox commandTextBox;
        private Button saveButton;
        private Button connectButton;
        private Button debugButton;
        private Label versionLabel;
        private Label timeLabel;
        private ProgressBar powerBar;
        private ProgressBar currentBar;
        private Label powerLabel;
        private Label currentLabel;
        private ProgressBar temperatureBar;
        private Label temperatureLabel;
        private TrackBar intensityTrackBar;
        private Label intensityLabel;
        private Label frequencyLabel;
        private TextBox frequencyTextBox;
        private Label unitLabel;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Timers.Timer logTimer;
        private SaveFileDialog saveDialog;
        private OpenFileDialog openFileDialog;
        private GroupBox modeGroup;
        private RadioButton continuousRadio;
        private RadioButton pulsedRadio;
        private RadioButton externalRadio;
        private RadioButton internalRadio;
        private RadioButton standbyRadio;
        private TextBox scriptTextBox;
        private Label monitorLabel1;
        private Label monitorLabel2;
        private Label monitorLabel3;
        private Label monitorLabel4;
        private Label monitorLabel5;
        private Label monitorLabel6;
        private Label monitorLabel7;
        private Label monitorLabel8;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel mainStatusLabel;
        private Button startButton;
        private Button secondaryButton;
        private Button resetButton;
        private GroupBox modeGroup2;
        private RadioButton shutterRadio;
        private GroupBox fmGroup;
        private RadioButton fmRadio1;
        private RadioButton fmRadio2;
        private ToolStripStatusLabel elapsedStatusLabel;
        private ToolStripStatusLabel modeStatusLabel;
        private IContainer componentContainer;
        private RadioButton gaRadio;
        private Button saveButton2;
        private Button loadButton;
        private ToggleSwitch shutter1Switch;
        private Label shutter1Label;
        private ToggleSwitch shutter2Switch;
        private ToggleSwitch shutter3Switch;
        private ToggleSwitch shutter4Switch;
        private Label shutter2Label;
        private Label shutter3Label;
        private Label shutter4Label;
        private ToggleSwitch fm1Switch;
        private Label fm1Label;
        private ToggleSwitch fm2Switch;
        private Label fm2Label;
        private ToggleSwitch fm3Switch;
        private Label fm3Label;
        private ToggleSwitch fm4Switch;
        private Label fm4Label;
        private ToggleSwitch fm5Switch;
        private Label fm5Label;
        private ToggleSwitch fm6Switch;
        private Label fm6Label;
        private ToggleSwitch ga1Switch;
        private Label ga1Label;
        private ToggleSwitch ga2Switch;
        private Label ga2Label;
        private ToggleSwitch ga3Switch;
        private Label ga3Label;
        private ToggleSwitch ga4Switch;
        private Label ga4Label;
        private GroupBox mdaGroup;
        private TextBox mdaTextBox;
        private Label mdaLabel;
        private TrackBar mdaTrackBar;
        private GroupBox ethernetGroup;
        private TextBox mdbTextBox;
        private Label mdbLabel;
        private TrackBar mdbTrackBar;
        private Button applyButton;
        private Label mdual1Out2Label;
        private Label mdual1Out1Label;
        private Label mdual2Out2Label;
        private Label mdual2Out1Label;
        private Button mdaButton;
        private Button fm1SetButton;
        private Button fm2SetButton;
        private Button fm3SetButton;
        private Button fm4SetButton;
        private Button fm5SetButton;
        private Button fm6SetButton;
        private Button ga4SetButton;
        private Button ga3SetButton;
        private Button ga2SetButton;
        private Button ga1SetButton;
        private SaveFileDialog exportFileDialog;
        private System.Timers.Timer commandTimer;
        private CheckBox mdaCheckBox;
        private CheckBox mdbCheckBox;

        /// <summary>
        /// USB constructor. It opens the combiner, queries the unit twice and uses the second reply
        /// as the window title and device identity. An empty reply, or one with the rejected
        /// prefix, is handled like a failed query.
        /// </summary>
        public LNCCInterface(Combiner comb)
        {
            // InitializeComponent must run first because the following lines and lecture_params
            // touch controls and timers that it creates.
            this.InitializeComponent();
            this.Comb = new Combiner(comb);
            this.Comb.Open();
            this.IsUSB = true;
            this.debugButton.Visible = false;
            this.isBusy = false;
            try
            {
                // The reply to the first query is discarded; only the second reply, sent right
                // after it, is checked and used.
                string str = this.Comb.Send(StringTable.qb(-414996142));
                str = this.Comb.Send(StringTable.qb(-414996131));
                if ((str == string.Empty) || str.StartsWith(StringTable.qb(-414996836)))
                {
                    throw new InvalidOperationException();
                }
                this.Text = str;
                this.deviceIdentity = str;
            }
            catch
            {
                // Open was called outside the try, so the link may already be open when a query
                // throws; it is closed only if it is.
                if (this.Comb.IsOpen)
                {
                    this.Comb.Close();
                }
                MessageBox.Show(StringTable.qb(-414995218));
                this.deviceIdentity = StringTable.qb(-414995298);
            }
            // Runs whether or not the query succeeded, so settings, labels and timer intervals are
            // loaded even when no unit answered.
            this.lecture_params();
            // debugLogging is filled by lecture_params, so this check only works after that call.
            if (this.debugLogging)
            {
                this.date_debut_debug = DateTime.Now;
                // The stamp joins month, day, hour and minute without zero padding: 3 March at
                // 14:05 gives 3, 3, 14 and 5 with the table separators. The name has no year or
                // seconds, and StreamWriter replaces a file of the same name.
                string str2 = DateTime.Now.Month + StringTable.qb(-414994992) + DateTime.Now.Day + StringTable.qb(-414994992) + DateTime.Now.Hour + StringTable.qb(-414995000) + DateTime.Now.Minute;
                this.debugLogWriter = new StreamWriter(this.exportTarget + StringTable.qb(-414999903) + str2 + StringTable.qb(-415004923));
            }
        }

        /// <summary>
        /// Ethernet constructor: it stores the address and port, opens the socket, and queries the
        /// unit twice, keeping the second reply as title and identity when it is neither empty nor
        /// starts with the rejected prefix.
        /// </summary>
        public LNCCInterface(IPAddress ip, int socket)
        {
            this.InitializeComponent();
            // The address and port are stored before ethernet_open is called.
            this.adresse_ip = ip;
            this.socket_port = socket;
            if (this.ethernet_open())
            {
                this.IsEthernet = true;
                this.debugButton.Visible = false;
                this.isBusy = false;
                try
                {
                    int num;
                    string str = this.ethernet_send(StringTable.qb(-414996142), out num);
                    // Marked open once the first send returns, before the second query; the catch
                    // clears it again and closes the socket.
                    this.Port_ethernet_isopen = true;
                    str = this.ethernet_send(StringTable.qb(-414996131), out num);
                    if ((str == string.Empty) || str.StartsWith(StringTable.qb(-414996836)))
                    {
                        throw new InvalidOperationException();
                    }
                    this.Text = str;
                    this.deviceIdentity = str;
                }
                catch
                {
                    this.Port_ethernet_isopen = false;
                    this.ethernet_close();
                    MessageBox.Show(StringTable.qb(-414999730));
                    this.deviceIdentity = StringTable.qb(-414995298);
                }
                // lecture_params is called only on this successful-open path, so after a failed
                // open the log interval keeps its default of 1000 and debugLogging stays false,
                // and no debug log is created.
                this.lecture_params();
            }
            else
            {
                // ethernet_open failed, so no query is sent; the window keeps the placeholder
                // identity.
                this.Port_ethernet_isopen = false;
                MessageBox.Show(StringTable.qb(-414999730));
                this.deviceIdentity = StringTable.qb(-414995298);
            }
            if (this.debugLogging)
            {
                this.date_debut_debug = DateTime.Now;
                string str2 = DateTime.Now.Month + StringTable.qb(-414994992) + DateTime.Now.Day + StringTable.qb(-414994992) + DateTime.Now.Hour + StringTable.qb(-414995000) + DateTime.Now.Minute;
                this.debugLogWriter = new StreamWriter(this.exportTarget + StringTable.qb(-414999903) + str2 + StringTable.qb(-415004923));
            }
        }

        /// <summary>
        /// RS-232 constructor: it opens a SerialLink on the named port, sends three lines and reads
        /// a trimmed reply after each, and uses the replies to set type, identity and title.
        /// </summary>
        public LNCCInterface(string Port_RS232)
        {
            this.InitializeComponent();
            this.PortRS232 = Port_RS232;
            this.debugButton.Visible = false;
            this.isBusy = false;
            this.IsUSB = false;
            // 0x1c200 is a rate of 115200.
            this.serialLink = new SerialLink(StringTable.qb(-414995310) + this.PortRS232, 0x1c200, SerialLink.Parity.ModeBin, SerialLink.StopBits.None);
            try
            {
                // The 800 ms timeout is set before Open, so every ReadLine below gives up after
                // that long and the catch handles it.
                this.serialLink.SetTimeout(800);
                this.serialLink.Open();
                // Set right after Open succeeds, so a failure in a later query is caught and
                // resets it to false.
                this.Port_serie_isopen = true;
                // 0x19 is a 25 ms pause between opening the port and the first write.
                Thread.Sleep(0x19);
                this.serialLink.WriteLine(StringTable.qb(-414996339));
                // This first reply is overwritten by the next read.
                string str = this.serialLink.ReadLine().Trim();
                this.serialLink.WriteLine(StringTable.qb(-414996142));
                str = this.serialLink.ReadLine().Trim();
                // When the reply contains the marker, the title becomes the port name with a
                // suffix, and type and identity are not changed.
                if (!str.Contains(StringTable.qb(-415001516)))
                {
                    // After a table substring is removed, the reply is split on '-' and the first
                    // piece is kept: a reply of AB-12 gives AB, and a reply with no dash is kept
                    // whole.
                    this.type = str.Replace(StringTable.qb(-415000991), string.Empty).Split(new char[] { '-' })[0];
                    this.serialLink.WriteLine(StringTable.qb(-414996131));
                    this.deviceIdentity = this.serialLink.ReadLine().Trim();
                    this.Text = this.deviceIdentity;
                }
                else
                {
                    this.Text = Port_RS232 + StringTable.qb(-414996778);
                }
            }
            catch
            {
                // Any failure after the link is created, including a read timeout, shows a
                // message, disposes the link and clears the open flag.
                MessageBox.Show(StringTable.qb(-414995321));
                this.serialLink.Dispose();
                this.Port_serie_isopen = false;
                this.deviceIdentity = StringTable.qb(-414995298);
            }
            // Runs on both success and failure, as in the USB constructor.
            this.lecture_params();
            if (this.debugLogging)
            {
                this.date_debut_debug = DateTime.Now;
                string str2 = DateTime.Now.Month + StringTable.qb(-414994992) + DateTime.Now.Day + StringTable.qb(-414994992) + DateTime.Now.Hour + StringTable.qb(-414995000) + DateTime.Now.Minute;
                this.debugLogWriter = new StreamWriter(this.exportTarget + StringTable.qb(-414999903) + str2 + StringTable.qb(-415004923));
            }
        }

        public bool Port_serie_isopen;

        public bool closing = false;
        private int deviceId;
        public bool Port_ethernet_isopen;
        private bool isStable;
        private int minTemperature;
        private int maxTemperature;
        private bool hasShutter1;
        private bool hasShutter2;
        private bool hasShutter3;
        private bool hasShutter4;
        private int analogChannelMask;
        public bool aom1_direct_mode;
        public bool aom2_direct_mode;
        public IPAddress adresse_ip;
        public int socket_port;
        private Socket ethernetSocket;
        private int connectionMode;
        private bool debugLogging;

        /// <summary>
        /// Produces a string of the same length. Each character is XORed with the key character at
        /// (index + hash) modulo the key length, and bit 0x80 is then set. With a key of length 5
        /// and hash 2, index 4 uses key position 1. A negative hash can give a negative key index
        /// and make the lookup throw.
        /// </summary>
        private string EncodeText(string str, int hash)
        {
            char[] chPtr1 = str.ToCharArray();
            char[] chPtr2 = this.xorKey.ToCharArray();
            char[] chArray2 = new char[chPtr1.Length];
            for (int index = 0; index < chPtr1.Length; index++)
            {
                // ^ binds tighter than |, so the high bit is set after the XOR.
                chArray2[index] = (char)(chPtr1[index] ^ chPtr2[(index + hash) % this.xorKey.Length] | 0x80);
            }
            string str2 = new string(chArray2);
            return str2;
        }

        /// <summary>
        /// Reverses EncodeText for the same key and hash. It XORs with the same key position and
        /// keeps only the low 7 bits, so a 7-bit input and key round-trip exactly, while characters
        /// above 0x7F lose their upper bits.
        /// </summary>
        private string DecodeText(string str, int hash)
        {
            char[] chPtr1 = str.ToCharArray();
            char[] chPtr2 = this.xorKey.ToCharArray();
            char[] chPtr3 = new char[chPtr1.Length];
            for (int index = 0; index < chPtr1.Length; index++)
            {
                chPtr3[index] = (char)((chPtr1[index] ^ chPtr2[(index + hash) % this.xorKey.Length]) & 0x7f);
            }
            string str2 = new string(chPtr3);
            return str2;
        }

        /// <summary>
        /// Copies user settings into the log interval, both timers, the log directory, the four
        /// output labels of the two MDUAL groups, and the off and on captions of the six FM and
        /// four GA switches. Then it may run the auto script.
        /// </summary>
        public void lecture_params()
        {
            this.log_interval = BelsaTia.Properties.Settings.Default.log_intervalle;
            // Both timers get the same interval; a setting of zero or less makes these assignments
            // throw.
            this.refreshTimer.Interval = this.log_interval;
            this.logTimer.Interval = this.log_interval;
            this.exportTarget = BelsaTia.Properties.Settings.Default.log_directory;
            this.mdual1Out1Label.Text = BelsaTia.Properties.Settings.Default.MDUAL1_out1;
            this.mdual1Out2Label.Text = BelsaTia.Properties.Settings.Default.MDUAL1_out2;
            this.mdual2Out1Label.Text = BelsaTia.Properties.Settings.Default.MDUAL2_out1;
            this.mdual2Out2Label.Text = BelsaTia.Properties.Settings.Default.MDUAL2_out2;
            // For every FM and GA switch, the out1 setting is the Off caption and the out2 setting
            // is the On caption.
            this.fm1Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM1_out1;
            this.fm1Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM1_out2;
            this.fm2Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM2_out1;
            this.fm2Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM2_out2;
            this.fm3Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM3_out1;
            this.fm3Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM3_out2;
            this.fm4Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM4_out1;
            this.fm4Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM4_out2;
            this.fm5Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM5_out1;
            this.fm5Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM5_out2;
            this.fm6Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM6_out1;
            this.fm6Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM6_out2;
            this.ga1Switch.OffText = BelsaTia.Properties.Settings.Default.FSTM1_out1;
            this.ga1Switch.OnText = BelsaTia.Properties.Settings.Default.FSTM1_out2;
            this.ga2Switch.OffText = BelsaTia.Properties.Settings.Default.FSTM2_out1;
            this.ga2Switch.OnText = BelsaTia.Properties.Settings.Default.FSTM2_out2;
            this.ga3Switch.OffText = BelsaTia.Properties.Settings.Default.FSTM3_out1;
            this.ga3Switch.OnText = BelsaTia.Properties.Settings.Default.FSTM3_out2;
            this.ga4Switch.OffText = BelsaTia.Properties.Settings.Default.FSTM4_out1;
            this.ga4Switch.OnText = BelsaTia.Properties.Settings.Default.FSTM4_out2;
            this.debugLogging = BelsaTia.Properties.Settings.Default.debug;
            // The script runs only when script_auto is set, the unlock setting equals the expected
            // table value, and the file exists in exportTarget. exportTarget was assigned a few
            // lines above, so this order is required.
            if (BelsaTia.Properties.Settings.Default.script_auto && (BelsaTia.Properties.Settings.Default.unlock == StringTable.qb(-415003733)) && System.IO.File.Exists(this.exportTarget + StringTable.qb(-414999687)))
            {
                this.ExportData(this.exportTarget + StringTable.qb(-414999687));
            }
        }

        /// <summary>
        /// Sends a table command with the unlock setting appended; interface_interne becomes true
        /// only if the reply equals the expected table value. The poll and log timers are started
        /// whatever the reply is.
        /// </summary>
        public void demarrage_timers()
        {
            if (this.Send(StringTable.qb(-414995208) + BelsaTia.Properties.Settings.Default.unlock) == StringTable.qb(-415002276))
            {
                this.interface_interne = true;
            }
            this.pollTimer.Enabled = true;
            this.logTimer.Enabled = true;
        }

        /// <summary>
        /// Lays out the option rows of the panel. It counts the selected options, chooses the panel
        /// height, spaces the rows evenly, and places and shows the switch, label and set button of
        /// each selected row. The visible argument applies only to selected items; unselected ones
        /// are always hidden.
        /// </summary>
        private void ArrangeControls(bool visible)
        {
            int optionCount = 0;
            int groupHeight = 90;
            int analogExtra = 20;
            // Counts the flags set among bit positions 0 up to the number of options names. Bits
            // 14 to 17 are cleared by the four negative masks, so flags at those positions never
            // count toward optionCount.
            for (int i = 0; i < System.Enum.GetNames(typeof(LNCCInterface.options)).Length; i++)
            {
                if ((((int)this.activeOptions & -16385 & -65537 & -32769 & -131073 & 1 << i) > 0))
                {
                    optionCount++;
                }
            }
            // These two groups are hidden every time, whatever the options.
            this.modeGroup2.Visible = false;
            this.fmGroup.Visible = false;
            int labelX = 8;
            int switchX = 90;
            int buttonX = 72;
            int switchWidth = 70;
            int switchHeight = 18;
            int mdbGroupX = 170;
            int mdbGroupY = 122;
            // With MDA_analog set, the MDA group grows from 90 to 110, its labels and check box
            // move to make room, and the group holding the MDB controls moves down by 20 to y 142.
            if ((this.activeOptions & LNCCInterface.options.MDA_analog) == LNCCInterface.options.MDA_analog)
            {
                this.mdaGroup.Height = groupHeight + analogExtra;
                this.mdual1Out1Label.Location = new System.Drawing.Point(3, 70);
                this.mdual1Out2Label.Location = new System.Drawing.Point(66, 70);
                this.mdaCheckBox.Location = new System.Drawing.Point(6, 88);
                this.ethernetGroup.Location = new System.Drawing.Point(mdbGroupX, mdbGroupY + analogExtra);
            }
            if ((this.activeOptions & LNCCInterface.options.MDB_analog) == LNCCInterface.options.MDB_analog)
            {
                this.ethernetGroup.Height = groupHeight + analogExtra;
                this.mdual2Out1Label.Location = new System.Drawing.Point(3, 70);
                this.mdual2Out2Label.Location = new System.Drawing.Point(66, 70);
                this.mdbCheckBox.Location = new System.Drawing.Point(6, 88);
            }
            // The tall panel (243) is used when MDB is set or more than five options are counted,
            // with 20 added for each analog flag. Otherwise the height is 183 with nothing added.
            if (((this.activeOptions & LNCCInterface.options.MDB) == LNCCInterface.options.MDB) || (optionCount > 5))
            {
                this.panelHeight = 0xf3;
                if ((this.activeOptions & LNCCInterface.options.MDA_analog) == LNCCInterface.options.MDA_analog)
                {
                    this.panelHeight += analogExtra;
                }
                if ((this.activeOptions & LNCCInterface.options.MDB_analog) == LNCCInterface.options.MDB_analog)
                {
                    this.panelHeight += analogExtra;
                }
            }
            else
            {
                this.panelHeight = 0xb7;
            }
            // Integer spacing: with height 183 and 4 options, (183 - 20) / 5 + 4 = 36, so labels
            // start at 39, buttons at 37, and the step is 31, giving rows at 36, 67, 98 and 129.
            int switchY = (this.panelHeight - 20) / (optionCount + 1) + 4;
            int labelY = switchY + 3;
            int buttonY = switchY + 1;
            int step = switchY - 5;

            // The four arrays are parallel and indexed by row, in the fixed order of four
            // shutters, six FM and four GA. Shutter rows have null buttons.
            LNCCInterface.options[] rowOptions = new LNCCInterface.options[]
            {
                LNCCInterface.options.shutter1, LNCCInterface.options.shutter2, LNCCInterface.options.shutter3, LNCCInterface.options.shutter4,
                LNCCInterface.options.FM1, LNCCInterface.options.FM2, LNCCInterface.options.FM3, LNCCInterface.options.FM4, LNCCInterface.options.FM5, LNCCInterface.options.FM6,
                LNCCInterface.options.GA1, LNCCInterface.options.GA2, LNCCInterface.options.GA3, LNCCInterface.options.GA4
            };
            System.Windows.Forms.Control[] rowSwitches = new System.Windows.Forms.Control[]
            {
                this.shutter1Switch, this.shutter2Switch, this.shutter3Switch, this.shutter4Switch,
                this.fm1Switch, this.fm2Switch, this.fm3Switch, this.fm4Switch, this.fm5Switch, this.fm6Switch,
                this.ga1Switch, this.ga2Switch, this.ga3Switch, this.ga4Switch
            };
            Label[] rowLabels = new Label[]
            {
                this.shutter1Label, this.shutter2Label, this.shutter3Label, this.shutter4Label,
                this.fm1Label, this.fm2Label, this.fm3Label, this.fm4Label, this.fm5Label, this.fm6Label,
                this.ga1Label, this.ga2Label, this.ga3Label, this.ga4Label
            };
            Button[] rowButtons = new Button[]
            {
                null, null, null, null,
                this.fm1SetButton, this.fm2SetButton, this.fm3SetButton, this.fm4SetButton, this.fm5SetButton, this.fm6SetButton,
                this.ga1SetButton, this.ga2SetButton, this.ga3SetButton, this.ga4SetButton
            };

            for (int row = 0; row < rowOptions.Length; row++)
            {
                // Selected rows are stacked in array order, and the positions advance only for
                // selected rows, so no gaps are left for missing options.
                if ((this.activeOptions & rowOptions[row]) == rowOptions[row])
                {
                    rowSwitches[row].Location = new Point(switchX, switchY);
                    rowLabels[row].Location = new Point(labelX, labelY);
                    if (rowButtons[row] != null)
                    {
                        rowButtons[row].Location = new Point(buttonX, buttonY);
                    }
                    switchY += step;
                    labelY += step;
                    buttonY += step;
                    // Every selected switch gets the same 70 by 18 size.
                    rowSwitches[row].Size = new Size(switchWidth, switchHeight);
                    rowSwitches[row].Visible = visible;
                    rowLabels[row].Visible = visible;
                    if (rowButtons[row] != null)
                    {
                        rowButtons[row].Visible = visible;
                    }
                }
                else
                {
                    rowSwitches[row].Visible = false;
                    rowLabels[row].Visible = false;
                    if (rowButtons[row] != null)
                    {
                        rowButtons[row].Visible = false;
                    }
                }
            }

            // The MDA group follows the visible argument only when the MDA flag is set.
            if ((this.activeOptions & LNCCInterface.options.MDA) == LNCCInterface.options.MDA)
            {
                this.mdaGroup.Visible = visible;
            }
            else
            {
                this.mdaGroup.Visible = false;
            }
            // ethernetGroup holds the MDB controls and is shown by the MDB flag.
            if ((this.activeOptions & LNCCInterface.options.MDB) == LNCCInterface.options.MDB)
            {
                this.ethernetGroup.Visible = visible;
            }
            else
            {
                this.ethernetGroup.Visible = false;
            }
        }
    }
}
