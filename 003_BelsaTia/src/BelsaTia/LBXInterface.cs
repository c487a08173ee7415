namespace BelsaTia
{
	using MelvoRia;
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Threading;
	using System.Windows.Forms;

	public partial class LBXInterface : Form
	{
		/// <summary>
		/// Mode_CDRH1 is chosen when the "?CDRH" reply starts with "1" (USB, LNCC and serial) and
		/// is always used for Ethernet. It relabels the power feedback in ConfigureDisplay and sets
		/// the current trackbar range in maj_interface.
		/// </summary>
		private enum PowerMode { Mode_CW, Mode_CDRH1 }

		/// <summary>
		/// Fixed by whichever constructor ran; SendCommand, pollTimer_Tick, IsConnected and
		/// FormClosing branch on it.
		/// </summary>
		private enum ConnectionKind { USB, LNCC, ETHERNET, RS232 }

		/// <summary>
		/// Idle means no sweep is in progress. Status and Extra serve USB, LNCC and Ethernet, where
		/// each tick sends one command and gets its reply at once. SerialStatus and SerialExtra
		/// serve RS232, where a command is written on one tick and its reply is read on the next.
		/// </summary>
		private enum PollState { Idle = 0, Status, Extra, SerialStatus, SerialExtra }

		/// <summary>
		/// Built from the "?GLM" reply in ConfigureDisplay. Flg_SPB and Flg_SPB1 are never set
		/// together because of the else-if there, while Flg_ANALOG can be added to either.
		/// </summary>
		[Flags]
		private enum AlarmFlags { Flg_SPB = 1, Flg_SPB1 = 2, Flg_ANALOG = 4 }

		// Fields
		public MelvoRia.LaserBoxx Boxx;
		/// <summary>
		/// Set only by the LNCC constructor; when it is non-null, ConfigureDisplay prefixes the
		/// title with entete_lncc.
		/// </summary>
		public LNCCInterface parent_lncc;
		public bool IsUSB;
		private string ipAddress;
		/// <summary>
		/// Empty until lecture_params runs. StartLogging and StartDebugScript refuse to open files
		/// while it is empty.
		/// </summary>
		private string logDirectory = string.Empty;
		private ConnectionKind connectionKind;
		private bool expertMode = false;
		private bool isLogging;
		private bool isScriptRunning;
		/// <summary>
		/// While true, WriteLogLine writes each sample encoded; only StartCommandRecording sets it.
		/// </summary>
		private bool isRecordingCommands;
		/// <summary>
		/// Key offset handed to EncodeLine: 0 for the header, then one more for each data line, so
		/// a line's position matches the key LoadCommandFile uses to decode it.
		/// </summary>
		private int encodedLineIndex = 0;
		private string serialNumber;
		/// <summary>
		/// Taken from the third '-'-separated field of the "?P" reply, with 100 as the fallback; it
		/// becomes the SP bar maximum when Flg_SPB is set.
		/// </summary>
		private int maxAnalogPower = 100;
		private PowerMode powerMode = PowerMode.Mode_CW;
		private StreamWriter logWriter;
		public DateTime date_debut;
		public DateTime date_debut_debug;
		private StreamWriter debugWriter;
		public DateTime date_debut_maj;
		/// <summary>
		/// Rises on "?ERR" serial replies and on exceptions, and is reset by a good serial reply.
		/// SendCommand and pollTimer_Tick close the form once it exceeds 2. A failed serial write
		/// adds 3 and a closed port sets it to 5, so a single check is enough to close.
		/// </summary>
		private int errorCount;
		/// <summary>
		/// Characters cycled by EncodeLine and DecodeLine; any change makes files recorded earlier
		/// undecodable by LoadCommandFile.
		/// </summary>
		private string encodingKey = "țîĕÉÈËĥŎŎŕĚŦŕėŁÔŖŴŧŵîīīņĐĨńĕĪğĠĦł§ŌśĆŦŤÃṲÃ¿Ã¾Ã¥Ã τÏĎÏĆÏĀÐ³ÏąÏģÐŢĤÑĨÑģÑŦÒĭÑąÑºŀŅĂṕŇûŎśŋśŕśŏşūŒůŔĶËĎĶÎĶĢË̔ķÌỆËê·¿·¾ßţÞęÞÞÞ·ÞåÞrÞæÞĪÞûÞ·ÞÐÝ¥ÝýÜðÜóÜòÛ²ÛÔ¿ÛëÛª»Û ź";
		/// <summary>
		/// The eight commands of a status sweep; statusReplies has the same length, and
		/// UpdateStatusDisplay reads it by index 0 to 7.
		/// </summary>
		private string[] statusCommands;
		private string[] statusReplies;
		/// <summary>
		/// Script lines after comment and blank lines are removed; index 0 is the header, so steps
		/// start at 1.
		/// </summary>
		private string[] scriptLines;
		private int scriptIndex;
		private int scriptDuration;
		/// <summary>
		/// -1 means no Repeat line is being counted down.
		/// </summary>
		private int repeatCounter;
		private PollState pollState;
		/// <summary>
		/// Set by the status timer and Shown, and cleared when a status sweep finishes; an idle
		/// poll tick serves it before any extra request.
		/// </summary>
		private bool statusRequested;
		private bool extraRequested;
		/// <summary>
		/// Shared by the poll state machine and by SendCommand's serial branch, which can advance
		/// it in the middle of a sweep.
		/// </summary>
		private int pollIndex;
		private SerialLink serialLink;
		/// <summary>
		/// True once the serial constructor's setup succeeds and false after a failure or disposal;
		/// for RS232, IsConnected returns it.
		/// </summary>
		public bool Port_serie_isopen;
		private AlarmFlags alarmFlags = 0;
		private bool debugEnabled;
		private bool isDragging;
		private int dragX;
		private int dragY;
		private bool laxEnabled;
		private bool lsEnabled;
		private bool elckEnabled;
		private bool anaEnabled;
		private IContainer components = null;
		/// <summary>
		/// en-US format, so the step buttons read and write "." as the decimal separator whatever
		/// the machine culture.
		/// </summary>
		private NumberFormatInfo numberFormat;
		/// <summary>
		/// Set from the model text by GetWavelengthColor and used for the title, the buttons and
		/// the painted border.
		/// </summary>
		private Color laserColor;
		private PrivateFontCollection privateFonts;
		public string entete_lncc;
		/// <summary>
		/// Starts true. The title can be dragged only while it is false; btnPin toggles it, and
		/// FormClosing clears it before the parent restacks its children.
		/// </summary>
		public bool epingle;
		public string PortRS232;
		public int baudrate;
		/// <summary>
		/// Interval in milliseconds from the settings, applied to both log timers and restored
		/// after a script or a recording.
		/// </summary>
		public int log_interval = 1000;
		/// <summary>
		/// Commands polled for logging, one log column each. They come from lbx_parameters, a
		/// script header or the fixed recording list. tab_reponses_extra has 30 fixed slots, so
		/// this list must not grow longer than 30 or the poll will index past the end.
		/// </summary>
		public string[] tab_commandes_extra;
		public string[] tab_reponses_extra;
		/// <summary>
		/// "VI" only when the "?P" prefix is exactly "VI", otherwise "CW".
		/// </summary>
		public string type_laser;

		private TextBox txtConsoleCommand;
		private Button btnSend;
		private TextBox txtConsoleResponse;
		private System.Windows.Forms.Timer statusTimer;
		private Label lblPowerReading;
		private TrackBar tbPowerSetpoint;
		private Label lblCurrentFeedback;
		private GroupBox gbCdrhMode;
		private RadioButton rbCdrhOn;
		private RadioButton rbCdrhOff;
		private Label lblCurrentReading;
		private GroupBox gbLeds;
		private RadioButton rbLedBlinking;
		private RadioButton rbLedFixed;
		private GroupBox gbEmMode;
		private RadioButton rbEmBlinking;
		private RadioButton rbEmFixed;
		private TrackBar tbCurrentSetpoint;
		private Label lblPowerFeedback;
		private Label lblDiodeTemperature;
		private GroupBox gbConsole;
		private Label lblConsoleCommand;
		private Label lblConsoleResponse;
		private GroupBox gbSpControl;
		private GroupBox gbCwControl;
		private Button btnPlot;
		private System.Windows.Forms.Timer logTimer;
		private Button btnConsoleLoad;
		private TextBox txtPowerSetpoint;
		private TextBox txtCurrentSetpoint;
		private VerticalProgressBar.VerticalProgressBar pbSpFeedback;
		private VerticalProgressBar.VerticalProgressBar pbCwFeedback;
		private GroupBox gbTemperature;
		private VerticalProgressBar.VerticalProgressBar pbBaseTemperature;
		private VerticalProgressBar.VerticalProgressBar pbDiodeTemperature;
		private Label lblBaseTemperatureCaption;
		private Label lblDiodeCaption;
		private Label lblTemperatureStep;
		private Label lblTemperatureDiff;
		private Label lblBaseTemperature;
		private GroupBox gbLaserControl;
		private Button btnLaserOff;
		private Button btnLaserOn;
		private Button btnShowConsole;
		private Button btnRearm;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel lblStatus;
		private ToolStripStatusLabel lblCurrentStatus;
		private ToolStripStatusLabel lblPowerStatus;
		private ToolStripStatusLabel lblVpsControl;
		private ToolStripStatusLabel lblVps;
		private ToolStripStatusLabel lblExtraModule;
		private ToolStripStatusLabel lblCwValue;
		private ToolStripStatusLabel lblSpModeOverride;
		private ToolStripStatusLabel lblPats;
		private Panel panelRotation;
		private System.Timers.Timer acquisitionTimer;
		private SaveFileDialog saveFileDialog;
		private OpenFileDialog openFileDialog;
		private Label lblPatsFlag;
		private Button btnCwStepDown;
		private Button btnCwStepUp;
		private TextBox txtCwStep;
		private TextBox txtTemperatureStep;
		private Button btnTemperatureStepDown;
		private Button btnTemperatureStepUp;
		private TextBox txtEthernetSetting;
		private System.IO.Ports.SerialPort serialPort;
		private System.Windows.Forms.Timer pollTimer;
		private Button btnHideShow;
		private Label lblTitle;
		private Button btnExit;
		private Button btnPin;
		private Label lblVersion;
		private Label lblAnalog;
		private Button btnSpbMode;
		private JCS.ToggleSwitch tsLaserEnable;

		// Methods
		public LBXInterface(MelvoRia.LaserBoxx boxx)
		{
			// USB constructor. It opens its own LaserBoxx built from the one passed in, reads
			// identity and modes, loads settings, then styles the window at full height. The field
			// setup at the top is repeated in every constructor.
			epingle = true;
			entete_lncc = string.Empty;
			numberFormat = new CultureInfo("en-US", false).NumberFormat;
			statusCommands = new string[] { "Device_Type", "Serial_Number", "Device_Status", "Emi_Status", "Current_Power", "Current_Head", "Temperature", "Current_Actual" };
			statusReplies = new string[8];
			tab_commandes_extra = new string[30];
			tab_reponses_extra = new string[30];
			PortRS232 = string.Empty;
			laserColor = Color.Aquamarine;
			privateFonts = new PrivateFontCollection();
			type_laser = "CW";
			// Must run before any SendCommand, because its failure path calls Close and the later
			// steps set controls.
			this.InitializeComponent();
			// The copy is opened here and closed in FormClosing.
			this.Boxx = new MelvoRia.LaserBoxx(boxx);
			this.Boxx.Open();
			// Set before the first SendCommand, which dispatches on it.
			this.IsUSB = true;
			this.connectionKind = ConnectionKind.USB;
			this.SendCommand("?SV");
			// The "?HID" reply must contain a comma; element [1] is used as the model text, and a
			// reply without a comma throws out of the constructor.
			string str = this.SendCommand("?HID").Split(new char[] { ',' })[1];
			try
			{
				string str2 = this.SendCommand("?P");
				// The "?P" reply is split on '-': [0] is the type prefix and [2] the maximum
				// analog power. Example: "VI-x-150" gives 150 and "VI". Fewer than three fields or
				// a non-number lands in the catch, which restores 100 and "CW".
				this.maxAnalogPower = Convert.ToInt32(str2.Split(new char[] { '-' })[2]);
				string str3 = str2.Split(new char[] { '-' })[0];
				// True for every prefix except "VI".
				if ((str3 == "CW") || (str3 != "VI"))
				{
					this.type_laser = "CW";
				}
				else
				{
					this.type_laser = "VI";
				}
			}
			catch
			{
				this.maxAnalogPower = 100;
				this.type_laser = "CW";
			}
			// The USB title takes the serial from Boxx.Serial, not from the "?HID" reply.
			this.Text = str + " Serial #" + this.Boxx.Serial;
			this.serialNumber = this.Boxx.Serial;
			if (this.SendCommand("?CDRH").StartsWith("1"))
			{
				this.powerMode = PowerMode.Mode_CDRH1;
			}
			else
			{
				this.powerMode = PowerMode.Mode_CW;
			}
			// Settings are loaded before ConfigureDisplay so timer intervals and console
			// visibility are in place before the window is shown.
			this.lecture_params();
			// 0x145 is 325 px, the full layout height.
			this.ConfigureDisplay(this.powerMode, str, this.serialNumber, 0x145);
		}

		public LBXInterface(LNCCInterface parent, string entete)
		{
			// LNCC constructor. Every command is sent through the parent with entete_lncc as a
			// prefix, the laser-enable state is read with a direct query to the parent, and the
			// window opens collapsed at 48 px.
			this.epingle = true;
			this.entete_lncc = string.Empty;
			this.numberFormat = new CultureInfo("en-US", false).NumberFormat;
			this.statusCommands = new string[] { "Device_Type", "Serial_Number", "Device_Status", "Emi_Status", "Current_Power", "Current_Head", "Temperature", "Current_Actual" };
			this.statusReplies = new string[8];
			this.tab_commandes_extra = new string[30];
			this.tab_reponses_extra = new string[30];
			this.PortRS232 = string.Empty;
			this.laserColor = Color.Aquamarine;
			this.privateFonts = new PrivateFontCollection();
			this.type_laser = "CW";
			this.InitializeComponent();
			this.IsUSB = false;
			this.connectionKind = ConnectionKind.LNCC;
			this.entete_lncc = entete;
			this.parent_lncc = parent;
			this.SendCommand("?SV");
			// Falls back to "Boxx" and "SN" when the reply has no comma. Example: "12345,532"
			// gives model "532" and serial "12345".
			string str = this.SendCommand("?HID");
			string str2 = "Boxx";
			string str3 = "SN";
			if (str.Contains(","))
			{
				str2 = str.Split(new char[] { ',' })[1];
				str3 = str.Split(new char[] { ',' })[0];
			}
			if (this.SendCommand("?CDRH").StartsWith("1"))
			{
				this.powerMode = PowerMode.Mode_CDRH1;
			}
			else
			{
				this.powerMode = PowerMode.Mode_CW;
			}
			// The query uses the part of the header after its first 'L', trailing spaces removed
			// and "\r" put in front. Example: header "L2 " gives "\r2". A header without an 'L'
			// throws here.
			string str4 = "\r" + this.entete_lncc.Split(new char[] { 'L' })[1].TrimEnd(new char[0]);
			string str5 = this.parent_lncc.Send(str4);
			// "?L0" shows the off state and "?L1" the on state. Any other reply leaves both
			// buttons in the control color, and equal colors keep the toggle switch hidden later.
			if (str5 == "?L0")
			{
				this.btnLaserOn.BackColor = SystemColors.Control;
				this.btnLaserOff.BackColor = Color.OrangeRed;
				this.tsLaserEnable.Checked = false;
			}
			else if (str5 == "?L1")
			{
				this.btnLaserOn.BackColor = Color.LightGreen;
				this.btnLaserOff.BackColor = SystemColors.Control;
				this.tsLaserEnable.Checked = true;
			}
			try
			{
				string str6 = this.SendCommand("?P");
				this.maxAnalogPower = Convert.ToInt32(str6.Split(new char[] { '-' })[2]);
				string str7 = str6.Split(new char[] { '-' })[0];
				if ((str7 == "CW") || (str7 != "VI"))
				{
					this.type_laser = "CW";
				}
				else
				{
					this.type_laser = "VI";
				}
			}
			catch
			{
				this.maxAnalogPower = 100;
				this.type_laser = "CW";
			}
			// The VPS label is hidden for LNCC connections only.
			this.lblVpsControl.Visible = false;
			this.lecture_params();
			// 0x30 is 48 px, which selects the collapsed layout in ConfigureDisplay.
			this.ConfigureDisplay(this.powerMode, str2, str3, 0x30);
			// Must follow lecture_params, which sets debugEnabled. The debug file goes to
			// logDirectory, named from the header and a month-day-hour-minute stamp.
			if (this.debugEnabled)
			{
				this.date_debut_debug = DateTime.Now;
				string path = string.Concat(new object[] { DateTime.Now.Month, "-", DateTime.Now.Day, "-", DateTime.Now.Hour, "h", DateTime.Now.Minute });
				this.debugWriter = new StreamWriter((this.logDirectory + @"\Debug_LNCC_" + entete) + "-" + path + ".txt");
			}
		}

		public LBXInterface(string adr_ip)
		{
			// Ethernet constructor: every command becomes an HTTP request to adr_ip.
			this.epingle = true;
			this.entete_lncc = string.Empty;
			this.numberFormat = new CultureInfo("en-US", false).NumberFormat;
			this.statusCommands = new string[] { "Device_Type", "Serial_Number", "Device_Status", "Emi_Status", "Current_Power", "Current_Head", "Temperature", "Current_Actual" };
			this.statusReplies = new string[8];
			this.tab_commandes_extra = new string[30];
			this.tab_reponses_extra = new string[30];
			this.PortRS232 = string.Empty;
			this.laserColor = Color.Aquamarine;
			this.privateFonts = new PrivateFontCollection();
			this.type_laser = "CW";
			this.InitializeComponent();
			this.IsUSB = false;
			this.connectionKind = ConnectionKind.ETHERNET;
			this.ipAddress = adr_ip;
			this.SendCommand("?SV");
			string str = this.SendCommand("?HID");
			string str2 = "Boxx";
			string str3 = "SN";
			// Same comma parsing as the LNCC constructor, with the same "Boxx"/"SN" defaults.
			if (str.Contains(","))
			{
				str2 = str.Split(new char[] { ',' })[1];
				str3 = str.Split(new char[] { ',' })[0];
			}
			this.Text = str2 + " Serial #" + str3;
			this.serialNumber = str3;
			try
			{
				string str4 = this.SendCommand("?P");
				this.maxAnalogPower = Convert.ToInt32(str4.Split(new char[] { '-' })[2]);
				string str5 = str4.Split(new char[] { '-' })[0];
				if ((str5 == "CW") || (str5 != "VI"))
				{
					this.type_laser = "CW";
				}
				else
				{
					this.type_laser = "VI";
				}
			}
			catch
			{
				this.maxAnalogPower = 100;
				this.type_laser = "CW";
			}
			// The Ethernet path never sends "?CDRH"; it always assumes Mode_CDRH1.
			this.powerMode = PowerMode.Mode_CDRH1;
			this.lecture_params();
			this.ConfigureDisplay(this.powerMode, str2, str3, 0x145);
		}

		public LBXInterface(string Port_RS232, int vitesse_com)
		{
			// Serial constructor. It talks to SerialLink directly because the poll machine is not
			// running yet. If anything fails, a message is shown, the link is disposed and the
			// port is marked closed; after that SendCommand returns "?ERR" and sets errorCount to
			// 5.
			this.epingle = true;
			this.entete_lncc = string.Empty;
			this.numberFormat = new CultureInfo("en-US", false).NumberFormat;
			this.statusCommands = new string[] { "Device_Type", "Serial_Number", "Device_Status", "Emi_Status", "Current_Power", "Current_Head", "Temperature", "Current_Actual" };
			this.statusReplies = new string[8];
			this.tab_commandes_extra = new string[30];
			this.tab_reponses_extra = new string[30];
			this.PortRS232 = string.Empty;
			this.laserColor = Color.Aquamarine;
			this.privateFonts = new PrivateFontCollection();
			this.type_laser = "CW";
			this.InitializeComponent();
			this.PortRS232 = Port_RS232;
			this.baudrate = vitesse_com;
			this.IsUSB = false;
			this.connectionKind = ConnectionKind.RS232;
			// The port name is "COM" followed by the given number, e.g. "3" becomes "COM3"; no
			// parity and one stop bit.
			this.serialLink = new SerialLink("COM" + this.PortRS232, this.baudrate, SerialLink.Parity.None, SerialLink.StopBits.One);
			try
			{
				// 400 ms read timeout, then a 25 ms (0x19) pause before the first write.
				this.serialLink.SetTimeout(400u);
				this.Port_serie_isopen = true;
				Thread.Sleep(0x19);
				this.serialLink.WriteLine("?SV");
				// The "?SV" reply is read and discarded so the next ReadLine pairs with "?HID".
				this.serialLink.ReadLine().Trim();
				this.serialLink.WriteLine("?HID");
				string str = this.serialLink.ReadLine().Trim();
				// Here a reply without a comma throws into the catch instead of using defaults.
				string str2 = str.Split(new char[] { ',' })[1];
				str = str.Split(new char[] { ',' })[0];
				this.serialNumber = str;
				this.serialLink.WriteLine("?CDRH");
				str = this.serialLink.ReadLine();
				// Newlines are removed before testing the first character.
				str = str.Replace("\n", string.Empty).Trim();
				if (str.StartsWith("1"))
				{
					this.powerMode = PowerMode.Mode_CDRH1;
				}
				else
				{
					this.powerMode = PowerMode.Mode_CW;
				}
				// ConfigureDisplay runs only when every query above succeeded, so a failed serial
				// window keeps the designer layout.
				this.ConfigureDisplay(this.powerMode, str2, this.serialNumber, 0x145);
			}
			catch
			{
				MessageBox.Show("Ce port est déjà utilisé ou il est impossible d'entrer en communication avec ce laser...");
				this.serialLink.Dispose();
				this.Port_serie_isopen = false;
			}
			try
			{
				// Goes through SendCommand. If the port failed above, the reply is "?ERR", whose
				// split has no [2], so the catch sets the defaults.
				string str3 = this.SendCommand("?P");
				this.maxAnalogPower = Convert.ToInt32(str3.Split(new char[] { '-' })[2]);
				string str4 = str3.Split(new char[] { '-' })[0];
				if ((str4 == "CW") || (str4 != "VI"))
				{
					this.type_laser = "CW";
				}
				else
				{
					this.type_laser = "VI";
				}
			}
			catch
			{
				this.type_laser = "CW";
				this.maxAnalogPower = 100;
			}
			this.lecture_params();
		}

		/// <summary>
		/// Encodes one line: each character is XORed with the key character at (i + key) modulo the
		/// key length, and bit 0x80 is then set. The key is the line number, so the same text
		/// encodes differently on different lines. Example: with key 3, character 0 uses key
		/// character 3 and character 1 uses key character 4, wrapping at the key length.
		/// </summary>
		private string EncodeLine(string txt, int key)
		{
			char[] source = txt.ToCharArray();
			char[] chArray2 = this.encodingKey.ToCharArray();
			char[] destination = new char[source.Length];
			for (int i = 0; i < source.Length; i++)
			{
				destination[i] = (char)((source[i] ^ chArray2[(i + key) % this.encodingKey.Length]) | '\x0080');
			}
			return new string(destination);
		}

		/// <summary>
		/// Inverse of EncodeLine for 7-bit characters. XOR with the same key character restores the
		/// low seven bits, and the 0x7F mask drops the bit EncodeLine set, so
		/// DecodeLine(EncodeLine(s, k), k) equals s when every character is below 0x80.
		/// </summary>
		private string DecodeLine(string txt, int key)
		{
			char[] source = txt.ToCharArray();
			char[] chArray2 = this.encodingKey.ToCharArray();
			char[] destination = new char[source.Length];
			for (int i = 0; i < source.Length; i++)
			{
				destination[i] = (char)((source[i] ^ chArray2[(i + key) % this.encodingKey.Length]) & '\x007f');
			}
			return new string(destination);
		}

		/// <summary>
		/// Copies user settings into fields and timers; the console group visibility follows the
		/// console setting.
		/// </summary>
		public void lecture_params()
		{
			this.debugEnabled = BelsaTia.Properties.Settings.Default.debug;
			this.log_interval = BelsaTia.Properties.Settings.Default.log_intervalle;
			this.logTimer.Interval = this.log_interval;
			this.acquisitionTimer.Interval = this.log_interval;
			this.gbConsole.Visible = BelsaTia.Properties.Settings.Default.console;
			string lbx_parameters = BelsaTia.Properties.Settings.Default.lbx_parameters;
			// A comma-separated setting such as "?A,?B" gives ["?A","?B"]. An empty setting still
			// gives one empty entry, so the list is never empty after this call.
			this.tab_commandes_extra = lbx_parameters.Split(new char[] { ',' });
			this.logDirectory = BelsaTia.Properties.Settings.Default.log_directory;
		}

		/// <summary>
		/// Called from Shown. It sets expert mode, may start logging, and enables the status,
		/// acquisition and poll timers. Polling begins only here, so the constructors' direct
		/// queries never overlap a sweep.
		/// </summary>
		public void demarrage_timers()
		{
			if (this.gbConsole.Visible)
			{
				this.btnShowConsole.Text = "Hide Console";
			}
			else
			{
				this.btnShowConsole.Text = "Show Console";
			}
			// Expert mode is set only when the reply is exactly "ON"; nothing here clears it
			// again.
			if (this.SendCommand("?EGP" + BelsaTia.Properties.Settings.Default.unlock) == "ON")
			{
				this.expertMode = true;
			}
			if (this.expertMode)
			{
				this.btnConsoleLoad.Visible = true;
				this.txtEthernetSetting.Visible = true;
				this.txtCwStep.Visible = true;
				this.btnCwStepUp.Visible = true;
				this.btnCwStepDown.Visible = true;
				this.txtTemperatureStep.Visible = true;
				this.btnTemperatureStepUp.Visible = true;
				this.btnTemperatureStepDown.Visible = true;
			}
			else
			{
				this.btnConsoleLoad.Visible = false;
				this.txtEthernetSetting.Visible = false;
				this.txtCwStep.Visible = false;
				this.btnCwStepUp.Visible = false;
				this.btnCwStepDown.Visible = false;
				this.txtTemperatureStep.Visible = false;
				this.btnTemperatureStepUp.Visible = false;
				this.btnTemperatureStepDown.Visible = false;
			}
			// The log setting is read through Convert.ToBoolean, and logging is not started while
			// a script is running.
			if (Convert.ToBoolean(BelsaTia.Properties.Settings.Default.log) && !this.isScriptRunning)
			{
				this.StartLogging();
			}
			this.statusTimer.Enabled = true;
			this.acquisitionTimer.Enabled = true;
			this.pollTimer.Enabled = true;
		}

		/// <summary>
		/// Reads the lock flags, titles and colors the window from the model text, applies the
		/// height that selects the collapsed or full layout, and turns the "?GLM" reply into
		/// alarmFlags, which controls the SP mode button.
		/// </summary>
		private void ConfigureDisplay(PowerMode mode_cdrh, string Type_laser, string Serial, int height)
		{
			if (mode_cdrh == PowerMode.Mode_CDRH1)
			{
				this.lblPowerFeedback.Text = "Mode CW";
				this.lblPowerFeedback.Location = new Point(0x2f, 0xf2);
			}
			this.SendCommand("?CDRH");
			// Each flag is true only for an exact "ON" reply, so any error reply leaves it false;
			// maj_interface uses them to enable or disable groups.
			this.laxEnabled = this.SendCommand("?LAX") == "ON";
			this.lsEnabled = this.SendCommand("?LS") == "ON";
			this.elckEnabled = this.SendCommand("?ELCK") == "ON";
			this.anaEnabled = this.SendCommand("?ANA") == "ON";
			this.SendCommand("?EGP" + BelsaTia.Properties.Settings.Default.unlock);
			this.Text = Type_laser + " Serial #" + Serial;
			if (this.parent_lncc != null)
			{
				this.Text = this.entete_lncc + " - " + this.Text;
			}
			this.lblTitle.AutoSize = false;
			this.lblTitle.Height = 0x15;
			this.lblTitle.Width = 0x1df;
			this.lblTitle.Text = this.Text;
			this.serialNumber = Serial;
			// The model text from "?HID" chooses the accent color through GetWavelengthColor.
			this.laserColor = this.GetWavelengthColor(Type_laser);
			this.lblTitle.Font = new Font("Arial Unicode MS", 15f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.lblTitle.ForeColor = Color.White;
			this.btnHideShow.BackColor = this.laserColor;
			this.btnHideShow.ForeColor = Color.White;
			this.btnPin.BackColor = this.laserColor;
			this.btnPin.ForeColor = Color.White;
			this.btnExit.BackColor = this.laserColor;
			this.btnExit.ForeColor = Color.White;
			this.tsLaserEnable.BackColor = this.laserColor;
			this.Height = height;
			// The collapsed layout (48 px) hides the four control groups. The full layout hides
			// the toggle switch, which is shown again only when the window is collapsed.
			if (height == 0x30)
			{
				this.btnHideShow.Text = "Show";
				this.gbTemperature.Visible = false;
				this.gbSpControl.Visible = false;
				this.gbCwControl.Visible = false;
				this.gbLaserControl.Visible = false;
			}
			else
			{
				this.btnHideShow.Text = "Hide";
				this.tsLaserEnable.Visible = false;
			}
			// Flags are cleared before being recomputed from "?GLM".
			this.alarmFlags = 0;
			string txt = this.SendCommand("?GLM");
			try
			{
				int num2;
				// A one-token reply is read as decimal: 0x800 sets Flg_SPB, otherwise 0x1000 sets
				// Flg_SPB1, and 0x4000 sets Flg_ANALOG. A non-number leaves key at 0, so no flags
				// are set.
				if (txt.Split(new char[] { ' ' }).Length < 2)
				{
					int key = 0;
					int.TryParse(txt, out key);
					if ((key & 0x800) > 0)
					{
						this.alarmFlags |= AlarmFlags.Flg_SPB;
					}
					else if ((key & 0x1000) > 0)
					{
						this.alarmFlags |= AlarmFlags.Flg_SPB1;
					}
					if ((key & 0x4000) > 0)
					{
						this.alarmFlags |= AlarmFlags.Flg_ANALOG;
					}
				}
				else
				{
					// A reply with more tokens is read as base 2 from its first token. Example:
					// "1001000 x" gives 72; 72 & 8 is non-zero, so Flg_SPB; 72 & 0x40 is 64, so
					// Flg_ANALOG. A token that is not binary throws and the empty catch leaves the
					// flags as they were.
					txt = txt.Split(new char[] { ' ' })[0];
					num2 = Convert.ToInt32(txt, 2);
					if ((num2 & 8) > 0)
					{
						this.alarmFlags |= AlarmFlags.Flg_SPB;
					}
					else if ((num2 & 0x10) > 0)
					{
						this.alarmFlags |= AlarmFlags.Flg_SPB1;
					}
					if ((num2 & 0x40) > 0)
					{
						this.alarmFlags |= AlarmFlags.Flg_ANALOG;
					}
				}
			}
			catch
			{
			}
			// With an SP flag set, the button text follows "?SP": "ON" and "OFF" pick the text,
			// and any other reply leaves the designer text.
			if (this.alarmFlags != 0)
			{
				if ((this.alarmFlags & AlarmFlags.Flg_SPB) == AlarmFlags.Flg_SPB)
				{
					string str2 = this.SendCommand("?SP");
					if (str2 == "ON")
					{
						this.btnSpbMode.Text = "SP Low Power Mode";
						this.btnSpbMode.BackColor = Color.LightGreen;
					}
					else if (str2 == "OFF")
					{
						this.btnSpbMode.Text = "SP High Power Mode";
						this.btnSpbMode.BackColor = Color.Orange;
					}
					this.btnSpbMode.Visible = true;
					// Flg_SPB hides the plot button, the current readout and the extra-module
					// label; if Flg_ANALOG is also set, the laser control group is hidden too.
					this.btnPlot.Visible = false;
					this.lblCurrentReading.Visible = false;
					this.lblCurrentStatus.Visible = false;
					this.lblExtraModule.Visible = false;
					if ((this.alarmFlags & AlarmFlags.Flg_ANALOG) == AlarmFlags.Flg_ANALOG)
					{
						this.gbLaserControl.Visible = false;
					}
				}
				else if ((this.alarmFlags & AlarmFlags.Flg_SPB1) == AlarmFlags.Flg_SPB1)
				{
					string str3 = this.SendCommand("?SP");
					if (str3 == "ON")
					{
						this.btnSpbMode.Text = "SP Low Power Mode";
						this.btnSpbMode.BackColor = Color.LightGreen;
					}
					else if (str3 == "OFF")
					{
						this.btnSpbMode.Text = "SP High Power Mode";
						this.btnSpbMode.BackColor = Color.Orange;
					}
					this.btnSpbMode.Visible = true;
					// Flg_SPB1 hides only the plot button, unlike Flg_SPB.
					this.btnPlot.Visible = false;
					if ((this.alarmFlags & AlarmFlags.Flg_ANALOG) == AlarmFlags.Flg_ANALOG)
					{
						this.gbLaserControl.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Parses the model text as an integer and returns the color of the first threshold it
		/// falls below: 400, 420, 470, 480, 500, 525, 535, 555, 565, 600, 645 and 661; anything at
		/// or above 661 gets the last color, and non-numeric text gets Gray. Example: "532" is not
		/// below 525 but is below 535, so the result is (0, 143, 79).
		/// </summary>
		private Color GetWavelengthColor(string Type_laser)
		{
			Color color;
			int num = 0;
			if (int.TryParse(Type_laser, out num))
			{
				if (num < 400)
				{
					return Color.FromArgb(0xcd, 0xb6, 0xd5);
				}
				if (num < 420)
				{
					return Color.FromArgb(0x56, 0x93, 0xc9);
				}
				if (num < 470)
				{
					return Color.FromArgb(0, 0x7b, 0xc0);
				}
				if (num < 480)
				{
					return Color.FromArgb(0, 160, 0xd1);
				}
				if (num < 500)
				{
					return Color.FromArgb(0, 0x92, 0xbc);
				}
				if (num < 0x20d)
				{
					return Color.FromArgb(0, 0x92, 0x7b);
				}
				if (num < 0x217)
				{
					return Color.FromArgb(0, 0x8f, 0x4f);
				}
				if (num < 0x22b)
				{
					return Color.FromArgb(0x7d, 0xb9, 0x56);
				}
				if (num < 0x235)
				{
					return Color.FromArgb(0xe8, 0xe2, 0x38);
				}
				if (num < 600)
				{
					return Color.FromArgb(250, 0xbb, 0);
				}
				if (num < 0x285)
				{
					return Color.FromArgb(0xe5, 0x35, 0x17);
				}
				if (num < 0x295)
				{
					return Color.FromArgb(0xbd, 0x2c, 0x16);
				}
				color = Color.FromArgb(0x66, 0x1a, 13);
			}
			else
			{
				color = Color.Gray;
			}
			return color;
		}

		/// <summary>
		/// Sends one command synchronously on the current transport and returns the reply, or
		/// "?ERR" after a failure. It may close the form on an empty reply, a repeated LNCC error
		/// or an errorCount above 2.
		/// </summary>
		private string SendCommand(string txt)
		{
			string str = string.Empty;
			try
			{
				switch (this.connectionKind)
				{
					case ConnectionKind.USB:
						{
							// An empty USB reply is treated as a lost device: the form is closed
							// and an empty string is returned.
							string str2 = this.Boxx.Send(txt);
							if (str2 != string.Empty)
							{
								return str2;
							}
							this.Close();
							return string.Empty;
						}
					case ConnectionKind.LNCC:
						{
							// An empty command is not sent to the parent; "?NA" is returned, with
							// an optional debug line.
							if (txt.Length == 0)
							{
								if (this.debugEnabled)
								{
									TimeSpan span = DateTime.Now.Subtract(this.date_debut_debug);
									str = str + ((span.Days * 24) + span.Hours).ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00") + "\t";
									str = str + " - " + this.entete_lncc + txt;
									this.debugWriter.WriteLine(str);
									this.debugWriter.Flush();
									this.debugWriter.Close();
								}
								return "?NA";
							}
							// The header and the command go to the parent. A reply containing
							// "$Error" is retried once; a second error closes the form but its
							// reply is still returned.
							string str3 = this.parent_lncc.Send(this.entete_lncc + txt);
							if (str3.Contains("$Error"))
							{
								str3 = this.parent_lncc.Send(this.entete_lncc + txt);
								if (str3.Contains("$Error"))
								{
									if (this.debugEnabled)
									{
										try
										{
											TimeSpan span2 = DateTime.Now.Subtract(this.date_debut_debug);
											str = str + ((span2.Days * 24) + span2.Hours).ToString("00") + ":" + span2.Minutes.ToString("00") + ":" + span2.Seconds.ToString("00") + "\t";
											str = str + " - ERREUR - " + this.entete_lncc + txt + " - " + str3;
											this.debugWriter.WriteLine(str);
											this.debugWriter.Flush();
											this.debugWriter.Close();
										}
										catch
										{
										}
									}
									this.Close();
								}
							}
							return str3;
						}
					case ConnectionKind.RS232:
						if (this.Port_serie_isopen)
						{
							// A serial poll command was written on an earlier tick and its reply
							// is still waiting. Reading it into the poll array first keeps this
							// command's reply from being taken for it.
							if (this.pollState != PollState.Idle)
							{
								if (this.pollState == PollState.SerialStatus)
								{
									this.statusReplies[this.pollIndex] = this.serialLink.ReadLine().Trim();
									if (this.statusReplies[this.pollIndex] == "?ERR")
									{
										this.errorCount++;
									}
									else
									{
										this.errorCount = 0;
									}
								}
								else
								{
									this.tab_reponses_extra[this.pollIndex] = this.serialLink.ReadLine().Trim();
									if (this.tab_reponses_extra[this.pollIndex] == "?ERR")
									{
										this.errorCount++;
									}
									else
									{
										this.errorCount = 0;
									}
								}
							}
							// An empty command is replaced by "?NA" so exactly one line is written
							// for the single ReadLine below.
							if (txt != string.Empty)
							{
								this.serialLink.WriteLine(txt);
							}
							else
							{
								this.serialLink.WriteLine("?NA");
							}
							Thread.Sleep(5);
							string str4 = this.serialLink.ReadLine().Trim();
							// After its own reply, this method advances the interrupted sweep just
							// as the next poll tick would. Example: in SerialStatus at pollIndex
							// 2, reply [2] is stored, this command is sent and answered, then
							// pollIndex becomes 3 and statusCommands[3] is written.
							if (this.pollState != PollState.Idle)
							{
								if (this.pollState == PollState.SerialStatus)
								{
									if (this.pollIndex < (this.statusReplies.Length - 1))
									{
										this.pollIndex++;
										this.serialLink.WriteLine(this.statusCommands[this.pollIndex]);
									}
									else
									{
										this.pollState = PollState.Idle;
										this.UpdateStatusDisplay();
									}
									return str4;
								}
								if (this.pollIndex < (this.tab_commandes_extra.Length - 1))
								{
									this.pollIndex++;
									this.serialLink.WriteLine(this.tab_commandes_extra[this.pollIndex]);
								}
								else
								{
									this.pollState = PollState.Idle;
									this.WriteLogLine();
								}
							}
							return str4;
						}
						// A closed port sets errorCount to 5, so the check below closes the form.
						this.errorCount = 5;
						break;

					case ConnectionKind.ETHERNET:
						// HTTP failures thrown inside SendHttpCommand reach the catch below and
						// count as one error.
						return this.SendHttpCommand(this.ipAddress, txt);
				}
			}
			catch
			{
				this.errorCount++;
			}
			// The Close call is wrapped so a failing close still returns "?ERR".
			if (this.errorCount > 2)
			{
				try
				{
					this.Close();
				}
				catch
				{
				}
			}
			return "?ERR";
		}

		private string SendHttpCommand(string ip, string command)
		{
			string str2;
			using (WebResponse response = HttpWebRequest.Create("http://" + ip + "/?" + command.Trim() + "&type=xml").GetResponse())
			using (Stream s = response.GetResponseStream())
			using (StreamReader reader = new StreamReader(s))
			{
				str2 = reader.ReadToEnd();
			}
			try
			{
				// A body with fewer than two lines, or a second line with fewer than two quotes,
				// ends in the catch and returns "?NA". Request failures are not caught here and
				// pass to the caller.
				return str2.Split(new string[] { "\n" }, StringSplitOptions.None)[1].Split(new char[] { '"' })[2];
			}
			catch
			{
				return "?NA";
			}
		}

		/// <summary>
		/// Starts a script whose output file goes to logDirectory. An empty folder argument makes
		/// StartScript ask for the input file; nothing happens while a script is already running.
		/// </summary>
		private void StartDebugScript(string folder)
		{
			if (!this.isScriptRunning)
			{
				string str = string.Concat(new object[] { DateTime.Now.Month, "-", DateTime.Now.Day, "-", DateTime.Now.Hour, "h", DateTime.Now.Minute });
				if (this.connectionKind != ConnectionKind.RS232)
				{
					// For non-serial connections PortRS232 is overwritten with "Ethernet" and
					// keeps that value afterwards.
					this.PortRS232 = "Ethernet";
				}
				string str2 = this.PortRS232 + "_DEBUG_" + str + ".txt";
				// The serial number is prefixed to the name only when it starts with "?HID".
				if (this.serialNumber.StartsWith("?HID"))
				{
					str2 = this.serialNumber + "-" + str2;
				}
				if (this.logDirectory != string.Empty)
				{
					this.StartScript(this.logDirectory + @"\Debug_Console_" + str2, folder);
					this.txtConsoleResponse.Text = "Enregistrement des commandes/réponses en cours...";
					this.btnSend.Focus();
				}
				else
				{
					this.txtConsoleResponse.Text = "Attention : pas de dossier défini pour le debug !";
				}
			}
		}

		/// <summary>
		/// The first call asks for an output file in the user's documents folder and starts
		/// recording when one is chosen; a call while recording stops it.
		/// </summary>
		private void ToggleCommandRecording()
		{
			if (!this.isRecordingCommands)
			{
				string str = string.Concat(new object[] { DateTime.Now.Month, "-", DateTime.Now.Day, "-", DateTime.Now.Hour, "h", DateTime.Now.Minute });
				string str2;
				if (this.type_laser == "VI")
				{
					str2 = this.PortRS232 + "_Commands_" + str + ".txt";
				}
				else
				{
					str2 = this.PortRS232 + "_Commands_" + str + ".txt";
				}
				this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				this.saveFileDialog.FileName = str2;
				if ((this.saveFileDialog.ShowDialog() == DialogResult.OK) && (this.saveFileDialog.FileName.Length > 0))
				{
					this.StartCommandRecording(this.saveFileDialog.FileName);
					this.txtConsoleResponse.Text = "Fonctions extra sélectionnées.\r\nDébut de l'enregistrement....";
					this.btnSend.Focus();
				}
				else
				{
					this.txtConsoleResponse.Text = "Attention : aucun fichier n'a été choisi...";
				}
			}
			else
			{
				this.StopCommandRecording();
				this.txtConsoleResponse.Text = "Attention : aucun fichier n'a été choisi...";
			}
		}

		/// <summary>
		/// Loads an encoded command file. Lines are split on CR and LF with empty entries dropped,
		/// and line i is decoded with key i, matching encodedLineIndex at write time. "≒" is turned
		/// back into "\r". The first line must be the serial number or "SN"; the remaining lines
		/// are then sent 50 ms apart, followed by "?SV".
		/// </summary>
		private void LoadCommandFile()
		{
			this.openFileDialog.FileName = string.Empty;
			if ((this.openFileDialog.ShowDialog() == DialogResult.OK) && (this.openFileDialog.FileName.Length > 0))
			{
				string[] strArray = File.ReadAllText(this.openFileDialog.FileName).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
				string[] select = new string[strArray.Length];
				for (int i = 0; i < strArray.Length; i++)
				{
					int key = i;
					select[i] = this.DecodeLine(strArray[i], key).Trim().Replace("≒", "\r");
				}
				if ((select[0] == this.serialNumber) || (select[0] == "SN"))
				{
					this.SendCommand("?CDRH");
					for (int j = 1; j < select.Length; j++)
					{
						this.SendCommand(select[j]);
						Thread.Sleep(50);
					}
					this.SendCommand("?SV");
					this.txtConsoleResponse.Text = "Sauvegarde mémoire effectuée.";
				}
				else
				{
					this.txtConsoleResponse.Text = "Le fichier n'est pas compatible avec le laser choisi.";
				}
				this.btnSend.Focus();
			}
		}

		/// <summary>
		/// Console dispatcher, checked in this order: "?EGP", "save" and "load" match anywhere in
		/// the text, while "?debug", "?exit" and "?extra" must start it. Anything else is sent as
		/// is, and the panel is refreshed with maj_interface.
		/// </summary>
		private void btnSend_Click(object sender, EventArgs e)
		{
			if (this.txtConsoleCommand.Text.Contains("?EGP"))
			{
				// Everything after the first six characters is saved as the unlock setting, so the
				// text must be at least six characters long.
				BelsaTia.Properties.Settings.Default.unlock = this.txtConsoleCommand.Text.Substring(6);
				BelsaTia.Properties.Settings.Default.Save();
			}
			else if (this.txtConsoleCommand.Text.Contains("save"))
			{
				this.ToggleCommandRecording();
			}
			else if (this.txtConsoleCommand.Text.StartsWith("?debug"))
			{
				this.StartDebugScript(string.Empty);
			}
			else if (this.txtConsoleCommand.Text.Contains("load"))
			{
				this.LoadCommandFile();
			}
			else if (this.txtConsoleCommand.Text.StartsWith("?exit"))
			{
				this.SendCommand(this.txtConsoleCommand.Text);
				this.Close();
			}
			else if (this.txtConsoleCommand.Text.StartsWith("?extra"))
			{
				if (!this.isLogging)
				{
					MessageBox.Show("Vous n'avez pas sélectionné de commandes extra !", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// A plot window opens only while plain logging runs, placed at the parent's
					// next child position; the plot button does the same.
					PlotForm plot = new PlotForm(this, this.Name) { MdiParent = base.MdiParent };
					MainWindow mainForm = (MainWindow)base.MdiParent;
					plot.Location = new Point(mainForm.NextChildLeft(), mainForm.NextChildTop());
					plot.Show();
				}
			}
			else
			{
				this.txtConsoleResponse.Text = this.SendCommand(this.txtConsoleCommand.Text);
				this.maj_interface();
			}
		}

		private void LBXInterface_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Poll flags are cleared first so a tick during teardown cannot start a new sweep.
			this.pollState = PollState.Idle;
			this.statusRequested = false;
			this.extraRequested = false;
			if (this.isLogging)
			{
				this.StopLogging();
			}
			if (this.isRecordingCommands)
			{
				this.StopCommandRecording();
			}
			if (this.isScriptRunning)
			{
				this.StopScript();
			}
			// USB closes the Boxx and serial disposes the link; LNCC and Ethernet hold nothing to
			// release here.
			if (this.connectionKind == ConnectionKind.USB)
			{
				this.Boxx.Close();
			}
			else if (this.connectionKind == ConnectionKind.RS232)
			{
				try
				{
					this.serialLink.Dispose();
					this.Port_serie_isopen = false;
				}
				catch
				{
				}
			}
			try
			{
				// The loop bound is taken before any plot is closed.
				int num = base.MdiParent.MdiChildren.Length;
				Form[] mdiChildren = new Form[base.MdiParent.MdiChildren.Length];
				mdiChildren = base.MdiParent.MdiChildren;
				for (int i = 0; i < num; i++)
				{
					// Every plot window whose title contains this window's title is closed.
					if (mdiChildren[i].Text.Contains(this.Text) && (mdiChildren[i].Name == "Graphe"))
					{
						mdiChildren[i].Close();
					}
				}
				// Cleared before the parent restacks, so the parent sees this window's epingle as
				// false.
				this.epingle = false;
				((MainWindow)base.MdiParent).StackPinnedChildren();
			}
			catch
			{
			}
			try
			{
				// debugWriter is null unless debug was on; the empty catch absorbs that.
				this.debugWriter.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// USB reports the Boxx open state and RS232 reports Port_serie_isopen; LNCC and Ethernet
		/// always count as connected.
		/// </summary>
		private bool IsConnected()
		{
			if (this.connectionKind == ConnectionKind.USB)
			{
				return this.Boxx.IsOpen;
			}
			return ((this.connectionKind != ConnectionKind.RS232) || this.Port_serie_isopen);
		}

		/// <summary>
		/// Rereads modes and setpoints with about a dozen commands and refreshes the panel; it runs
		/// after every user change and does nothing when IsConnected is false.
		/// </summary>
		public void maj_interface()
		{
			if (this.IsConnected())
			{
				// The CDRH group is enabled only when neither the LAX nor the LS lock reported
				// "ON" during setup.
				this.gbCdrhMode.Enabled = !this.laxEnabled && !this.lsEnabled;
				// With "?MAIN" ON, the power setpoint is marked active, the LED group is locked by
				// the analog flag and the EM group is disabled. Otherwise the current setpoint is
				// active, the LED group follows ELCK and the EM group follows "?EPM".
				if (this.SendCommand("?MAIN") == "ON")
				{
					// Changing Checked raises CheckedChanged only when the value actually changes;
					// the handler then re-sends the same "?MAIN" state and calls this method once
					// more, and that nested call finds the radio already matching.
					this.rbCdrhOn.Checked = true;
					this.txtPowerSetpoint.ForeColor = SystemColors.WindowText;
					this.txtPowerSetpoint.BackColor = Color.LightGreen;
					this.txtPowerSetpoint.Font = new Font(this.txtPowerSetpoint.Font, FontStyle.Bold);
					this.txtCurrentSetpoint.Font = new Font(this.txtCurrentSetpoint.Font, FontStyle.Regular);
					this.txtCurrentSetpoint.ForeColor = SystemColors.WindowText;
					this.txtCurrentSetpoint.BackColor = Color.LightGray;
					this.gbLeds.Enabled = !this.anaEnabled;
					this.gbEmMode.Enabled = false;
				}
				else
				{
					this.rbCdrhOff.Checked = true;
					this.txtCurrentSetpoint.ForeColor = SystemColors.WindowText;
					this.txtCurrentSetpoint.BackColor = Color.LightGreen;
					this.txtPowerSetpoint.Font = new Font(this.txtPowerSetpoint.Font, FontStyle.Regular);
					this.txtCurrentSetpoint.Font = new Font(this.txtCurrentSetpoint.Font, FontStyle.Bold);
					this.txtPowerSetpoint.ForeColor = SystemColors.WindowText;
					this.txtPowerSetpoint.BackColor = Color.LightGray;
					bool flag = this.SendCommand("?EPM") == "ON";
					this.gbLeds.Enabled = !this.elckEnabled;
					this.gbEmMode.Enabled = !flag;
				}
				this.txtEthernetSetting.Text = this.SendCommand("?EINFO");
				// Checking rbLedBlinking unchecks rbLedFixed, whose handler sends "?LST0"; the EM
				// buttons behave the same way.
				if (this.SendCommand("?L") == "ON")
				{
					this.rbLedFixed.Checked = true;
				}
				else
				{
					this.rbLedBlinking.Checked = true;
				}
				if (this.SendCommand("?EM") == "ON")
				{
					this.rbEmFixed.Checked = true;
				}
				else
				{
					this.rbEmBlinking.Checked = true;
				}
				if (this.SendCommand("?PATS") == "ON")
				{
					this.lblPats.Text = "PATS";
				}
				else
				{
					this.lblPats.Text = string.Empty;
				}
				try
				{
					// The integer part of "?MAX" becomes the CW bar maximum, e.g. "2.5" gives 2. A
					// non-numeric reply throws and skips the rest of this block, so the old maxima
					// stay.
					this.pbCwFeedback.Maximum = Convert.ToInt32(this.SendCommand("?MAX").Split(new char[] { '.' })[0]);
					if ((this.alarmFlags & AlarmFlags.Flg_SPB) == AlarmFlags.Flg_SPB)
					{
						this.pbSpFeedback.Maximum = this.maxAnalogPower;
					}
					else
					{
						this.pbSpFeedback.Maximum = Convert.ToInt32(this.SendCommand("?MAXLIM").Split(new char[] { '.' })[0]);
					}
					this.tbPowerSetpoint.Maximum = this.pbSpFeedback.Maximum;
					if (this.powerMode == PowerMode.Mode_CW)
					{
						this.tbCurrentSetpoint.Maximum = this.pbCwFeedback.Maximum;
					}
					else
					{
						// 0x7d is 125, the current trackbar range outside CW mode.
						this.tbCurrentSetpoint.Maximum = 0x7d;
					}
				}
				catch
				{
				}
				try
				{
					// With Flg_SPB the setpoint is read with "?SETSER", otherwise with "?SETPWR".
					// A value outside the trackbar range throws before the text box is updated.
					if ((this.alarmFlags & AlarmFlags.Flg_SPB) == AlarmFlags.Flg_SPB)
					{
						string str2 = this.SendCommand("?SETSER");
						this.tbPowerSetpoint.Value = Convert.ToInt32(str2.Split(new char[] { '.' })[0]);
						this.txtPowerSetpoint.Text = str2;
					}
					else
					{
						string str3 = this.SendCommand("?SETPWR");
						this.tbPowerSetpoint.Value = Convert.ToInt32(str3.Split(new char[] { '.' })[0]);
						this.txtPowerSetpoint.Text = str3;
					}
				}
				catch
				{
				}
				try
				{
					// Matches only when alarmFlags is exactly Flg_SPB (1) or Flg_SPB1 (2). With
					// Flg_ANALOG also set (5 or 6), neither case runs and the button keeps the
					// text ConfigureDisplay gave it.
					switch (this.alarmFlags)
					{
						case AlarmFlags.Flg_SPB:
							{
								string str4 = this.SendCommand("?SP");
								if (str4 == "ON")
								{
									this.btnSpbMode.Text = "SP Low Power Mode";
									this.btnSpbMode.BackColor = Color.LightGreen;
								}
								else if (str4 == "OFF")
								{
									this.btnSpbMode.Text = "SP High Power Mode";
									this.btnSpbMode.BackColor = Color.Orange;
								}
								break;
							}
						case AlarmFlags.Flg_SPB1:
							{
								string str5 = this.SendCommand("?SP");
								if (str5 == "ON")
								{
									this.btnSpbMode.Text = "SP Low Power Mode";
									this.btnSpbMode.BackColor = Color.LightGreen;
								}
								else if (str5 == "OFF")
								{
									this.btnSpbMode.Text = "SP High Power Mode";
									this.btnSpbMode.BackColor = Color.Orange;
								}
								break;
							}
					}
				}
				catch
				{
				}
				try
				{
					// The current setpoint is read the same way: the integer part goes to the
					// trackbar and the full text to the box.
					string str6 = this.SendCommand("?SETCUR");
					this.tbCurrentSetpoint.Value = Convert.ToInt32(str6.Split(new char[] { '.' })[0]);
					this.txtCurrentSetpoint.Text = str6;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Uses the replies of a finished status sweep: [0] chooses the status label and button
		/// visibility, [2] the VPS label, [3] power, [4] current, [5] the VPS and analog labels,
		/// and [6] and [7] the two temperatures.
		/// </summary>
		private void UpdateStatusDisplay()
		{
			if (this.IsConnected())
			{
				string str = this.statusReplies[0];
				switch (str)
				{
					case "ON":
						this.panelRotation.Visible = false;
						this.lblStatus.Text = "  STANDBY  ";
						this.lblStatus.BackColor = Color.Orange;
						this.btnLaserOn.Visible = true;
						this.btnLaserOff.Visible = true;
						this.btnRearm.Visible = false;
						// The toggle switch appears only when the on and off buttons differ in
						// color, meaning the laser state is known, and the window is collapsed
						// below 300 px.
						if (this.btnLaserOn.BackColor != this.btnLaserOff.BackColor)
						{
							this.tsLaserEnable.Visible = this.Height < 300;
						}
						else
						{
							this.tsLaserEnable.Visible = false;
						}
						break;

					case "?STAT":
						this.panelRotation.Visible = false;
						this.lblStatus.Text = "  SP MODE  ";
						this.lblStatus.BackColor = Color.Orange;
						this.btnLaserOn.Visible = true;
						this.btnLaserOff.Visible = true;
						this.btnRearm.Visible = false;
						if (this.btnLaserOn.BackColor != this.btnLaserOff.BackColor)
						{
							this.tsLaserEnable.Visible = this.Height < 300;
						}
						else
						{
							this.tsLaserEnable.Visible = false;
						}
						break;

					case "?MBF":
						this.panelRotation.Visible = true;
						this.lblStatus.Text = "  READY  ";
						this.lblStatus.BackColor = Color.LightGreen;
						this.btnLaserOn.Visible = true;
						this.btnLaserOff.Visible = true;
						this.btnRearm.Visible = false;
						if (this.btnLaserOn.BackColor != this.btnLaserOff.BackColor)
						{
							this.tsLaserEnable.Visible = this.Height < 300;
						}
						else
						{
							this.tsLaserEnable.Visible = false;
						}
						break;

					case "?EIPS":
						this.panelRotation.Visible = false;
						this.lblStatus.Text = "?ERR";
						this.lblStatus.BackColor = Color.OrangeRed;
						break;

					case "?EIL":
						// The error label is built only once; while it already contains "ERROR" it
						// is left alone. The suffix comes from reply [1], e.g. "?MBF" gives "
						// ERROR   - No EOM".
						if (!this.lblStatus.Text.Contains("ERROR"))
						{
							string str2;
							switch (this.statusReplies[1])
							{
								case "ON":
									str2 = " - No Key";
									break;
								case "?STAT":
									str2 = " - No MOD";
									break;
								case "?MBF":
									str2 = " - No EOM";
									break;
								case "?EIPS":
									str2 = " - No Inter";
									break;
								case "?EIL":
									str2 = " - Fault";
									break;
								case "?OFF":
									str2 = string.Empty;
									break;
								default:
									str2 = " - Unknown";
									break;
							}
							this.lblStatus.Text = "  ERROR  ";
							this.lblStatus.Text += str2;
							this.btnLaserOn.Visible = false;
							this.btnLaserOff.Visible = false;
							this.tsLaserEnable.Visible = false;
							this.btnRearm.Visible = true;
						}
						this.panelRotation.Visible = false;
						this.lblStatus.BackColor = Color.OrangeRed;
						break;

					case "?WDSHDN":
						this.panelRotation.Visible = false;
						this.lblStatus.Text = "  GLM MODE  ";
						this.lblStatus.BackColor = Color.Orange;
						this.btnLaserOn.Visible = true;
						this.btnLaserOff.Visible = true;
						this.btnRearm.Visible = false;
						if (this.btnLaserOn.BackColor != this.btnLaserOff.BackColor)
						{
							this.tsLaserEnable.Visible = this.Height < 300;
						}
						else
						{
							this.tsLaserEnable.Visible = false;
						}
						break;

					case "?OFF":
						this.panelRotation.Visible = true;
						this.lblStatus.Text = "  ANALOG  ";
						this.lblStatus.BackColor = Color.Orange;
						this.btnLaserOn.Visible = true;
						this.btnLaserOff.Visible = true;
						this.btnRearm.Visible = false;
						break;

					// "?ERR" keeps the previous status label and only hides the rotation icon.
					case "?ERR":
						this.panelRotation.Visible = false;
						break;

					// Any reply not listed shows OFF. On USB the Boxx is closed and reopened, and
					// the form closes if the reply was empty or the reopen throws.
					default:
						this.lblStatus.Text = "  OFF  ";
						this.panelRotation.Visible = false;
						this.lblStatus.BackColor = Color.OrangeRed;
						if (this.connectionKind == ConnectionKind.USB)
						{
							try
							{
								this.Boxx.Close();
								this.Boxx.Open();
								if (this.statusReplies[0] == string.Empty)
								{
									this.Close();
								}
							}
							catch
							{
								this.Close();
							}
						}
						break;
				}
				// The VPS label turns red only for an exact "OFF".
				if (this.statusReplies[2] == "OFF")
				{
					this.lblVpsControl.BackColor = Color.OrangeRed;
					this.lblVpsControl.Text = "VPS OFF";
				}
				else
				{
					this.lblVpsControl.BackColor = Color.LightGreen;
					this.lblVpsControl.Text = "VPS ON";
				}
				this.lblPowerReading.Text = this.statusReplies[3];
				int num2 = 0;
				try
				{
					// The integer part of the reply is used; a non-number leaves 0.
					num2 = Convert.ToInt32(this.lblPowerReading.Text.Split(new char[] { '.' })[0]);
				}
				catch
				{
				}
				try
				{
					// If setting Value throws, the maximum is raised to the value plus 10 and set
					// again. Example: a reading of 57 with a maximum of 50 gives maximum 67 and
					// value 57. Nothing here lowers the maximum afterwards.
					this.pbCwFeedback.Value = num2;
				}
				catch
				{
					this.pbCwFeedback.Maximum = num2 + 10;
					this.pbCwFeedback.Value = num2;
				}
				// The unit is appended only after parsing, so the parse sees the raw reply.
				this.lblPowerReading.Text = this.lblPowerReading.Text + " W";
				this.lblPowerStatus.Text = this.lblPowerReading.Text;
				this.lblCurrentReading.Text = this.statusReplies[4];
				num2 = 0;
				try
				{
					num2 = Convert.ToInt32(this.lblCurrentReading.Text.Split(new char[] { '.' })[0]);
				}
				catch
				{
				}
				try
				{
					this.pbSpFeedback.Value = num2;
				}
				catch
				{
					this.pbSpFeedback.Maximum = num2 + 10;
					this.pbSpFeedback.Value = num2;
				}
				this.lblCurrentReading.Text = this.lblCurrentReading.Text + " mW";
				this.lblCurrentStatus.Text = this.lblCurrentReading.Text;
				this.lblVps.Text = this.statusReplies[5];
				this.lblAnalog.Text = this.statusReplies[5];
				this.lblDiodeTemperature.Text = this.statusReplies[6];
				num2 = 0;
				try
				{
					num2 = Convert.ToInt32(this.lblDiodeTemperature.Text.Split(new char[] { '.' })[0]);
				}
				catch
				{
				}
				try
				{
					this.pbDiodeTemperature.Value = num2;
					// 0x2d is 45: above it the bar is OrangeRed, below 15 DeepSkyBlue, otherwise
					// LimeGreen. If setting Value throws, the color is left unchanged.
					if (num2 > 0x2d)
					{
						this.pbDiodeTemperature.Color = Color.OrangeRed;
					}
					else if (num2 < 15)
					{
						this.pbDiodeTemperature.Color = Color.DeepSkyBlue;
					}
					else
					{
						this.pbDiodeTemperature.Color = Color.LimeGreen;
					}
				}
				catch
				{
				}
				this.lblDiodeTemperature.Text = this.lblDiodeTemperature.Text + " °C";
				this.lblBaseTemperature.Text = this.statusReplies[7];
				num2 = 0;
				try
				{
					num2 = Convert.ToInt32(this.lblBaseTemperature.Text.Split(new char[] { '.' })[0]);
				}
				catch
				{
				}
				try
				{
					// The base temperature uses the same thresholds and colors as the diode.
					this.pbBaseTemperature.Value = num2;
					if (num2 > 0x2d)
					{
						this.pbBaseTemperature.Color = Color.OrangeRed;
					}
					else if (num2 < 15)
					{
						this.pbBaseTemperature.Color = Color.DeepSkyBlue;
					}
					else
					{
						this.pbBaseTemperature.Color = Color.LimeGreen;
					}
				}
				catch
				{
				}
				this.lblBaseTemperature.Text = this.lblBaseTemperature.Text + " °C";
			}
		}

		/// <summary>
		/// Runs on both check and uncheck, so one handler covers both radio buttons of the pair.
		/// </summary>
		private void rbCdrhOn_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbCdrhOn.Checked)
			{
				this.SendCommand("?MAIN1");
			}
			else
			{
				this.SendCommand("?MAIN0");
			}
			this.maj_interface();
		}

		/// <summary>
		/// Every 1000 ms it requests a status sweep, which the poll timer starts on its next idle
		/// tick. It also advances a running script by one step, so script steps come about one
		/// second apart.
		/// </summary>
		private void statusTimer_Tick(object sender, EventArgs e)
		{
			if (this.IsConnected())
			{
				this.statusRequested = true;
			}
			if (this.isScriptRunning)
			{
				this.RunScriptStep();
			}
		}

		private void rbLedFixed_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbLedFixed.Checked)
			{
				this.SendCommand("?LST1");
			}
			else
			{
				this.SendCommand("?LST0");
			}
			this.maj_interface();
		}

		private void rbEmFixed_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbEmFixed.Checked)
			{
				this.SendCommand("?EMS1");
			}
			else
			{
				this.SendCommand("?EMS0");
			}
			this.maj_interface();
		}

		/// <summary>
		/// Only mirrors the value into the text box; the command is sent on MouseUp, so dragging
		/// does not send a command for each value passed.
		/// </summary>
		private void tbPowerSetpoint_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.txtPowerSetpoint.Text = this.tbPowerSetpoint.Value.ToString();
			}
			catch
			{
			}
		}

		private void tbPowerSetpoint_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// The trackbar always sends "?SETSER" with the integer value, while Enter in the
				// text box sends "?SETPWR".
				this.SendCommand("?SETSER" + this.tbPowerSetpoint.Value.ToString());
				this.maj_interface();
			}
			catch
			{
			}
		}

		private void tbCurrentSetpoint_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.txtCurrentSetpoint.Text = this.tbCurrentSetpoint.Value.ToString();
			}
			catch
			{
			}
		}

		private void tbCurrentSetpoint_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				this.SendCommand("?SETCUR" + this.tbCurrentSetpoint.Value.ToString());
				this.maj_interface();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens a log file named after the window title. Example: title "532 Serial #12345" gives
		/// "532_Serial_#12345_MM-DD-HHhMM.txt" with two-digit fields. If logDirectory is missing or
		/// empty, a message is shown and isLogging stays false.
		/// </summary>
		private void StartLogging()
		{
			this.date_debut = DateTime.Now;
			string str = DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00") + "-" + DateTime.Now.Hour.ToString("00") + "h" + DateTime.Now.Minute.ToString("00");
			string name = this.Text.Replace(" - ", " ").Replace(' ', '_') + "_" + str + ".txt";
			try
			{
				if (Directory.Exists(this.logDirectory) && (this.logDirectory != string.Empty))
				{
					this.logWriter = new StreamWriter(this.logDirectory + @"\" + name);
					this.isLogging = true;
				}
				else
				{
					MessageBox.Show("Attention : pas de dossier défini pour les logs !", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch
			{
				MessageBox.Show("Attention : impossible de créer le fichier de log dans le dossier choisi !", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Header row: "Time" followed by each extra command, every column ending in a tab.
			string str3 = "Time\t";
			for (int i = 0; i < this.tab_commandes_extra.Length; i++)
			{
				str3 = str3 + this.tab_commandes_extra[i];
				str3 = str3 + "\t";
			}
			// The header is written only if the writer was opened above.
			if (this.isLogging)
			{
				try
				{
					this.logWriter.WriteLine(str3);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Expects an open writer; callers check isLogging first.
		/// </summary>
		private void StopLogging()
		{
			this.isLogging = false;
			this.logWriter.Close();
		}

		/// <summary>
		/// Plain logging is stopped first because it shares logWriter. The extra list is replaced
		/// by nine fixed names, the header is encoded with key 0, and sampling is set to once per
		/// second.
		/// </summary>
		private void StartCommandRecording(string output)
		{
			this.date_debut = DateTime.Now;
			if (this.isLogging)
			{
				this.StopLogging();
			}
			this.SendCommand("?CDRH");
			this.logWriter = new StreamWriter(output);
			string str2 = "Time\t";
			// Until StopCommandRecording restores the settings list, this list decides what the
			// extra sweep sends and which columns are recorded.
			this.tab_commandes_extra = new string[] { "Device_Type", "Extra_Command_001", "Extra_Command_002", "Extra_Command_003", "Extra_Command_004", "Extra_Command_005", "Extra_Command_006", "Serial_Number", "Current_Actual" };
			for (int i = 0; i < this.tab_commandes_extra.Length; i++)
			{
				str2 = str2 + this.tab_commandes_extra[i];
				str2 = str2 + "\t";
			}
			this.encodedLineIndex = 0;
			this.logWriter.WriteLine(this.EncodeLine(str2, this.encodedLineIndex));
			this.encodedLineIndex++;
			this.acquisitionTimer.Interval = 1000.0;
			this.isRecordingCommands = true;
		}

		/// <summary>
		/// Reverses StartCommandRecording: closes the writer, reloads the extra list from settings
		/// and restores the sampling interval.
		/// </summary>
		private void StopCommandRecording()
		{
			this.isRecordingCommands = false;
			this.logWriter.Close();
			this.SendCommand("?CDRH");
			string lbx_parameters = BelsaTia.Properties.Settings.Default.lbx_parameters;
			this.tab_commandes_extra = lbx_parameters.Split(new char[] { ',' });
			this.acquisitionTimer.Interval = this.log_interval;
		}

		/// <summary>
		/// Loads a script from the given path, or from a file dialog when the path is empty. It
		/// splits on Environment.NewLine if present, otherwise on '\n'. Example: "?A,?B" / "//
		/// note" / "Delay=2" / "?SETCUR1" leaves three lines; ?A and ?B are logged, and steps start
		/// at "Delay=2".
		/// </summary>
		private void StartScript(string outputfile, string inputfile)
		{
			int num = 0;
			if (this.isLogging)
			{
				this.StopLogging();
			}
			this.SendCommand("?CDRH");
			this.logWriter = new StreamWriter(outputfile);
			string str2 = string.Empty;
			if (inputfile == string.Empty)
			{
				this.openFileDialog.FileName = string.Empty;
				if ((this.openFileDialog.ShowDialog() == DialogResult.OK) && (this.openFileDialog.FileName.Length > 0))
				{
					str2 = File.ReadAllText(this.openFileDialog.FileName);
				}
			}
			else
			{
				str2 = File.ReadAllText(inputfile);
			}
			if (str2.Contains(Environment.NewLine))
			{
				this.scriptLines = str2.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
			}
			else
			{
				this.scriptLines = str2.Split(new char[] { '\n' }, StringSplitOptions.None);
			}
			this.scriptLines = (from x in this.scriptLines
				where !x.StartsWith("//")
				select x).ToArray<string>();
			this.scriptLines = (from x in this.scriptLines
				where x != string.Empty
				select x).ToArray<string>();
			// Fewer than two lines, as with a cancelled dialog, closes the writer and returns
			// without running; plain logging stopped above is not restarted.
			if (this.scriptLines.Length < 2)
			{
				this.logWriter.Close();
				return;
			}
			// The header line, split on commas, becomes the logged command list and the log
			// columns.
			this.tab_commandes_extra = this.scriptLines[0].Split(new char[] { ',' });
			string[] source = (from x in this.scriptLines
				where x.StartsWith("Repeat=")
				select x).ToArray<string>();
			for (int i = 0; i < source.Length; i++)
			{
				// The text after '=' on each Repeat line must be an integer, or this throws.
				num += Convert.ToInt32(source[i].Split(new char[] { '=' })[1]);
			}
			string txt = "Time\t";
			int index = 0;
			while (index < this.tab_commandes_extra.Length)
			{
				txt = txt + this.tab_commandes_extra[index];
				txt = txt + "\t";
				index++;
			}
			this.logWriter.WriteLine(txt);
			this.date_debut = DateTime.Now;
			this.acquisitionTimer.Interval = 1000.0;
			this.scriptIndex = 1;
			this.repeatCounter = -1;
			// Step lines plus total repeats. Example: three lines with no Repeat give 2.
			this.scriptDuration = (this.scriptLines.Length + num) - 1;
			// Set last so statusTimer_Tick does not run a step before the script state is ready.
			this.isScriptRunning = true;
		}

		private void StopScript()
		{
			this.isScriptRunning = false;
			this.logWriter.Close();
			this.SendCommand("?CDRH");
			string lbx_parameters = BelsaTia.Properties.Settings.Default.lbx_parameters;
			this.tab_commandes_extra = lbx_parameters.Split(new char[] { ',' });
			this.acquisitionTimer.Interval = this.log_interval;
		}

		private void btnPlot_Click(object sender, EventArgs e)
		{
			if (!this.isLogging)
			{
				MessageBox.Show("Vous n'avez pas sélectionné de commandes extra !", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				PlotForm plot = new PlotForm(this, this.Name) { MdiParent = base.MdiParent };
				MainWindow mainForm = (MainWindow)base.MdiParent;
				plot.Location = new Point(mainForm.NextChildLeft(), mainForm.NextChildTop());
				plot.Show();
			}
		}

		/// <summary>
		/// Writes one sample: elapsed time since date_debut as hours:minutes:seconds, with days
		/// folded into hours (1 d 2 h 3 m 4 s gives "26:03:04"), then one tab-terminated reply per
		/// extra command.
		/// </summary>
		private void WriteLogLine()
		{
			string txt = string.Empty;
			TimeSpan span = DateTime.Now.Subtract(this.date_debut);
			txt = txt + ((span.Days * 24) + span.Hours).ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00") + "\t";
			int i = 0;
			while (i < this.tab_commandes_extra.Length)
			{
				txt = txt + this.tab_reponses_extra[i];
				txt = txt + "\t";
				i++;
			}
			try
			{
				// The plain line is dropped when the last reply is "?ERR". With an empty command
				// list, i - 1 is -1, which throws, and the catch drops the line.
				if ("?ERR" != this.tab_reponses_extra[i - 1])
				{
					if (this.isLogging || this.isScriptRunning)
					{
						this.logWriter.WriteLine(txt);
						this.logWriter.Flush();
					}
				}
				// In recording mode each line is encoded with the next key, so line numbers and
				// keys stay aligned.
				if (this.isRecordingCommands)
				{
					this.logWriter.WriteLine(this.EncodeLine(txt, this.encodedLineIndex));
					this.encodedLineIndex++;
					this.logWriter.Flush();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Requests an extra sweep only while logging, recording or a script is active; an idle
		/// poll tick serves a pending status request first.
		/// </summary>
		private void logTimer_Tick(object sender, EventArgs e)
		{
			if ((this.isLogging || this.isRecordingCommands) || this.isScriptRunning)
			{
				this.extraRequested = true;
			}
		}

		/// <summary>
		/// On Enter the raw text is appended to "?SETPWR" without checking it; the current box does
		/// the same with "?SETCUR".
		/// </summary>
		private void txtPowerSetpoint_KeyUp(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter))
			{
				this.SendCommand("?SETPWR" + this.txtPowerSetpoint.Text);
				this.maj_interface();
			}
		}

		private void txtCurrentSetpoint_KeyUp(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter))
			{
				this.SendCommand("?SETCUR" + this.txtCurrentSetpoint.Text);
				this.maj_interface();
			}
		}

		private void lblPowerReading_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The button colors and the toggle switch change before the reply is known; the off button
		/// mirrors this.
		/// </summary>
		private void btnLaserOn_Click(object sender, EventArgs e)
		{
			this.btnLaserOn.BackColor = Color.LightGreen;
			this.btnLaserOff.BackColor = SystemColors.Control;
			this.SendCommand("?LON");
			this.tsLaserEnable.Checked = true;
		}

		private void btnLaserOff_Click(object sender, EventArgs e)
		{
			this.btnLaserOff.BackColor = Color.OrangeRed;
			this.btnLaserOn.BackColor = SystemColors.Control;
			this.SendCommand("?LOFF");
			this.tsLaserEnable.Checked = false;
		}

		private void btnShowConsole_Click(object sender, EventArgs e)
		{
			if (this.gbConsole.Visible)
			{
				this.gbConsole.Visible = false;
				this.btnShowConsole.Text = "Show Console";
			}
			else
			{
				this.gbConsole.Visible = true;
				this.btnShowConsole.Text = "Hide Console";
			}
		}

		private void btnRearm_Click(object sender, EventArgs e)
		{
			// Only an "LS_OFF" reply restores the on/off buttons, both reset to the neutral color
			// so the toggle stays hidden.
			if (this.SendCommand("?STREAM") == "LS_OFF")
			{
				this.btnLaserOn.Visible = true;
				this.btnLaserOff.Visible = true;
				this.btnRearm.Visible = false;
				this.btnLaserOn.BackColor = SystemColors.Control;
				this.btnLaserOff.BackColor = SystemColors.Control;
			}
		}

		private void btnConsoleLoad_Click(object sender, EventArgs e)
		{
			// Opens a PDF at a relative path only if it exists, through Process with the path as
			// FileName.
			string fileName = @"user_manual\LBX_USB_Interface_User_Manual.pdf";
			if (File.Exists(fileName))
			{
				new Process { EnableRaisingEvents = false, StartInfo = { FileName = fileName } }.Start();
			}
		}

		private void LBXInterface_Load(object sender, EventArgs e)
		{
		}

		private void LBXInterface_Shown(object sender, EventArgs e)
		{
			// Starts the timers and fills the panel, then requests a status sweep so the first one
			// runs on the next poll tick instead of after the first status tick.
			this.demarrage_timers();
			this.maj_interface();
			this.statusRequested = true;
		}

		private void acquisitionTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// SynchronizingObject is set to this form in InitializeComponent, so this Elapsed
			// handler runs on the UI thread like the other timers.
			this.logTimer_Tick(sender, e);
		}

		private void txtConsoleResponse_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Control && (e.KeyCode == Keys.C))
			{
				this.txtConsoleResponse.Copy();
			}
		}

		private void txtConsoleCommand_KeyUp(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter))
			{
				this.btnSend_Click(sender, e);
			}
			if (e.Control && (e.KeyCode == Keys.V))
			{
				this.txtConsoleCommand.Paste();
			}
			if (e.Control && (e.KeyCode == Keys.C))
			{
				this.txtConsoleCommand.Copy();
			}
			if (e.Control && (e.KeyCode == Keys.X))
			{
				this.txtConsoleCommand.Cut();
			}
		}

		private void btnCwStepUp_Click(object sender, EventArgs e)
		{
			// The arithmetic uses en-US parsing, e.g. "2" plus "0.5" gives "2.5". Parsing happens
			// outside the try, so only the send is guarded.
			this.txtCurrentSetpoint.Text = (Convert.ToDouble(this.txtCurrentSetpoint.Text, this.numberFormat) + Convert.ToDouble(this.txtCwStep.Text, this.numberFormat)).ToString(this.numberFormat);
			try
			{
				this.SendCommand("?SETCUR" + this.txtCurrentSetpoint.Text);
			}
			catch
			{
			}
		}

		private void btnCwStepDown_Click(object sender, EventArgs e)
		{
			this.txtCurrentSetpoint.Text = (Convert.ToDouble(this.txtCurrentSetpoint.Text, this.numberFormat) - Convert.ToDouble(this.txtCwStep.Text, this.numberFormat)).ToString(this.numberFormat);
			try
			{
				this.SendCommand("?SETCUR" + this.txtCurrentSetpoint.Text);
			}
			catch
			{
			}
		}

		private void btnTemperatureStepUp_Click(object sender, EventArgs e)
		{
			// Adds the step to the number in txtEthernetSetting and sends it with "?EADRS"; the
			// refresh that follows rewrites the box from "?EINFO".
			this.txtEthernetSetting.Text = (Convert.ToDouble(this.txtEthernetSetting.Text, this.numberFormat) + Convert.ToDouble(this.txtTemperatureStep.Text, this.numberFormat)).ToString(this.numberFormat);
			try
			{
				this.SendCommand("?EADRS" + this.txtEthernetSetting.Text);
				this.maj_interface();
			}
			catch
			{
			}
		}

		private void btnTemperatureStepDown_Click(object sender, EventArgs e)
		{
			this.txtEthernetSetting.Text = (Convert.ToDouble(this.txtEthernetSetting.Text, this.numberFormat) - Convert.ToDouble(this.txtTemperatureStep.Text, this.numberFormat)).ToString(this.numberFormat);
			try
			{
				this.SendCommand("?EADRS" + this.txtEthernetSetting.Text);
				this.maj_interface();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Advances the poll state machine by at most one command per 10 ms tick, then closes the
		/// form if errorCount has passed 2.
		/// </summary>
		private void pollTimer_Tick(object sender, EventArgs e)
		{
			switch (this.pollState)
			{
				case PollState.Status:
					// Example sweep: the idle tick sends index 0 and sets pollIndex to 1; ticks
					// here send 1 to 7; after 7, pollIndex reaches 8, which ends the sweep and
					// calls UpdateStatusDisplay, eight ticks in all.
					if (this.connectionKind == ConnectionKind.USB)
					{
						this.statusReplies[this.pollIndex] = this.Boxx.Send(this.statusCommands[this.pollIndex]);
					}
					else if (this.connectionKind == ConnectionKind.LNCC)
					{
						this.statusReplies[this.pollIndex] = this.parent_lncc.Send(this.entete_lncc + this.statusCommands[this.pollIndex]);
					}
					else if (this.connectionKind == ConnectionKind.ETHERNET)
					{
						this.statusReplies[this.pollIndex] = this.SendHttpCommand(this.ipAddress, this.statusCommands[this.pollIndex]);
					}
					// An empty reply or one containing "$Error" closes the form.
					if ((this.statusReplies[this.pollIndex] == string.Empty) || this.statusReplies[this.pollIndex].Contains("$Error"))
					{
						this.Close();
					}
					this.pollIndex++;
					if (this.pollIndex >= this.statusCommands.Length)
					{
						this.pollState = PollState.Idle;
						this.statusRequested = false;
						this.UpdateStatusDisplay();
					}
					break;

				case PollState.SerialStatus:
					if (this.connectionKind != ConnectionKind.RS232)
					{
						break;
					}
					// Reads the reply to the command written on the previous tick. "?ERR" or a
					// read failure counts one error, and any error flushes the input so a late
					// reply cannot shift the pairing of later commands.
					try
					{
						this.statusReplies[this.pollIndex] = this.serialLink.ReadLine().Trim();
						if (this.statusReplies[this.pollIndex] == "?ERR")
						{
							this.errorCount++;
						}
						else
						{
							this.errorCount = 0;
						}
					}
					catch
					{
						this.errorCount++;
					}
					if (this.errorCount > 0)
					{
						try
						{
							this.serialLink.flushIn();
						}
						catch
						{
						}
					}
					if (this.pollIndex < (this.statusReplies.Length - 1))
					{
						this.pollIndex++;
						try
						{
							this.serialLink.WriteLine(this.statusCommands[this.pollIndex]);
						}
						catch
						{
							// A failed write adds 3, enough to close the form at the end of this
							// tick.
							this.errorCount += 3;
						}
					}
					else
					{
						this.pollState = PollState.Idle;
						this.statusRequested = false;
						this.UpdateStatusDisplay();
					}
					break;

				case PollState.Extra:
					// Same as the status case, but over the extra arrays; it ends with
					// WriteLogLine.
					if (this.connectionKind == ConnectionKind.USB)
					{
						this.tab_reponses_extra[this.pollIndex] = this.Boxx.Send(this.tab_commandes_extra[this.pollIndex]);
					}
					else if (this.connectionKind == ConnectionKind.LNCC)
					{
						this.tab_reponses_extra[this.pollIndex] = this.parent_lncc.Send(this.entete_lncc + this.tab_commandes_extra[this.pollIndex]);
					}
					else if (this.connectionKind == ConnectionKind.ETHERNET)
					{
						this.tab_reponses_extra[this.pollIndex] = this.SendHttpCommand(this.ipAddress, this.tab_commandes_extra[this.pollIndex]);
					}
					if ((this.tab_reponses_extra[this.pollIndex] == string.Empty) || this.tab_reponses_extra[this.pollIndex].Contains("$Error"))
					{
						this.Close();
					}
					this.pollIndex++;
					if (this.pollIndex >= this.tab_commandes_extra.Length)
					{
						this.pollState = PollState.Idle;
						this.extraRequested = false;
						this.WriteLogLine();
					}
					break;

				case PollState.SerialExtra:
					if (this.connectionKind != ConnectionKind.RS232)
					{
						break;
					}
					try
					{
						this.tab_reponses_extra[this.pollIndex] = this.serialLink.ReadLine().Trim();
						if (this.tab_reponses_extra[this.pollIndex] == "?ERR")
						{
							this.errorCount++;
						}
						else
						{
							this.errorCount = 0;
						}
					}
					catch
					{
						this.errorCount++;
					}
					if (this.errorCount > 0)
					{
						try
						{
							this.serialLink.flushIn();
						}
						catch
						{
						}
					}
					if (this.pollIndex < (this.tab_commandes_extra.Length - 1))
					{
						this.pollIndex++;
						try
						{
							this.serialLink.WriteLine(this.tab_commandes_extra[this.pollIndex]);
						}
						catch
						{
							this.errorCount += 3;
						}
					}
					else
					{
						this.pollState = PollState.Idle;
						this.extraRequested = false;
						this.WriteLogLine();
					}
					break;

				default:
					// Starts a sweep only when one is requested, preferring status over extras.
					if (!this.statusRequested && !this.extraRequested)
					{
						break;
					}
					// Non-serial transports send the first command in this tick, so pollIndex
					// leaves the idle state as 1.
					this.pollIndex = 0;
					switch (this.connectionKind)
					{
						case ConnectionKind.USB:
							if (this.statusRequested)
							{
								this.statusReplies[this.pollIndex] = this.Boxx.Send(this.statusCommands[this.pollIndex]);
								if (this.statusReplies[this.pollIndex] == string.Empty)
								{
									this.Close();
								}
								this.pollState = PollState.Status;
							}
							else if (this.tab_commandes_extra.Length != 0)
							{
								this.tab_reponses_extra[this.pollIndex] = this.Boxx.Send(this.tab_commandes_extra[this.pollIndex]);
								if (this.tab_reponses_extra[this.pollIndex] == string.Empty)
								{
									this.Close();
								}
								// A one-command extra list is finished within this tick.
								if (this.tab_commandes_extra.Length > 1)
								{
									this.pollState = PollState.Extra;
								}
								else
								{
									this.extraRequested = false;
									this.WriteLogLine();
								}
							}
							else
							{
								this.extraRequested = false;
							}
							this.pollIndex++;
							break;

						case ConnectionKind.LNCC:
							if (this.statusRequested)
							{
								this.statusReplies[this.pollIndex] = this.parent_lncc.Send(this.entete_lncc + this.statusCommands[this.pollIndex]);
								if ((this.statusReplies[this.pollIndex] == string.Empty) || this.statusReplies[this.pollIndex].Contains("$Error"))
								{
									this.Close();
								}
								this.pollState = PollState.Status;
							}
							else if (this.tab_commandes_extra.Length != 0)
							{
								this.tab_reponses_extra[this.pollIndex] = this.parent_lncc.Send(this.entete_lncc + this.tab_commandes_extra[this.pollIndex]);
								if ((this.tab_reponses_extra[this.pollIndex] == string.Empty) || this.tab_reponses_extra[this.pollIndex].Contains("$Error"))
								{
									this.Close();
								}
								if (this.tab_commandes_extra.Length > 1)
								{
									this.pollState = PollState.Extra;
								}
								else
								{
									this.extraRequested = false;
									this.WriteLogLine();
								}
							}
							else
							{
								this.extraRequested = false;
							}
							this.pollIndex++;
							break;

						// The serial case only writes here; pollIndex stays 0 because the reply is
						// read into [0] on the next tick.
						case ConnectionKind.RS232:
							if (!this.Port_serie_isopen)
							{
								this.errorCount = 5;
								break;
							}
							if (this.statusRequested)
							{
								try
								{
									this.serialLink.WriteLine(this.statusCommands[this.pollIndex]);
								}
								catch
								{
									this.errorCount += 3;
								}
								this.pollState = PollState.SerialStatus;
							}
							else if (this.tab_commandes_extra.Length != 0)
							{
								try
								{
									this.serialLink.WriteLine(this.tab_commandes_extra[this.pollIndex]);
								}
								catch
								{
									this.errorCount += 3;
								}
								this.pollState = PollState.SerialExtra;
							}
							else
							{
								this.extraRequested = false;
							}
							break;

						case ConnectionKind.ETHERNET:
							if (this.statusRequested)
							{
								// Ethernet replies are not checked for empty or error text at this
								// step.
								this.statusReplies[this.pollIndex] = this.SendHttpCommand(this.ipAddress, this.statusCommands[this.pollIndex]);
								this.pollState = PollState.Status;
							}
							else if (this.tab_commandes_extra.Length != 0)
							{
								this.tab_reponses_extra[this.pollIndex] = this.SendHttpCommand(this.ipAddress, this.tab_commandes_extra[this.pollIndex]);
								if (this.tab_commandes_extra.Length > 1)
								{
									this.pollState = PollState.Extra;
								}
								else
								{
									this.extraRequested = false;
									this.WriteLogLine();
								}
							}
							else
							{
								this.extraRequested = false;
							}
							this.pollIndex++;
							break;
					}
					break;
			}
			if (this.errorCount > 2)
			{
				// The poll timer is stopped before closing so no further tick runs during
				// teardown.
				this.pollTimer.Enabled = false;
				try
				{
					this.Close();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Runs one script line per status tick. "Delay=N" sets the acquisition interval to N ×
		/// 1000 ms and moves on. "Repeat=N" holds the index for N + 1 ticks: with N = 3 the counter
		/// goes 3, 2, 1, 0, then the index advances and the counter returns to -1. Any other line
		/// is sent as a command. Passing the last line stops the script.
		/// </summary>
		private void RunScriptStep()
		{
			string t = this.scriptLines[this.scriptIndex];
			if (t.StartsWith("Delay="))
			{
				this.acquisitionTimer.Interval = Convert.ToInt32(t.Split(new char[] { '=' })[1]) * 1000;
				this.scriptIndex++;
			}
			else if (t.StartsWith("Repeat="))
			{
				if (this.repeatCounter == -1)
				{
					this.repeatCounter = Convert.ToInt32(t.Split(new char[] { '=' })[1]);
				}
				else
				{
					this.repeatCounter--;
					if (this.repeatCounter == 0)
					{
						this.scriptIndex++;
						this.repeatCounter--;
					}
				}
			}
			else
			{
				// The reply to a script command is ignored; only the sampled extras reach the log.
				this.SendCommand(t);
				this.scriptIndex++;
			}
			if (this.scriptIndex >= this.scriptLines.Length)
			{
				this.txtConsoleResponse.Text = "...... Acquisition terminée !";
				this.StopScript();
			}
		}

		private void rbCdrhOff_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Switches between 325 px and 48 px by comparing the height with 300. The four groups are
		/// shown only in the full layout, and the toggle switch only when collapsed with a known
		/// laser state.
		/// </summary>
		private void btnHideShow_Click(object sender, EventArgs e)
		{
			bool visible = false;
			if (this.Height > 300)
			{
				this.Height = 0x30;
				this.btnHideShow.Text = "Show";
				visible = false;
			}
			else
			{
				this.Height = 0x145;
				this.btnHideShow.Text = "Hide";
				visible = true;
			}
			this.Invalidate();
			((MainWindow)base.MdiParent).StackPinnedChildren();
			this.gbTemperature.Visible = visible;
			this.gbSpControl.Visible = visible;
			this.gbCwControl.Visible = visible;
			this.gbLaserControl.Visible = visible;
			if (this.btnLaserOn.BackColor != this.btnLaserOff.BackColor)
			{
				this.tsLaserEnable.Visible = !visible;
			}
			else
			{
				this.tsLaserEnable.Visible = false;
			}
			this.lblTitle.Focus();
		}

		private void LBXInterface_Paint(object sender, PaintEventArgs e)
		{
			// Draws a 2 px border inset by one pixel, e.g. 1,1,479,323 for a 481 × 325 window. The
			// title color is reapplied on every paint because laserColor is set after
			// construction.
			e.Graphics.Clear(this.BackColor);
			Rectangle rect = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
			Pen pen = new Pen(this.laserColor, 2f);
			e.Graphics.DrawRectangle(pen, rect);
			this.lblTitle.BackColor = this.laserColor;
		}

		private void LBXInterface_Resize(object sender, EventArgs e)
		{
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void lblTitle_MouseUp(object sender, MouseEventArgs e)
		{
			this.isDragging = false;
		}

		private void lblTitle_MouseDown(object sender, MouseEventArgs e)
		{
			this.isDragging = true;
			// The press offset inside the title is stored so MouseMove can shift the form by the
			// pointer's movement.
			this.dragX = e.X;
			this.dragY = e.Y;
		}

		private void lblTitle_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isDragging && !this.epingle)
			{
				// Example: pressed at (10,5), pointer now at (30,8), so the form moves 20 right
				// and 3 down. Only while epingle is false.
				int top = base.Top + (e.Y - this.dragY);
				int left = base.Left + (e.X - this.dragX);
				base.Location = new Point(left, top);
			}
		}

		private void btnPin_Click(object sender, EventArgs e)
		{
			MainWindow mdiParent = (MainWindow)base.MdiParent;
			// Toggles epingle. When it turns false the window is centered in the parent, e.g. a
			// 1000 × 800 parent and a 481 × 325 form give (259, 237); the parent then restacks its
			// children.
			this.epingle = !this.epingle;
			if (!this.epingle)
			{
				base.Location = new Point((mdiParent.Width - base.Width) / 2, (mdiParent.Height - base.Height) / 2);
			}
			mdiParent.StackPinnedChildren();
			this.lblTitle.Focus();
		}

		private void LBXInterface_Deactivate(object sender, EventArgs e)
		{
			this.btnShowConsole.Focus();
		}

		private void btnSpbMode_Click(object sender, EventArgs e)
		{
			// The current button text decides the command: "Low" sends "?SPOFF", anything else
			// "?SPON". The label is flipped without reading the state back.
			if (this.btnSpbMode.Text.Contains("Low"))
			{
				this.SendCommand("?SPOFF");
				this.btnSpbMode.Text = "SP High Power Mode";
				this.btnSpbMode.BackColor = Color.Orange;
			}
			else
			{
				this.SendCommand("?SPON");
				this.btnSpbMode.Text = "SP Low Power Mode";
				this.btnSpbMode.BackColor = Color.LightGreen;
			}
		}

		private void tsLaserEnable_CheckedChanged(object sender, EventArgs e)
		{
			// Forwards to the on/off handlers, which send the command and set Checked to the same
			// value again.
			if (this.tsLaserEnable.Checked)
			{
				this.btnLaserOn_Click(sender, e);
			}
			else
			{
				this.btnLaserOff_Click(sender, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout and wires the handlers: the poll timer at 10 ms, the status
		/// and acquisition timers at 1000 ms with the acquisition timer synchronized to this form,
		/// and a borderless 481 × 325 client area.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LBXInterface));
			this.txtConsoleCommand = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.txtConsoleResponse = new System.Windows.Forms.TextBox();
			this.statusTimer = new System.Windows.Forms.Timer(this.components);
			this.lblPowerReading = new System.Windows.Forms.Label();
			this.lblCurrentReading = new System.Windows.Forms.Label();
			this.tbPowerSetpoint = new System.Windows.Forms.TrackBar();
			this.lblCurrentFeedback = new System.Windows.Forms.Label();
			this.gbCdrhMode = new System.Windows.Forms.GroupBox();
			this.rbCdrhOff = new System.Windows.Forms.RadioButton();
			this.rbCdrhOn = new System.Windows.Forms.RadioButton();
			this.serialPort = new System.IO.Ports.SerialPort(this.components);
			this.gbLeds = new System.Windows.Forms.GroupBox();
			this.rbLedBlinking = new System.Windows.Forms.RadioButton();
			this.rbLedFixed = new System.Windows.Forms.RadioButton();
			this.gbEmMode = new System.Windows.Forms.GroupBox();
			this.rbEmBlinking = new System.Windows.Forms.RadioButton();
			this.rbEmFixed = new System.Windows.Forms.RadioButton();
			this.tbCurrentSetpoint = new System.Windows.Forms.TrackBar();
			this.lblPowerFeedback = new System.Windows.Forms.Label();
			this.lblDiodeTemperature = new System.Windows.Forms.Label();
			this.gbConsole = new System.Windows.Forms.GroupBox();
			this.btnConsoleLoad = new System.Windows.Forms.Button();
			this.lblConsoleCommand = new System.Windows.Forms.Label();
			this.lblConsoleResponse = new System.Windows.Forms.Label();
			this.gbSpControl = new System.Windows.Forms.GroupBox();
			this.txtPowerSetpoint = new System.Windows.Forms.TextBox();
			this.pbSpFeedback = new VerticalProgressBar.VerticalProgressBar();
			this.lblPatsFlag = new System.Windows.Forms.Label();
			this.gbCwControl = new System.Windows.Forms.GroupBox();
			this.txtCwStep = new System.Windows.Forms.TextBox();
			this.btnCwStepDown = new System.Windows.Forms.Button();
			this.btnCwStepUp = new System.Windows.Forms.Button();
			this.pbCwFeedback = new VerticalProgressBar.VerticalProgressBar();
			this.txtCurrentSetpoint = new System.Windows.Forms.TextBox();
			this.btnPlot = new System.Windows.Forms.Button();
			this.logTimer = new System.Windows.Forms.Timer(this.components);
			this.gbTemperature = new System.Windows.Forms.GroupBox();
			this.txtTemperatureStep = new System.Windows.Forms.TextBox();
			this.btnTemperatureStepDown = new System.Windows.Forms.Button();
			this.pbBaseTemperature = new VerticalProgressBar.VerticalProgressBar();
			this.btnTemperatureStepUp = new System.Windows.Forms.Button();
			this.pbDiodeTemperature = new VerticalProgressBar.VerticalProgressBar();
			this.lblBaseTemperatureCaption = new System.Windows.Forms.Label();
			this.lblDiodeCaption = new System.Windows.Forms.Label();
			this.lblTemperatureStep = new System.Windows.Forms.Label();
			this.lblTemperatureDiff = new System.Windows.Forms.Label();
			this.lblBaseTemperature = new System.Windows.Forms.Label();
			this.gbLaserControl = new System.Windows.Forms.GroupBox();
			this.panelRotation = new System.Windows.Forms.Panel();
			this.btnRearm = new System.Windows.Forms.Button();
			this.btnLaserOff = new System.Windows.Forms.Button();
			this.btnLaserOn = new System.Windows.Forms.Button();
			this.btnShowConsole = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblVpsControl = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPats = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblExtraModule = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblCurrentStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblCwValue = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPowerStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblSpModeOverride = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblVps = new System.Windows.Forms.ToolStripStatusLabel();
			this.acquisitionTimer = new System.Timers.Timer();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.txtEthernetSetting = new System.Windows.Forms.TextBox();
			this.pollTimer = new System.Windows.Forms.Timer(this.components);
			this.btnHideShow = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnPin = new System.Windows.Forms.Button();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblAnalog = new System.Windows.Forms.Label();
			this.btnSpbMode = new System.Windows.Forms.Button();
			this.tsLaserEnable = new JCS.ToggleSwitch();
			((System.ComponentModel.ISupportInitialize)this.tbPowerSetpoint).BeginInit();
			this.gbCdrhMode.SuspendLayout();
			this.gbLeds.SuspendLayout();
			this.gbEmMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.tbCurrentSetpoint).BeginInit();
			this.gbConsole.SuspendLayout();
			this.gbSpControl.SuspendLayout();
			this.gbCwControl.SuspendLayout();
			this.gbTemperature.SuspendLayout();
			this.gbLaserControl.SuspendLayout();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.acquisitionTimer).BeginInit();
			base.SuspendLayout();
			this.txtConsoleCommand.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.txtConsoleCommand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtConsoleCommand.Location = new System.Drawing.Point(9, 0x21);
			this.txtConsoleCommand.Name = "txtbx_ConsoleCommand";
			this.txtConsoleCommand.Size = new System.Drawing.Size(129, 20);
			this.txtConsoleCommand.TabIndex = 0;
			this.txtConsoleCommand.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtConsoleCommand_KeyUp);
			this.btnSend.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnSend.Location = new System.Drawing.Point(9, 0x39);
			this.btnSend.Name = "btn_Send";
			this.btnSend.Size = new System.Drawing.Size(0x51, 0x17);
			this.btnSend.TabIndex = 1;
			this.btnSend.Text = "Send";
			this.btnSend.UseMnemonic = false;
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			this.txtConsoleResponse.BackColor = System.Drawing.SystemColors.Window;
			this.txtConsoleResponse.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.txtConsoleResponse.Location = new System.Drawing.Point(9, 0x68);
			this.txtConsoleResponse.Name = "txtbx_ConsoleResponse";
			this.txtConsoleResponse.ReadOnly = true;
			this.txtConsoleResponse.Size = new System.Drawing.Size(129, 20);
			this.txtConsoleResponse.TabIndex = 2;
			this.txtConsoleResponse.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtConsoleResponse_KeyUp);
			this.statusTimer.Interval = 1000;
			this.statusTimer.Tick += new System.EventHandler(this.statusTimer_Tick);
			this.lblPowerReading.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblPowerReading.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblPowerReading.Location = new System.Drawing.Point(6, 0x13);
			this.lblPowerReading.Name = "lbl_sp_set";
			this.lblPowerReading.Size = new System.Drawing.Size(0x39, 20);
			this.lblPowerReading.TabIndex = 5;
			this.lblPowerReading.Text = "0.5 W";
			this.lblPowerReading.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblPowerReading.Click += new System.EventHandler(this.lblPowerReading_Click);
			this.lblCurrentReading.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblCurrentReading.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblCurrentReading.Location = new System.Drawing.Point(11, 0x13);
			this.lblCurrentReading.Name = "lbl_cur_set";
			this.lblCurrentReading.Size = new System.Drawing.Size(0x3b, 20);
			this.lblCurrentReading.TabIndex = 5;
			this.lblCurrentReading.Text = "0.5 mW";
			this.lblCurrentReading.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.tbPowerSetpoint.BackColor = SystemColors.Control;
			this.tbPowerSetpoint.Location = new System.Drawing.Point(6, 0x20);
			this.tbPowerSetpoint.Maximum = 100;
			this.tbPowerSetpoint.Name = "tb_sp_set";
			this.tbPowerSetpoint.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbPowerSetpoint.Size = new System.Drawing.Size(0x2d, 0xcf);
			this.tbPowerSetpoint.TabIndex = 6;
			this.tbPowerSetpoint.Tag = string.Empty;
			this.tbPowerSetpoint.TickFrequency = 0x19;
			this.tbPowerSetpoint.ValueChanged += new System.EventHandler(this.tbPowerSetpoint_ValueChanged);
			this.tbPowerSetpoint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbPowerSetpoint_MouseUp);
			this.lblCurrentFeedback.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblCurrentFeedback.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblCurrentFeedback.Location = new System.Drawing.Point(0x34, 0xf2);
			this.lblCurrentFeedback.Name = "lbl_cur_fb";
			this.lblCurrentFeedback.Size = new System.Drawing.Size(0x1d, 0x11);
			this.lblCurrentFeedback.TabIndex = 8;
			this.lblCurrentFeedback.Text = "0.5 mW";
			this.lblCurrentFeedback.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.gbCdrhMode.Controls.Add(this.rbCdrhOff);
			this.gbCdrhMode.Controls.Add(this.rbCdrhOn);
			this.gbCdrhMode.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.gbCdrhMode.Location = new System.Drawing.Point(12, 0x56);
			this.gbCdrhMode.Name = "gb_cdrh_mode";
			this.gbCdrhMode.Size = new System.Drawing.Size(0x93, 0x41);
			this.gbCdrhMode.TabIndex = 9;
			this.gbCdrhMode.TabStop = false;
			this.gbCdrhMode.Text = "CDRH MODE";
			this.rbCdrhOff.AutoSize = true;
			this.rbCdrhOff.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.rbCdrhOff.Location = new System.Drawing.Point(6, 0x2a);
			this.rbCdrhOff.Name = "rb_cdrh0";
			this.rbCdrhOff.Size = new System.Drawing.Size(0x67, 0x11);
			this.rbCdrhOff.TabIndex = 0;
			this.rbCdrhOff.TabStop = true;
			this.rbCdrhOff.Text = "OFF / Mode CW";
			this.rbCdrhOff.UseVisualStyleBackColor = true;
			this.rbCdrhOff.CheckedChanged += new System.EventHandler(this.rbCdrhOff_CheckedChanged);
			this.rbCdrhOn.AutoSize = true;
			this.rbCdrhOn.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.rbCdrhOn.Location = new System.Drawing.Point(6, 0x13);
			this.rbCdrhOn.Name = "rb_cdrh1";
			this.rbCdrhOn.Size = new System.Drawing.Size(0x63, 0x11);
			this.rbCdrhOn.TabIndex = 0;
			this.rbCdrhOn.TabStop = true;
			this.rbCdrhOn.Text = "1 / Mode CDRH 1";
			this.rbCdrhOn.UseVisualStyleBackColor = true;
			this.rbCdrhOn.CheckedChanged += new System.EventHandler(this.rbCdrhOn_CheckedChanged);
			this.serialPort.BaudRate = 0x4b00;
			this.serialPort.ReadTimeout = 0x190;
			this.serialPort.WriteTimeout = 0x190;
			this.gbLeds.Controls.Add(this.rbLedBlinking);
			this.gbLeds.Controls.Add(this.rbLedFixed);
			this.gbLeds.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.gbLeds.Location = new System.Drawing.Point(12, 0x9d);
			this.gbLeds.Name = "gb_leds";
			this.gbLeds.Size = new System.Drawing.Size(0x93, 0x41);
			this.gbLeds.TabIndex = 9;
			this.gbLeds.TabStop = false;
			this.gbLeds.Text = "LEDS";
			this.rbLedBlinking.AutoSize = true;
			this.rbLedBlinking.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.rbLedBlinking.Location = new System.Drawing.Point(6, 0x2a);
			this.rbLedBlinking.Name = "rb_led_Off";
			this.rbLedBlinking.Size = new System.Drawing.Size(60, 0x11);
			this.rbLedBlinking.TabIndex = 0;
			this.rbLedBlinking.TabStop = true;
			this.rbLedBlinking.Text = "Blinking";
			this.rbLedBlinking.UseVisualStyleBackColor = true;
			this.rbLedFixed.AutoSize = true;
			this.rbLedFixed.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.rbLedFixed.Location = new System.Drawing.Point(6, 0x13);
			this.rbLedFixed.Name = "rb_led_On";
			this.rbLedFixed.Size = new System.Drawing.Size(0x3a, 0x11);
			this.rbLedFixed.TabIndex = 0;
			this.rbLedFixed.TabStop = true;
			this.rbLedFixed.Text = "Fixed";
			this.rbLedFixed.UseVisualStyleBackColor = true;
			this.rbLedFixed.CheckedChanged += new System.EventHandler(this.rbLedFixed_CheckedChanged);
			this.gbEmMode.Controls.Add(this.rbEmBlinking);
			this.gbEmMode.Controls.Add(this.rbEmFixed);
			this.gbEmMode.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.gbEmMode.Location = new System.Drawing.Point(12, 0xe4);
			this.gbEmMode.Name = "gb_EM_mode";
			this.gbEmMode.Size = new System.Drawing.Size(0x93, 0x41);
			this.gbEmMode.TabIndex = 9;
			this.gbEmMode.TabStop = false;
			this.gbEmMode.Text = "EM MODE";
			this.rbEmBlinking.AutoSize = true;
			this.rbEmBlinking.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.rbEmBlinking.Location = new System.Drawing.Point(6, 0x2a);
			this.rbEmBlinking.Name = "rb_EM_ModeOff";
			this.rbEmBlinking.Size = new System.Drawing.Size(60, 0x11);
			this.rbEmBlinking.TabIndex = 0;
			this.rbEmBlinking.TabStop = true;
			this.rbEmBlinking.Text = "Blinking";
			this.rbEmBlinking.UseVisualStyleBackColor = true;
			this.rbEmFixed.AutoSize = true;
			this.rbEmFixed.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.rbEmFixed.Location = new System.Drawing.Point(6, 0x13);
			this.rbEmFixed.Name = "rb_EM_ModeOn";
			this.rbEmFixed.Size = new System.Drawing.Size(0x3a, 0x11);
			this.rbEmFixed.TabIndex = 0;
			this.rbEmFixed.TabStop = true;
			this.rbEmFixed.Text = "Fixed";
			this.rbEmFixed.UseVisualStyleBackColor = true;
			this.rbEmFixed.CheckedChanged += new System.EventHandler(this.rbEmFixed_CheckedChanged);
			this.tbCurrentSetpoint.Location = new System.Drawing.Point(6, 0x20);
			this.tbCurrentSetpoint.Maximum = 100;
			this.tbCurrentSetpoint.Name = "tb_cur_set";
			this.tbCurrentSetpoint.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbCurrentSetpoint.Size = new System.Drawing.Size(0x2d, 0xcf);
			this.tbCurrentSetpoint.TabIndex = 6;
			this.tbCurrentSetpoint.TickFrequency = 0x19;
			this.tbCurrentSetpoint.ValueChanged += new System.EventHandler(this.tbCurrentSetpoint_ValueChanged);
			this.tbCurrentSetpoint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbCurrentSetpoint_MouseUp);
			this.lblPowerFeedback.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblPowerFeedback.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblPowerFeedback.Location = new System.Drawing.Point(0x33, 0xf2);
			this.lblPowerFeedback.Name = "lbl_pow_fb";
			this.lblPowerFeedback.Size = new System.Drawing.Size(0x19, 13);
			this.lblPowerFeedback.TabIndex = 8;
			this.lblPowerFeedback.Text = "0.5 W";
			this.lblPowerFeedback.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblDiodeTemperature.AutoSize = true;
			this.lblDiodeTemperature.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblDiodeTemperature.Location = new System.Drawing.Point(3, 0x99);
			this.lblDiodeTemperature.Name = "lbl_diode_temp_fb1";
			this.lblDiodeTemperature.Size = new System.Drawing.Size(0x18, 13);
			this.lblDiodeTemperature.TabIndex = 5;
			this.lblDiodeTemperature.Text = "0 °C";
			this.lblDiodeTemperature.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.gbConsole.Controls.Add(this.btnConsoleLoad);
			this.gbConsole.Controls.Add(this.lblConsoleCommand);
			this.gbConsole.Controls.Add(this.lblConsoleResponse);
			this.gbConsole.Controls.Add(this.txtConsoleCommand);
			this.gbConsole.Controls.Add(this.txtConsoleResponse);
			this.gbConsole.Controls.Add(this.btnSend);
			this.gbConsole.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.gbConsole.Location = new System.Drawing.Point(9, 0x9d);
			this.gbConsole.Name = "gb_console";
			this.gbConsole.Size = new System.Drawing.Size(150, 0x88);
			this.gbConsole.TabIndex = 11;
			this.gbConsole.TabStop = false;
			this.gbConsole.Text = "Console :";
			this.btnConsoleLoad.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnConsoleLoad.Location = new System.Drawing.Point(0x60, 0x39);
			this.btnConsoleLoad.Name = "btn_console_load";
			this.btnConsoleLoad.Size = new System.Drawing.Size(0x2a, 0x17);
			this.btnConsoleLoad.TabIndex = 4;
			this.btnConsoleLoad.Text = "Load";
			this.btnConsoleLoad.UseVisualStyleBackColor = true;
			this.btnConsoleLoad.Click += new System.EventHandler(this.btnConsoleLoad_Click);
			this.lblConsoleCommand.AutoSize = true;
			this.lblConsoleCommand.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblConsoleCommand.Location = new System.Drawing.Point(6, 0x10);
			this.lblConsoleCommand.Name = "lbl_ConsoleCommand";
			this.lblConsoleCommand.Size = new System.Drawing.Size(0x36, 13);
			this.lblConsoleCommand.TabIndex = 3;
			this.lblConsoleCommand.Text = "Command :";
			this.lblConsoleResponse.AutoSize = true;
			this.lblConsoleResponse.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblConsoleResponse.Location = new System.Drawing.Point(6, 0x53);
			this.lblConsoleResponse.Name = "lbl_ConsoleResponse";
			this.lblConsoleResponse.Size = new System.Drawing.Size(0x2a, 13);
			this.lblConsoleResponse.TabIndex = 3;
			this.lblConsoleResponse.Text = "Reply :";
			this.gbSpControl.Controls.Add(this.txtPowerSetpoint);
			this.gbSpControl.Controls.Add(this.pbSpFeedback);
			this.gbSpControl.Controls.Add(this.lblPatsFlag);
			this.gbSpControl.Controls.Add(this.lblCurrentFeedback);
			this.gbSpControl.Controls.Add(this.tbPowerSetpoint);
			this.gbSpControl.Controls.Add(this.lblCurrentReading);
			this.gbSpControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.gbSpControl.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.gbSpControl.Location = new System.Drawing.Point(0xae, 0x1c);
			this.gbSpControl.Name = "gb_sp_control";
			this.gbSpControl.Size = new System.Drawing.Size(0x57, 265);
			this.gbSpControl.TabIndex = 12;
			this.gbSpControl.TabStop = false;
			this.gbSpControl.Text = "SP Mode";
			this.txtPowerSetpoint.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.txtPowerSetpoint.Location = new System.Drawing.Point(6, 0xef);
			this.txtPowerSetpoint.Name = "txtb_sp";
			this.txtPowerSetpoint.Size = new System.Drawing.Size(0x2d, 20);
			this.txtPowerSetpoint.TabIndex = 9;
			this.txtPowerSetpoint.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPowerSetpoint_KeyUp);
			this.pbSpFeedback.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
			this.pbSpFeedback.Color = System.Drawing.Color.RoyalBlue;
			this.pbSpFeedback.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.pbSpFeedback.Location = new System.Drawing.Point(40, 0x2c);
			this.pbSpFeedback.Maximum = 100;
			this.pbSpFeedback.Minimum = 0;
			this.pbSpFeedback.Name = "pb_sp_fb";
			this.pbSpFeedback.Size = new System.Drawing.Size(11, 0xb7);
			this.pbSpFeedback.Step = 1;
			this.pbSpFeedback.Style = VerticalProgressBar.Styles.Solid;
			this.pbSpFeedback.TabIndex = 20;
			this.pbSpFeedback.Value = 0;
			this.lblPatsFlag.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblPatsFlag.Location = new System.Drawing.Point(6, 0x13);
			this.lblPatsFlag.Name = "lbl_pats";
			this.lblPatsFlag.Size = new System.Drawing.Size(0x43, 0x10);
			this.lblPatsFlag.TabIndex = 8;
			this.lblPatsFlag.Text = "PATS";
			this.lblPatsFlag.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblPatsFlag.Visible = false;
			this.gbCwControl.Controls.Add(this.txtCwStep);
			this.gbCwControl.Controls.Add(this.btnCwStepDown);
			this.gbCwControl.Controls.Add(this.btnCwStepUp);
			this.gbCwControl.Controls.Add(this.pbCwFeedback);
			this.gbCwControl.Controls.Add(this.txtCurrentSetpoint);
			this.gbCwControl.Controls.Add(this.tbCurrentSetpoint);
			this.gbCwControl.Controls.Add(this.lblPowerFeedback);
			this.gbCwControl.Controls.Add(this.lblPowerReading);
			this.gbCwControl.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.gbCwControl.Location = new System.Drawing.Point(273, 0x1c);
			this.gbCwControl.Name = "gb_cuur_control";
			this.gbCwControl.Size = new System.Drawing.Size(0x52, 265);
			this.gbCwControl.TabIndex = 13;
			this.gbCwControl.TabStop = false;
			this.gbCwControl.Text = "CW Mode";
			this.txtCwStep.Location = new System.Drawing.Point(0x36, 0xa3);
			this.txtCwStep.Name = "txtb_cw_step";
			this.txtCwStep.Size = new System.Drawing.Size(0x25, 20);
			this.txtCwStep.TabIndex = 0x17;
			this.txtCwStep.Text = "0.2";
			this.btnCwStepDown.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnCwStepDown.Location = new System.Drawing.Point(0x37, 0xd7);
			this.btnCwStepDown.Name = "btn_cw_step_down";
			this.btnCwStepDown.Size = new System.Drawing.Size(0x15, 0x15);
			this.btnCwStepDown.TabIndex = 0x16;
			this.btnCwStepDown.Text = "-";
			this.btnCwStepDown.UseVisualStyleBackColor = true;
			this.btnCwStepDown.Click += new System.EventHandler(this.btnCwStepDown_Click);
			this.btnCwStepUp.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnCwStepUp.Location = new System.Drawing.Point(0x37, 0xc1);
			this.btnCwStepUp.Name = "btn_cw_step_up";
			this.btnCwStepUp.Size = new System.Drawing.Size(0x15, 0x15);
			this.btnCwStepUp.TabIndex = 0x16;
			this.btnCwStepUp.Text = "+";
			this.btnCwStepUp.UseVisualStyleBackColor = true;
			this.btnCwStepUp.Click += new System.EventHandler(this.btnCwStepUp_Click);
			this.pbCwFeedback.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
			this.pbCwFeedback.Color = System.Drawing.Color.RoyalBlue;
			this.pbCwFeedback.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.pbCwFeedback.Location = new System.Drawing.Point(40, 0x2c);
			this.pbCwFeedback.Maximum = 100;
			this.pbCwFeedback.Minimum = 0;
			this.pbCwFeedback.Name = "pb_cur_fb";
			this.pbCwFeedback.Size = new System.Drawing.Size(11, 0xb7);
			this.pbCwFeedback.Step = 1;
			this.pbCwFeedback.Style = VerticalProgressBar.Styles.Solid;
			this.pbCwFeedback.TabIndex = 0x15;
			this.pbCwFeedback.Value = 0;
			this.txtCurrentSetpoint.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.txtCurrentSetpoint.Location = new System.Drawing.Point(6, 0xef);
			this.txtCurrentSetpoint.Name = "txtb_current";
			this.txtCurrentSetpoint.Size = new System.Drawing.Size(0x2d, 20);
			this.txtCurrentSetpoint.TabIndex = 9;
			this.txtCurrentSetpoint.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCurrentSetpoint_KeyUp);
			this.btnPlot.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnPlot.Location = new System.Drawing.Point(0x173, 0xf1);
			this.btnPlot.Name = "btn_laser_active";
			this.btnPlot.Size = new System.Drawing.Size(100, 0x17);
			this.btnPlot.TabIndex = 15;
			this.btnPlot.Tag = string.Empty;
			this.btnPlot.Text = "Deactivate";
			this.btnPlot.UseVisualStyleBackColor = true;
			this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
			this.logTimer.Interval = 0x3e8;
			this.logTimer.Tick += new System.EventHandler(this.logTimer_Tick);
			this.gbTemperature.Controls.Add(this.txtTemperatureStep);
			this.gbTemperature.Controls.Add(this.lblDiodeTemperature);
			this.gbTemperature.Controls.Add(this.btnTemperatureStepDown);
			this.gbTemperature.Controls.Add(this.pbBaseTemperature);
			this.gbTemperature.Controls.Add(this.btnTemperatureStepUp);
			this.gbTemperature.Controls.Add(this.pbDiodeTemperature);
			this.gbTemperature.Controls.Add(this.lblBaseTemperatureCaption);
			this.gbTemperature.Controls.Add(this.lblDiodeCaption);
			this.gbTemperature.Controls.Add(this.lblTemperatureStep);
			this.gbTemperature.Controls.Add(this.lblTemperatureDiff);
			this.gbTemperature.Controls.Add(this.lblBaseTemperature);
			this.gbTemperature.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.gbTemperature.Location = new System.Drawing.Point(0x173, 0x1c);
			this.gbTemperature.Name = "groupBox1";
			this.gbTemperature.Size = new System.Drawing.Size(100, 0xbd);
			this.gbTemperature.TabIndex = 13;
			this.gbTemperature.TabStop = false;
			this.gbTemperature.Text = "Temperature";
			this.txtTemperatureStep.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.txtTemperatureStep.Location = new System.Drawing.Point(0x4c, 0x53);
			this.txtTemperatureStep.Name = "txtb_temp_step";
			this.txtTemperatureStep.Size = new System.Drawing.Size(0x25, 20);
			this.txtTemperatureStep.TabIndex = 0x17;
			this.txtTemperatureStep.Text = "0.2";
			this.btnTemperatureStepDown.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnTemperatureStepDown.Location = new System.Drawing.Point(80, 0x84);
			this.btnTemperatureStepDown.Name = "btn_tempstep_up";
			this.btnTemperatureStepDown.Size = new System.Drawing.Size(0x15, 0x15);
			this.btnTemperatureStepDown.TabIndex = 0x16;
			this.btnTemperatureStepDown.Text = "-";
			this.btnTemperatureStepDown.UseVisualStyleBackColor = true;
			this.btnTemperatureStepDown.Click += new System.EventHandler(this.btnTemperatureStepDown_Click);
			this.pbBaseTemperature.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
			this.pbBaseTemperature.Color = System.Drawing.Color.RoyalBlue;
			this.pbBaseTemperature.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.pbBaseTemperature.Location = new System.Drawing.Point(0x45, 0x1f);
			this.pbBaseTemperature.Maximum = 60;
			this.pbBaseTemperature.Minimum = 0;
			this.pbBaseTemperature.Name = "pb_diode_temp_fb2";
			this.pbBaseTemperature.Size = new System.Drawing.Size(10, 0x72);
			this.pbBaseTemperature.Step = 1;
			this.pbBaseTemperature.Style = VerticalProgressBar.Styles.Solid;
			this.pbBaseTemperature.TabIndex = 0x15;
			this.pbBaseTemperature.Value = 0;
			this.btnTemperatureStepUp.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnTemperatureStepUp.Location = new System.Drawing.Point(80, 0x6d);
			this.btnTemperatureStepUp.Name = "btn_tempstep_down";
			this.btnTemperatureStepUp.Size = new System.Drawing.Size(0x15, 0x15);
			this.btnTemperatureStepUp.TabIndex = 0x16;
			this.btnTemperatureStepUp.Text = "+";
			this.btnTemperatureStepUp.UseVisualStyleBackColor = true;
			this.btnTemperatureStepUp.Click += new System.EventHandler(this.btnTemperatureStepUp_Click);
			this.pbDiodeTemperature.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
			this.pbDiodeTemperature.Color = System.Drawing.Color.RoyalBlue;
			this.pbDiodeTemperature.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.pbDiodeTemperature.Location = new System.Drawing.Point(0x12, 0x1f);
			this.pbDiodeTemperature.Maximum = 60;
			this.pbDiodeTemperature.Minimum = 0;
			this.pbDiodeTemperature.Name = "pb_diode_temp_fb1";
			this.pbDiodeTemperature.Size = new System.Drawing.Size(10, 0x72);
			this.pbDiodeTemperature.Step = 1;
			this.pbDiodeTemperature.Style = VerticalProgressBar.Styles.Solid;
			this.pbDiodeTemperature.TabIndex = 0x15;
			this.pbDiodeTemperature.Value = 0;
			this.lblBaseTemperatureCaption.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblBaseTemperatureCaption.AutoSize = true;
			this.lblBaseTemperatureCaption.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblBaseTemperatureCaption.Location = new System.Drawing.Point(0x1c, 0x87);
			this.lblBaseTemperatureCaption.Name = "lbl_diode_temp_fb2";
			this.lblBaseTemperatureCaption.Size = new System.Drawing.Size(0x18, 13);
			this.lblBaseTemperatureCaption.TabIndex = 8;
			this.lblBaseTemperatureCaption.Text = "0 °C";
			this.lblBaseTemperatureCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblDiodeCaption.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblDiodeCaption.AutoSize = true;
			this.lblDiodeCaption.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblDiodeCaption.Location = new System.Drawing.Point(0x1c, 0x1c);
			this.lblDiodeCaption.Name = "lbl_diode_temp_fb1";
			this.lblDiodeCaption.Size = new System.Drawing.Size(0x1e, 13);
			this.lblDiodeCaption.TabIndex = 8;
			this.lblDiodeCaption.Text = "Diode";
			this.lblDiodeCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblTemperatureStep.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblTemperatureStep.AutoSize = true;
			this.lblTemperatureStep.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblTemperatureStep.Location = new System.Drawing.Point(0x38, 0xa8);
			this.lblTemperatureStep.Name = "lbl_diode_temp_fb3";
			this.lblTemperatureStep.Size = new System.Drawing.Size(0x23, 13);
			this.lblTemperatureStep.TabIndex = 8;
			this.lblTemperatureStep.Text = "Step °C";
			this.lblTemperatureStep.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblTemperatureDiff.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblTemperatureDiff.AutoSize = true;
			this.lblTemperatureDiff.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblTemperatureDiff.Location = new System.Drawing.Point(6, 0xa8);
			this.lblTemperatureDiff.Name = "lbl_temp_diff";
			this.lblTemperatureDiff.Size = new System.Drawing.Size(0x1f, 13);
			this.lblTemperatureDiff.TabIndex = 8;
			this.lblTemperatureDiff.Text = "Diff. °C";
			this.lblTemperatureDiff.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblBaseTemperature.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.lblBaseTemperature.AutoSize = true;
			this.lblBaseTemperature.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblBaseTemperature.Location = new System.Drawing.Point(0x35, 0x99);
			this.lblBaseTemperature.Name = "lbl_diode_temp_fb";
			this.lblBaseTemperature.Size = new System.Drawing.Size(0x18, 13);
			this.lblBaseTemperature.TabIndex = 5;
			this.lblBaseTemperature.Text = "0 °C";
			this.lblBaseTemperature.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.gbLaserControl.Controls.Add(this.panelRotation);
			this.gbLaserControl.Controls.Add(this.btnRearm);
			this.gbLaserControl.Controls.Add(this.btnLaserOff);
			this.gbLaserControl.Controls.Add(this.btnLaserOn);
			this.gbLaserControl.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.gbLaserControl.Location = new System.Drawing.Point(12, 30);
			this.gbLaserControl.Name = "gb_laser_control";
			this.gbLaserControl.Size = new System.Drawing.Size(0x93, 0x34);
			this.gbLaserControl.TabIndex = 0x18;
			this.gbLaserControl.TabStop = false;
			this.gbLaserControl.Text = "Laser control";
			this.panelRotation.BackgroundImage = (System.Drawing.Image)resources.GetObject("iconerotation");
			this.panelRotation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panelRotation.Location = new System.Drawing.Point(0x68, 12);
			this.panelRotation.Name = "panel_rotation";
			this.panelRotation.Size = new System.Drawing.Size(0x25, 0x22);
			this.panelRotation.TabIndex = 1;
			this.panelRotation.Visible = false;
			this.btnRearm.BackColor = SystemColors.Control;
			this.btnRearm.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnRearm.Location = new System.Drawing.Point(0x1a, 0x13);
			this.btnRearm.Name = "btn_rearm_laser";
			this.btnRearm.Size = new System.Drawing.Size(0x5c, 0x16);
			this.btnRearm.TabIndex = 0;
			this.btnRearm.Tag = string.Empty;
			this.btnRearm.Text = "REARM LASER";
			this.btnRearm.UseVisualStyleBackColor = false;
			this.btnRearm.Visible = false;
			this.btnRearm.Click += new System.EventHandler(this.btnRearm_Click);
			this.btnLaserOff.BackColor = SystemColors.Control;
			this.btnLaserOff.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnLaserOff.Location = new System.Drawing.Point(0x37, 0x13);
			this.btnLaserOff.Name = "btn_laser_off";
			this.btnLaserOff.Size = new System.Drawing.Size(0x2b, 0x16);
			this.btnLaserOff.TabIndex = 0;
			this.btnLaserOff.Text = "OFF";
			this.btnLaserOff.UseVisualStyleBackColor = false;
			this.btnLaserOff.Click += new System.EventHandler(this.btnLaserOff_Click);
			this.btnLaserOn.BackColor = SystemColors.Control;
			this.btnLaserOn.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnLaserOn.Location = new System.Drawing.Point(6, 0x13);
			this.btnLaserOn.Name = "btn_laser_on";
			this.btnLaserOn.Size = new System.Drawing.Size(0x2b, 0x16);
			this.btnLaserOn.TabIndex = 0;
			this.btnLaserOn.Text = "ON";
			this.btnLaserOn.UseVisualStyleBackColor = false;
			this.btnLaserOn.Click += new System.EventHandler(this.btnLaserOn_Click);
			this.btnShowConsole.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnShowConsole.Location = new System.Drawing.Point(0x173, 270);
			this.btnShowConsole.Name = "btn_console_show";
			this.btnShowConsole.Size = new System.Drawing.Size(100, 0x17);
			this.btnShowConsole.TabIndex = 15;
			this.btnShowConsole.Text = "Show Console";
			this.btnShowConsole.UseVisualStyleBackColor = true;
			this.btnShowConsole.Click += new System.EventHandler(this.btnShowConsole_Click);
			this.statusStrip.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.statusStrip.AutoSize = false;
			this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStrip.Font = new System.Drawing.Font("Arial Unicode MS", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblStatus, this.lblVpsControl, this.lblPats, this.lblExtraModule, this.lblCurrentStatus, this.lblCwValue, this.lblPowerStatus, this.lblSpModeOverride, this.lblVps });
			this.statusStrip.Location = new System.Drawing.Point(3, 301);
			this.statusStrip.Name = "statusStrip1";
			this.statusStrip.Size = new System.Drawing.Size(0x1dc, 0x16);
			this.statusStrip.TabIndex = 0x19;
			this.statusStrip.Text = "statusStrip1";
			this.lblStatus.BackColor = SystemColors.Control;
			this.lblStatus.ForeColor = SystemColors.ControlText;
			this.lblStatus.Name = "lblbx_status";
			this.lblStatus.Size = new System.Drawing.Size(0, 0x11);
			this.lblVpsControl.BackColor = SystemColors.Control;
			this.lblVpsControl.ForeColor = SystemColors.ControlText;
			this.lblVpsControl.Name = "lblbx_VPScontrol";
			this.lblVpsControl.Size = new System.Drawing.Size(0, 0x11);
			this.lblPats.Name = "lblbx_PATS";
			this.lblPats.Size = new System.Drawing.Size(0x27, 0x11);
			this.lblPats.Text = "PATS";
			this.lblPats.Visible = false;
			this.lblExtraModule.Name = "lblbx_extra_modul";
			this.lblExtraModule.Size = new System.Drawing.Size(0x2b, 0x11);
			this.lblExtraModule.Text = "SPB1 / SPG1";
			this.lblCurrentStatus.BackColor = SystemColors.Control;
			this.lblCurrentStatus.ForeColor = SystemColors.ControlText;
			this.lblCurrentStatus.Name = "lblbx_cur_fb";
			this.lblCurrentStatus.Size = new System.Drawing.Size(0x2c, 0x11);
			this.lblCurrentStatus.Text = "0.5 mW";
			this.lblCwValue.Font = new System.Drawing.Font("Arial Unicode MS", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblCwValue.Name = "lblbx_cur_def";
			this.lblCwValue.Size = new System.Drawing.Size(0x43, 0x11);
			this.lblCwValue.Text = "CW_Val";
			this.lblPowerStatus.Name = "lblbx_pow_fb";
			this.lblPowerStatus.Size = new System.Drawing.Size(0x20, 0x11);
			this.lblPowerStatus.Text = "0.5 W";
			this.lblSpModeOverride.Name = "lblbx_SPmode_override";
			this.lblSpModeOverride.Size = new System.Drawing.Size(0x2a, 0x11);
			this.lblSpModeOverride.Text = "SP mode";
			this.lblSpModeOverride.Visible = false;
			this.lblVps.Name = "lblbx_VPS";
			this.lblVps.Size = new System.Drawing.Size(20, 0x11);
			this.lblVps.Text = "23";
			this.lblVps.Visible = false;
			this.acquisitionTimer.Interval = 1000.0;
			this.acquisitionTimer.SynchronizingObject = this;
			this.acquisitionTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.acquisitionTimer_Elapsed);
			this.openFileDialog.FileName = "*.txt";
			this.txtEthernetSetting.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.txtEthernetSetting.Location = new System.Drawing.Point(0x1f6, 0x7e);
			this.txtEthernetSetting.Name = "txtb_ETHERNET_Port";
			this.txtEthernetSetting.Size = new System.Drawing.Size(100, 20);
			this.txtEthernetSetting.TabIndex = 0x1a;
			this.pollTimer.Interval = 10;
			this.pollTimer.Tick += new System.EventHandler(this.pollTimer_Tick);
			this.btnHideShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHideShow.Font = new System.Drawing.Font("Arial Unicode MS", 10f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.btnHideShow.Location = new System.Drawing.Point(0x17f, 1);
			this.btnHideShow.Name = "btn_Hide_Show";
			this.btnHideShow.Size = new System.Drawing.Size(0x1f, 0x15);
			this.btnHideShow.TabIndex = 0x1b;
			this.btnHideShow.Text = "Show";
			this.btnHideShow.UseVisualStyleBackColor = true;
			this.btnHideShow.Click += new System.EventHandler(this.btnHideShow_Click);
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Arial Unicode MS", 13f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.lblTitle.Location = new System.Drawing.Point(2, 2);
			this.lblTitle.Name = "txtb_title";
			this.lblTitle.Size = new System.Drawing.Size(40, 16);
			this.lblTitle.TabIndex = 0x1c;
			this.lblTitle.Text = "SBR";
			this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
			this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseMove);
			this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseUp);
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Font = new System.Drawing.Font("Arial Unicode MS", 10f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.btnExit.Location = new System.Drawing.Point(0x1bf, 1);
			this.btnExit.Name = "btn_exit";
			this.btnExit.Size = new System.Drawing.Size(0x1f, 0x15);
			this.btnExit.TabIndex = 0x1b;
			this.btnExit.Text = "Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			this.btnPin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPin.Font = new System.Drawing.Font("Arial Unicode MS", 10f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.btnPin.Location = new System.Drawing.Point(0x19f, 1);
			this.btnPin.Name = "btn_epingle";
			this.btnPin.Size = new System.Drawing.Size(0x1f, 0x15);
			this.btnPin.TabIndex = 0x1b;
			this.btnPin.Text = ">>|";
			this.btnPin.UseVisualStyleBackColor = true;
			this.btnPin.Click += new System.EventHandler(this.btnPin_Click);
			this.lblVersion.AutoSize = true;
			this.lblVersion.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblVersion.Location = new System.Drawing.Point(380, 0xdf);
			this.lblVersion.Name = "lblbx_version";
			this.lblVersion.Size = new System.Drawing.Size(0x26, 13);
			this.lblVersion.TabIndex = 29;
			this.lblVersion.Text = "2.6.9.2";
			this.lblAnalog.AutoSize = true;
			this.lblAnalog.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.lblAnalog.Location = new System.Drawing.Point(0x1a2, 0xdf);
			this.lblAnalog.Name = "lblbx_ANA";
			this.lblAnalog.Size = new System.Drawing.Size(0x23, 13);
			this.lblAnalog.TabIndex = 30;
			this.lblAnalog.Text = "Analog";
			this.btnSpbMode.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			this.btnSpbMode.Location = new System.Drawing.Point(0x173, 0xf1);
			this.btnSpbMode.Name = "btn_spb_mode";
			this.btnSpbMode.Size = new System.Drawing.Size(100, 0x17);
			this.btnSpbMode.TabIndex = 0x1f;
			this.btnSpbMode.Tag = string.Empty;
			this.btnSpbMode.Text = "Low Power ";
			this.btnSpbMode.UseVisualStyleBackColor = true;
			this.btnSpbMode.Visible = false;
			this.btnSpbMode.Click += new System.EventHandler(this.btnSpbMode_Click);
			this.tsLaserEnable.BackColor = SystemColors.Control;
			this.tsLaserEnable.Location = new System.Drawing.Point(314, 2);
			this.tsLaserEnable.Name = "cb_SPmode_override";
			this.tsLaserEnable.OffFont = new System.Drawing.Font("Arial Unicode MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tsLaserEnable.OffForeColor = System.Drawing.Color.White;
			this.tsLaserEnable.OffText = "Activate";
			this.tsLaserEnable.OnFont = new System.Drawing.Font("Arial Unicode MS", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tsLaserEnable.OnForeColor = System.Drawing.Color.White;
			this.tsLaserEnable.OnText = "Deactivate";
			this.tsLaserEnable.Size = new System.Drawing.Size(0x3f, 0x12);
			this.tsLaserEnable.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
			this.tsLaserEnable.TabIndex = 0x2c;
			this.tsLaserEnable.UseAnimation = false;
			this.tsLaserEnable.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.tsLaserEnable_CheckedChanged);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.ClientSize = new System.Drawing.Size(0x1e1, 0x145);
			base.Controls.Add(this.tsLaserEnable);
			base.Controls.Add(this.btnSpbMode);
			base.Controls.Add(this.lblAnalog);
			base.Controls.Add(this.lblVersion);
			base.Controls.Add(this.btnExit);
			base.Controls.Add(this.btnPin);
			base.Controls.Add(this.btnHideShow);
			base.Controls.Add(this.txtEthernetSetting);
			base.Controls.Add(this.statusStrip);
			base.Controls.Add(this.gbConsole);
			base.Controls.Add(this.gbLaserControl);
			base.Controls.Add(this.btnShowConsole);
			base.Controls.Add(this.btnPlot);
			base.Controls.Add(this.gbTemperature);
			base.Controls.Add(this.gbCwControl);
			base.Controls.Add(this.gbSpControl);
			base.Controls.Add(this.gbEmMode);
			base.Controls.Add(this.gbLeds);
			base.Controls.Add(this.gbCdrhMode);
			base.Controls.Add(this.lblTitle);
			base.Font = new System.Drawing.Font("Arial Unicode MS", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)resources.GetObject("icone");
			base.Location = new System.Drawing.Point(200, 0);
			base.MaximizeBox = false;
			base.Name = "LBXInterface";
			this.Opacity = 0.5;
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "BOXX";
			base.Deactivate += new System.EventHandler(this.LBXInterface_Deactivate);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LBXInterface_FormClosing);
			base.Load += new System.EventHandler(this.LBXInterface_Load);
			base.Shown += new System.EventHandler(this.LBXInterface_Shown);
			base.Paint += new System.Windows.Forms.PaintEventHandler(this.LBXInterface_Paint);
			base.Resize += new System.EventHandler(this.LBXInterface_Resize);
			((System.ComponentModel.ISupportInitialize)this.tbPowerSetpoint).EndInit();
			this.gbCdrhMode.ResumeLayout(false);
			this.gbCdrhMode.PerformLayout();
			this.gbLeds.ResumeLayout(false);
			this.gbLeds.PerformLayout();
			this.gbEmMode.ResumeLayout(false);
			this.gbEmMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.tbCurrentSetpoint).EndInit();
			this.gbConsole.ResumeLayout(false);
			this.gbConsole.PerformLayout();
			this.gbSpControl.ResumeLayout(false);
			this.gbSpControl.PerformLayout();
			this.gbCwControl.ResumeLayout(false);
			this.gbCwControl.PerformLayout();
			this.gbTemperature.ResumeLayout(false);
			this.gbTemperature.PerformLayout();
			this.gbLaserControl.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.acquisitionTimer).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
