/*
 * Declares only state for the SLIMInterface form: nested enums for channel, command frame, laser
 * setting, display bits and connection stage, then fields for readings, setpoints, log writers and
 * timing, then the form's controls, dialogs and timers. No field has an initializer except
 * displayFont. Every other field starts at its type's default value: false, 0, null,
 * DateTime.MinValue, or the enum member whose value is 0. Most of these enums give several names
 * to one value, so a comparison sees only the number, never which name was written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace BelsaTia
{
    public partial class SLIMInterface : Form
    {
        /// <summary>
        /// Values are USB=0 (also Boxx, BLOCK_ALARME, LAN, Torrenor_CCG), LNCC=1 (also Lncc, BOXX)
        /// and RS232=2 (also PortSerie, Serial). Aliases are equal, so a test against LAN also
        /// matches USB. ToString on a shared value may return any of its names, so the name cannot
        /// be relied on for parsing or display.
        /// </summary>
        private enum ChannelState { USB, Boxx = USB, BLOCK_ALARME = USB, LAN = USB, Torrenor_CCG = USB, LNCC, Lncc = LNCC, BOXX = LNCC, RS232, PortSerie = RS232, Serial = RS232 }

        /// <summary>
        /// None and Idle are 0, Identification and ReadDefaults are 1, and Internal and
        /// ReadInternal are 2. After them come SendDefaults=3, SendInternal=4, SendExtra=5 and
        /// ReadExtra=6. Inserting a member earlier in the list shifts every later value.
        /// </summary>
        private enum CommandFrame { None = 0, Idle = None, Identification, ReadDefaults = Identification, Internal, ReadInternal = Internal, SendDefaults, SendInternal, SendExtra, ReadExtra }

        /// <summary>
        /// Normal=0, Lncc, CCG and Extended are all 1, and Fault and Torrenor_CCG are both 2, so a
        /// field set to CCG cannot be told apart from one set to Extended.
        /// </summary>
        private enum LaserSettings { Normal = 0, Lncc, CCG = Lncc, Extended = Lncc, Fault, Torrenor_CCG = Fault }

        /// <summary>
        /// Each member is a single bit, so members combine with |. For example, Extended|Lncc is
        /// 1+4=5 and Fault|Mpa is 2+16=18.
        /// </summary>
        [Flags]
        private enum DisplayFlags
        {
            /// <summary>
            /// None is 0, so HasFlag(DisplayFlags.None) is true for every value. Test for no bits
            /// set with == DisplayFlags.None instead.
            /// </summary>
            None = 0, Extended = 1, Fault = 2, Lncc = 4,
            /// <summary>
            /// Tight, LnccDirect and Aom are the same bit 8 as AomLock, so setting any one of them
            /// makes all four test true. Bits 16, 32 and 64 below are shared by their groups in the
            /// same way.
            /// </summary>
            AomLock = 8, Tight = AomLock, LnccDirect = AomLock, Aom = AomLock,
            Mpa = 16, Scanning = Mpa, LnccChannel = Mpa, LaserChannel = Mpa,
            ConstantCurrent = 32, ExternalModulation = ConstantCurrent, DirectLaser = ConstantCurrent,
            Unlocked = 64, InternalModulation = Unlocked, CombinedLaser = Unlocked
        }

        /// <summary>
        /// Stages take the values 0 to 15 in declaration order, from Initialize=0 through
        /// Closed=15. Unlike the enums above, no value has two names.
        /// </summary>
        private enum ConnectionState { Initialize, DumpMemory, Start, WaitReady, WaitStable, ExtraCommands, SweepFirst, SweepSecond, SweepThird, Restore, Hold, NotReady, ReadError, Fault, Closing, Closed }


        #region declaration des variables

        public MelvoRia.LaserBoxx Boxx;

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public LNCCInterface parent_lncc;

        /// <summary>
        /// Held apart from channelState, so assigning one does not change the other.
        /// </summary>
        public bool IsUSB;

        /// <summary>
        /// Starts as value 0, which is ChannelState.USB and also Boxx, BLOCK_ALARME, LAN and
        /// Torrenor_CCG.
        /// </summary>
        private ChannelState channelState;

        public int position_lncc; //pour savoir quel lncc appelle l'interface SLIM

        private bool isConnected;
        private bool isBusy;
        private bool isBusy2;
        private bool isCommandPhase;
        private int logLineIndex;

        public bool interface_interne;

        public bool interface_uv;

        /// <summary>
        /// StreamWriter buffers its output: text reaches the file only on Flush or Dispose, or as
        /// it is written when AutoFlush is true. Without one of these, buffered lines are lost if
        /// the process ends.
        /// </summary>
        private StreamWriter logWriter;

        /// <summary>
        /// Until assigned, this field and the three DateTime fields below hold DateTime.MinValue.
        /// DateTime.Now minus an unassigned one gives a span of many centuries instead of an
        /// elapsed time.
        /// </summary>
        public DateTime date_debut;

        public DateTime date_debut_maj;

        public DateTime date_debut_cmd;

        public DateTime date_debut_debug;

        /// <summary>
        /// Buffers its output the same way as logWriter.
        /// </summary>
        private StreamWriter debugWriter;

        private int sampleIndex;

        private int errorCount;

        private int commandIndex;

        private double powerSetpoint;

        /// <summary>
        /// Starts as ConnectionState.Initialize, the stage with value 0.
        /// </summary>
        private ConnectionState currentState;

        private int powerLevel;

        private double currentValue;
        private double minValue;
        private double maxValue;
        private double averageValue;
        private bool isRising;

        private DateTime lastUpdateTime;

        private int bufferLength;

        private string fileNamePrefix;

        private int mode;

        /// <summary>
        /// Null until assigned, so reading Length or indexing it before then throws
        /// NullReferenceException.
        /// </summary>
        private string[] responseLines;

        private int timeoutMs;

        private int lineNumber;

        private int maxRetries;

        /// <summary>
        /// Defaults to 0, which reads as both CommandFrame.None and CommandFrame.Idle.
        /// </summary>
        private CommandFrame pendingRequest;

        private bool isLoggingEnabled;

        private bool isCalibrated;

        private int commandIndex2;

        private SerialLink laserLink;

        public bool Port_serie_isopen;

        private bool isInitialized;

        /// <summary>
        /// Built by the field initializer, which runs before the constructor body, once for each
        /// form instance.
        /// </summary>
        System.Drawing.Font displayFont = new System.Drawing.Font("Arial Narrow", 11, FontStyle.Regular);

        private bool isPaused;

        private int powerLevel2;

        private int modulationFrequency;

        private int temperatureReading;

        private int statusCode;

        private bool isShutterOpen;

        /// <summary>
        /// Defaults to LaserSettings.Normal, the value 0.
        /// </summary>
        private LaserSettings laserSettings;

        /// <summary>
        /// Defaults to DisplayFlags.None. A bit is added with |= and removed with &amp;= ~, for
        /// example monitorData &amp;= ~DisplayFlags.Fault.
        /// </summary>
        private DisplayFlags monitorData;

        private bool isEmissionOn;

        private int pointCounter;

        private int sequenceNumber;

        /// <summary>
        /// These decimal fields and the double fields above need an explicit cast to convert either
        /// way, such as (decimal)powerSetpoint.
        /// </summary>
        private decimal startPower;

        private decimal gainA;

        private decimal minPower;
        private decimal maxPower2;

        private decimal diodeCurrent;
        private decimal diodeVoltage;
        private decimal temperatureSetpoint;
        private decimal actualTemperature;
        private decimal offsetValue;
        private decimal extraValue;
        private decimal scaleFactor;

        private string serialNumber;

        private string calibrationState;

        private string configFilePath;

        private string outputDirectory;

        private int errorNumber;

        private bool isFastMode;

        private bool isAutoMode;

        private string lastCommand;

        private TimeSpan elapsedTime;

        private int clockTick;

        private bool isDirty;
        #endregion

        #region controles
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.GroupBox powerGroupBox;
        private System.Windows.Forms.Label powerLabel;
        private System.Windows.Forms.TextBox commandBox;
        private System.Windows.Forms.TextBox responseBox;
        private System.Windows.Forms.Button confirmButton;
        private System.Windows.Forms.Button disconnectButton;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Label temperatureLabel;
        private System.Windows.Forms.Label currentLabel;
        /// <summary>
        /// Setting ProgressBar.Value outside Minimum..Maximum throws ArgumentOutOfRangeException,
        /// so a reading must be clamped to that range first. The same holds for the other
        /// ProgressBar and TrackBar fields.
        /// </summary>
        private System.Windows.Forms.ProgressBar powerProgressBar;
        private System.Windows.Forms.ProgressBar currentProgressBar;
        private System.Windows.Forms.Label voltageLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label modelLabel;
        private System.Windows.Forms.ProgressBar temperatureProgressBar;
        private System.Windows.Forms.Label minLabel;
        /// <summary>
        /// TrackBar.Value is an int, so a reading such as 12.7 must be rounded or scaled to an int
        /// within Minimum..Maximum before it is set.
        /// </summary>
        private System.Windows.Forms.TrackBar powerTrackBar;
        private System.Windows.Forms.Label maxLabel;
        private System.Windows.Forms.Label setpointLabel;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.TextBox commandTextBox;
        private System.Windows.Forms.Label commandLabel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel connectionStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel modeStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel errorStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel timeStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel versionStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel portStatusLabel;
        private System.Windows.Forms.GroupBox controlGroupBox;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.GroupBox temperatureGroupBox;
        private System.Windows.Forms.Label statusLabel2;
        private VerticalProgressBar.VerticalProgressBar verticalPowerBar;
        private VerticalProgressBar.VerticalProgressBar verticalCurrentBar;
        private System.Windows.Forms.Label powerValueLabel;
        private System.Windows.Forms.Label currentValueLabel;
        private System.Windows.Forms.Label diodeLabel;
        private System.Windows.Forms.Label offsetLabel;
        private System.Windows.Forms.Label gainLabel;
        private System.Windows.Forms.GroupBox calibrationGroupBox;
        private System.Windows.Forms.TextBox calibrationTextBox;
        private VerticalProgressBar.VerticalProgressBar verticalTemperatureBar;
        private System.Windows.Forms.Label scaleLabel;
        private System.Windows.Forms.TrackBar scaleTrackBar;
        private System.Windows.Forms.ToolStripStatusLabel timerStatusLabel;
        private System.Windows.Forms.TextBox logTextBox;
        private System.Windows.Forms.TextBox responseTextBox;
        private System.Windows.Forms.Panel mainPanel;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
        /// set. The System.Windows.Forms timers raise Tick on the UI thread instead. Code that
        /// touches controls from Elapsed therefore needs Invoke or BeginInvoke.
        /// </summary>
        private System.Timers.Timer pollTimer;
        private System.Windows.Forms.Button exportButton;
        /// <summary>
        /// Raises Elapsed on a thread-pool thread, the same as pollTimer.
        /// </summary>
        private System.Timers.Timer logTimer;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.TextBox intervalTextBox;
        private System.Windows.Forms.Label delayLabel;
        private System.Windows.Forms.Label durationLabel;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Button browseButton;
        /// <summary>
        /// NumericUpDown.Value is a decimal, so it matches the decimal fields without a cast.
        /// Assigning it to an int field needs an explicit cast, which truncates: 3.9 becomes 3.
        /// </summary>
        private System.Windows.Forms.NumericUpDown intervalUpDown;
        private System.Windows.Forms.NumericUpDown delayUpDown;
        private System.Windows.Forms.NumericUpDown countUpDown;
        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.SaveFileDialog saveDialog;
        private System.Windows.Forms.ProgressBar exportProgressBar;
        private System.Windows.Forms.OpenFileDialog openConfigDialog;
        private System.Windows.Forms.Timer uiTimer;
        /// <summary>
        /// Raises Elapsed on a thread-pool thread, the same as pollTimer, so any control it updates
        /// needs Invoke.
        /// </summary>
        private System.Timers.Timer watchdogTimer;
        private System.Windows.Forms.Label watchdogLabel;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Button readButton;
        private System.Windows.Forms.GroupBox modeGroupBox;
        private System.Windows.Forms.RadioButton continuousRadioButton;
        private System.Windows.Forms.RadioButton pulsedRadioButton;
        private System.Windows.Forms.GroupBox progressGroup;
        private System.Windows.Forms.RadioButton shutterOpenRadioButton;
        private System.Windows.Forms.RadioButton shutterCloseRadioButton;
        private System.Windows.Forms.CheckBox autoStartCheckBox;
        private System.Windows.Forms.CheckBox logEnabledCheckBox;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Label percentLabel;
        private System.Windows.Forms.ProgressBar loadProgressBar;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label elapsedLabel;
        private System.Windows.Forms.Label loadLabel;
        private System.Windows.Forms.SaveFileDialog saveConfigDialog;
        private JCS.ToggleSwitch emissionToggle;
        private JCS.ToggleSwitch shutterToggle;
        private System.Windows.Forms.SaveFileDialog exportDialog;
        private System.Windows.Forms.OpenFileDialog importDialog;
        private System.Windows.Forms.Label sendLabel;
        private System.Windows.Forms.Label readLabel;
        private System.Windows.Forms.TextBox sendTextBox;
        private System.Windows.Forms.TextBox readTextBox;
        private System.Windows.Forms.TextBox minPowerTextBox;
        private System.Windows.Forms.TextBox maxPowerTextBox;
        private System.Windows.Forms.TextBox diodeCurrentTextBox;
        private System.Windows.Forms.TextBox diodeVoltageTextBox;
        private System.Windows.Forms.TextBox temperatureSetpointTextBox;
        private System.Windows.Forms.TextBox offsetTextBox;
        private System.Windows.Forms.TextBox gainTextBox;
        private System.Windows.Forms.TextBox scaleTextBox;
        private System.Windows.Forms.TextBox pollIntervalTextBox;
        private System.Windows.Forms.TextBox sequenceTextBox;
        private System.Windows.Forms.TextBox errorTextBox;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.TextBox statusTextBox;
        private System.Windows.Forms.Label statusTextLabel;
        private System.Windows.Forms.TextBox serialTextBox;
        private System.Windows.Forms.Label serialLabel;
        private System.Windows.Forms.TextBox firmwareTextBox;
        private System.Windows.Forms.Label firmwareLabel;
        private System.Windows.Forms.TextBox modelTextBox;
        private System.Windows.Forms.Label modelNameLabel;
        private System.Windows.Forms.TextBox elapsedTextBox;
        private System.Windows.Forms.TextBox counterTextBox;
        private System.Windows.Forms.TextBox lastCommandTextBox;
        private System.Windows.Forms.TextBox keyLockTextBox;
        private System.Windows.Forms.Label keyLockLabel;
        private System.Windows.Forms.CheckBox warmUpCheckBox;
        private System.Windows.Forms.Button setModeButton;
        private System.Windows.Forms.Button setCurrentButton;
        private System.Windows.Forms.Button setPowerButton;
        private System.Windows.Forms.Button openShutterButton;
        private System.Windows.Forms.Button closeShutterButton;
        private System.Windows.Forms.Button lockKeysButton;
        private System.Windows.Forms.Button unlockKeysButton;
        private System.Windows.Forms.Button restartButton;
        private System.Windows.Forms.OpenFileDialog openDataDialog;
        #endregion
    }
}
