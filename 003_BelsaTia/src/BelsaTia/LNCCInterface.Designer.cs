namespace BelsaTia
{
    partial class LNCCInterface
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.componentContainer != null))
            {
                this.componentContainer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.componentContainer = new System.ComponentModel.Container();
            this.pollTimer = new System.Windows.Forms.Timer(this.componentContainer);
            this.consoleGroup = new System.Windows.Forms.GroupBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.commandBox = new System.Windows.Forms.TextBox();
            this.commandTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.connectButton = new System.Windows.Forms.Button();
            this.debugButton = new System.Windows.Forms.Button();
            this.versionLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.powerBar = new System.Windows.Forms.ProgressBar();
            this.currentBar = new System.Windows.Forms.ProgressBar();
            this.powerLabel = new System.Windows.Forms.Label();
            this.currentLabel = new System.Windows.Forms.Label();
            this.temperatureBar = new System.Windows.Forms.ProgressBar();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.intensityTrackBar = new System.Windows.Forms.TrackBar();
            this.intensityLabel = new System.Windows.Forms.Label();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.frequencyTextBox = new System.Windows.Forms.TextBox();
            this.unitLabel = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.componentContainer);
            this.logTimer = new System.Timers.Timer();
            this.saveDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.modeGroup = new System.Windows.Forms.GroupBox();
            this.continuousRadio = new System.Windows.Forms.RadioButton();
            this.pulsedRadio = new System.Windows.Forms.RadioButton();
            this.externalRadio = new System.Windows.Forms.RadioButton();
            this.internalRadio = new System.Windows.Forms.RadioButton();
            this.standbyRadio = new System.Windows.Forms.RadioButton();
            this.scriptTextBox = new System.Windows.Forms.TextBox();
            this.monitorLabel1 = new System.Windows.Forms.Label();
            this.monitorLabel2 = new System.Windows.Forms.Label();
            this.monitorLabel3 = new System.Windows.Forms.Label();
            this.monitorLabel4 = new System.Windows.Forms.Label();
            this.monitorLabel5 = new System.Windows.Forms.Label();
            this.monitorLabel6 = new System.Windows.Forms.Label();
            this.monitorLabel7 = new System.Windows.Forms.Label();
            this.monitorLabel8 = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.mainStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.startButton = new System.Windows.Forms.Button();
            this.secondaryButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.modeGroup2 = new System.Windows.Forms.GroupBox();
            this.shutterRadio = new System.Windows.Forms.RadioButton();
            this.fmGroup = new System.Windows.Forms.GroupBox();
            this.fmRadio1 = new System.Windows.Forms.RadioButton();
            this.fmRadio2 = new System.Windows.Forms.RadioButton();
            this.elapsedStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.modeStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.gaRadio = new System.Windows.Forms.RadioButton();
            this.saveButton2 = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.shutter1Switch = new JCS.ToggleSwitch();
            this.shutter1Label = new System.Windows.Forms.Label();
            this.shutter2Switch = new JCS.ToggleSwitch();
            this.shutter3Switch = new JCS.ToggleSwitch();
            this.shutter4Switch = new JCS.ToggleSwitch();
            this.shutter2Label = new System.Windows.Forms.Label();
            this.shutter3Label = new System.Windows.Forms.Label();
            this.shutter4Label = new System.Windows.Forms.Label();
            this.fm1Switch = new JCS.ToggleSwitch();
            this.fm1Label = new System.Windows.Forms.Label();
            this.fm2Switch = new JCS.ToggleSwitch();
            this.fm2Label = new System.Windows.Forms.Label();
            this.fm3Switch = new JCS.ToggleSwitch();
            this.fm3Label = new System.Windows.Forms.Label();
            this.fm4Switch = new JCS.ToggleSwitch();
            this.fm4Label = new System.Windows.Forms.Label();
            this.fm5Switch = new JCS.ToggleSwitch();
            this.fm5Label = new System.Windows.Forms.Label();
            this.fm6Switch = new JCS.ToggleSwitch();
            this.fm6Label = new System.Windows.Forms.Label();
            this.ga1Switch = new JCS.ToggleSwitch();
            this.ga1Label = new System.Windows.Forms.Label();
            this.ga2Switch = new JCS.ToggleSwitch();
            this.ga2Label = new System.Windows.Forms.Label();
            this.ga3Switch = new JCS.ToggleSwitch();
            this.ga3Label = new System.Windows.Forms.Label();
            this.ga4Switch = new JCS.ToggleSwitch();
            this.ga4Label = new System.Windows.Forms.Label();
            this.mdaGroup = new System.Windows.Forms.GroupBox();
            this.mdaTextBox = new System.Windows.Forms.TextBox();
            this.mdaLabel = new System.Windows.Forms.Label();
            this.mdaTrackBar = new System.Windows.Forms.TrackBar();
            this.ethernetGroup = new System.Windows.Forms.GroupBox();
            this.mdbTextBox = new System.Windows.Forms.TextBox();
            this.mdbLabel = new System.Windows.Forms.Label();
            this.mdbTrackBar = new System.Windows.Forms.TrackBar();
            this.applyButton = new System.Windows.Forms.Button();
            this.mdual1Out2Label = new System.Windows.Forms.Label();
            this.mdual1Out1Label = new System.Windows.Forms.Label();
            this.mdual2Out2Label = new System.Windows.Forms.Label();
            this.mdual2Out1Label = new System.Windows.Forms.Label();
            this.mdaButton = new System.Windows.Forms.Button();
            this.fm1SetButton = new System.Windows.Forms.Button();
            this.fm2SetButton = new System.Windows.Forms.Button();
            this.fm3SetButton = new System.Windows.Forms.Button();
            this.fm4SetButton = new System.Windows.Forms.Button();
            this.fm5SetButton = new System.Windows.Forms.Button();
            this.fm6SetButton = new System.Windows.Forms.Button();
            this.ga4SetButton = new System.Windows.Forms.Button();
            this.ga3SetButton = new System.Windows.Forms.Button();
            this.ga2SetButton = new System.Windows.Forms.Button();
            this.ga1SetButton = new System.Windows.Forms.Button();
            this.exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.commandTimer = new System.Timers.Timer();
            this.mdaCheckBox = new System.Windows.Forms.CheckBox();
            this.mdbCheckBox = new System.Windows.Forms.CheckBox();
            this.consoleGroup.SuspendLayout();
            this.modeGroup.SuspendLayout();
            this.modeGroup2.SuspendLayout();
            this.fmGroup.SuspendLayout();
            this.mdaGroup.SuspendLayout();
            this.ethernetGroup.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intensityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdaTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdbTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // pollTimer
            // 
            this.pollTimer.Interval = 1000;
            this.pollTimer.Tick += new System.EventHandler(this.OnSequenceTimerTick);
            // 
            // consoleGroup
            // 
            this.consoleGroup.Location = new System.Drawing.Point(305, 27);
            this.consoleGroup.Size = new System.Drawing.Size(170, 150);
            this.consoleGroup.TabStop = false;
            this.consoleGroup.Controls.Add(this.debugButton);
            this.consoleGroup.Controls.Add(this.connectButton);
            this.consoleGroup.Controls.Add(this.saveButton);
            this.consoleGroup.Controls.Add(this.commandTextBox);
            this.consoleGroup.Controls.Add(this.commandBox);
            this.consoleGroup.Controls.Add(this.statusLabel);
            this.consoleGroup.Name = "consoleGroup";
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(6, 16);
            this.statusLabel.Size = new System.Drawing.Size(158, 13);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            // 
            // commandBox
            // 
            this.commandBox.Location = new System.Drawing.Point(6, 32);
            this.commandBox.Size = new System.Drawing.Size(158, 20);
            this.commandBox.Name = "commandBox";
            this.commandBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleClipboardShortcuts);
            // 
            // commandTextBox
            // 
            this.commandTextBox.Location = new System.Drawing.Point(6, 56);
            this.commandTextBox.Size = new System.Drawing.Size(158, 60);
            this.commandTextBox.Multiline = true;
            this.commandTextBox.Name = "commandTextBox";
            this.commandTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxReponse_KeyDown);
            this.commandTextBox.TextChanged += new System.EventHandler(this.textBoxReponse_textchanged);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(6, 120);
            this.saveButton.Size = new System.Drawing.Size(50, 22);
            this.saveButton.Name = "saveButton";
            this.saveButton.Click += new System.EventHandler(this.button3_Click);
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(60, 120);
            this.connectButton.Size = new System.Drawing.Size(50, 22);
            this.connectButton.Name = "connectButton";
            this.connectButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // debugButton
            // 
            this.debugButton.Location = new System.Drawing.Point(114, 120);
            this.debugButton.Size = new System.Drawing.Size(50, 22);
            this.debugButton.Name = "debugButton";
            this.debugButton.Click += new System.EventHandler(this.ToggleLogging);
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(8, 200);
            this.versionLabel.Size = new System.Drawing.Size(60, 13);
            this.versionLabel.Visible = false;
            this.versionLabel.Name = "versionLabel";
            // 
            // timeLabel
            // 
            this.timeLabel.Location = new System.Drawing.Point(70, 200);
            this.timeLabel.Size = new System.Drawing.Size(60, 13);
            this.timeLabel.Visible = false;
            this.timeLabel.Name = "timeLabel";
            // 
            // powerBar
            // 
            this.powerBar.Location = new System.Drawing.Point(8, 30);
            this.powerBar.Size = new System.Drawing.Size(60, 10);
            this.powerBar.Visible = false;
            this.powerBar.Name = "powerBar";
            // 
            // currentBar
            // 
            this.currentBar.Location = new System.Drawing.Point(8, 44);
            this.currentBar.Size = new System.Drawing.Size(60, 10);
            this.currentBar.Visible = false;
            this.currentBar.Name = "currentBar";
            // 
            // powerLabel
            // 
            this.powerLabel.Location = new System.Drawing.Point(70, 30);
            this.powerLabel.Size = new System.Drawing.Size(60, 13);
            this.powerLabel.Visible = false;
            this.powerLabel.Name = "powerLabel";
            // 
            // currentLabel
            // 
            this.currentLabel.Location = new System.Drawing.Point(70, 44);
            this.currentLabel.Size = new System.Drawing.Size(60, 13);
            this.currentLabel.Visible = false;
            this.currentLabel.Name = "currentLabel";
            // 
            // temperatureBar
            // 
            this.temperatureBar.Location = new System.Drawing.Point(8, 58);
            this.temperatureBar.Size = new System.Drawing.Size(60, 10);
            this.temperatureBar.Visible = false;
            this.temperatureBar.Name = "temperatureBar";
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.Location = new System.Drawing.Point(70, 58);
            this.temperatureLabel.Size = new System.Drawing.Size(60, 13);
            this.temperatureLabel.Visible = false;
            this.temperatureLabel.Name = "temperatureLabel";
            // 
            // intensityTrackBar
            // 
            this.intensityTrackBar.Location = new System.Drawing.Point(8, 72);
            this.intensityTrackBar.Size = new System.Drawing.Size(100, 45);
            this.intensityTrackBar.Maximum = 100;
            this.intensityTrackBar.TickFrequency = 25;
            this.intensityTrackBar.Visible = false;
            this.intensityTrackBar.Name = "intensityTrackBar";
            this.intensityTrackBar.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            this.intensityTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // intensityLabel
            // 
            this.intensityLabel.Location = new System.Drawing.Point(110, 72);
            this.intensityLabel.Size = new System.Drawing.Size(40, 13);
            this.intensityLabel.Visible = false;
            this.intensityLabel.Name = "intensityLabel";
            // 
            // frequencyLabel
            // 
            this.frequencyLabel.Location = new System.Drawing.Point(110, 88);
            this.frequencyLabel.Size = new System.Drawing.Size(40, 13);
            this.frequencyLabel.Visible = false;
            this.frequencyLabel.Name = "frequencyLabel";
            // 
            // frequencyTextBox
            // 
            this.frequencyTextBox.Location = new System.Drawing.Point(8, 120);
            this.frequencyTextBox.Size = new System.Drawing.Size(60, 20);
            this.frequencyTextBox.Visible = false;
            this.frequencyTextBox.Name = "frequencyTextBox";
            // 
            // unitLabel
            // 
            this.unitLabel.Location = new System.Drawing.Point(70, 122);
            this.unitLabel.Size = new System.Drawing.Size(30, 13);
            this.unitLabel.Visible = false;
            this.unitLabel.Name = "unitLabel";
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.timer_log_Tick);
            // 
            // logTimer
            // 
            this.logTimer.Interval = 1000D;
            this.logTimer.SynchronizingObject = this;
            this.logTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer3_Tick);
            // 
            // saveDialog
            // 
            // 
            // openFileDialog
            // 
            // 
            // modeGroup
            // 
            this.modeGroup.Location = new System.Drawing.Point(305, 27);
            this.modeGroup.Size = new System.Drawing.Size(170, 150);
            this.modeGroup.TabStop = false;
            this.modeGroup.Visible = false;
            this.modeGroup.Controls.Add(this.scriptTextBox);
            this.modeGroup.Controls.Add(this.standbyRadio);
            this.modeGroup.Controls.Add(this.internalRadio);
            this.modeGroup.Controls.Add(this.externalRadio);
            this.modeGroup.Controls.Add(this.pulsedRadio);
            this.modeGroup.Controls.Add(this.continuousRadio);
            this.modeGroup.Name = "modeGroup";
            // 
            // continuousRadio
            // 
            this.continuousRadio.Location = new System.Drawing.Point(6, 16);
            this.continuousRadio.Size = new System.Drawing.Size(80, 17);
            this.continuousRadio.Name = "continuousRadio";
            // 
            // pulsedRadio
            // 
            this.pulsedRadio.Location = new System.Drawing.Point(6, 34);
            this.pulsedRadio.Size = new System.Drawing.Size(80, 17);
            this.pulsedRadio.Name = "pulsedRadio";
            // 
            // externalRadio
            // 
            this.externalRadio.Location = new System.Drawing.Point(6, 52);
            this.externalRadio.Size = new System.Drawing.Size(80, 17);
            this.externalRadio.Name = "externalRadio";
            // 
            // internalRadio
            // 
            this.internalRadio.Location = new System.Drawing.Point(6, 70);
            this.internalRadio.Size = new System.Drawing.Size(80, 17);
            this.internalRadio.Name = "internalRadio";
            // 
            // standbyRadio
            // 
            this.standbyRadio.Location = new System.Drawing.Point(6, 88);
            this.standbyRadio.Size = new System.Drawing.Size(80, 17);
            this.standbyRadio.Name = "standbyRadio";
            // 
            // scriptTextBox
            // 
            this.scriptTextBox.Location = new System.Drawing.Point(90, 16);
            this.scriptTextBox.Size = new System.Drawing.Size(74, 128);
            this.scriptTextBox.Multiline = true;
            this.scriptTextBox.Name = "scriptTextBox";
            this.scriptTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCommande_KeyDown);
            // 
            // monitorLabel1
            // 
            this.monitorLabel1.Location = new System.Drawing.Point(8, 200);
            this.monitorLabel1.Size = new System.Drawing.Size(60, 13);
            this.monitorLabel1.Visible = false;
            this.monitorLabel1.Name = "monitorLabel1";
            // 
            // monitorLabel2
            // 
            this.monitorLabel2.Location = new System.Drawing.Point(8, 200);
            this.monitorLabel2.Size = new System.Drawing.Size(60, 13);
            this.monitorLabel2.Visible = false;
            this.monitorLabel2.Name = "monitorLabel2";
            // 
            // monitorLabel3
            // 
            this.monitorLabel3.Location = new System.Drawing.Point(8, 200);
            this.monitorLabel3.Size = new System.Drawing.Size(60, 13);
            this.monitorLabel3.Visible = false;
            this.monitorLabel3.Name = "monitorLabel3";
            // 
            // monitorLabel4
            // 
            this.monitorLabel4.Location = new System.Drawing.Point(8, 200);
            this.monitorLabel4.Size = new System.Drawing.Size(60, 13);
            this.monitorLabel4.Visible = false;
            this.monitorLabel4.Name = "monitorLabel4";
            // 
            // monitorLabel5
            // 
            this.monitorLabel5.Location = new System.Drawing.Point(8, 200);
            this.monitorLabel5.Size = new System.Drawing.Size(60, 13);
            this.monitorLabel5.Visible = false;
            this.monitorLabel5.Name = "monitorLabel5";
            // 
            // monitorLabel6
            // 
            this.monitorLabel6.Location = new System.Drawing.Point(8, 200);
            this.monitorLabel6.Size = new System.Drawing.Size(60, 13);
            this.monitorLabel6.Visible = false;
            this.monitorLabel6.Name = "monitorLabel6";
            // 
            // monitorLabel7
            // 
            this.monitorLabel7.Location = new System.Drawing.Point(8, 200);
            this.monitorLabel7.Size = new System.Drawing.Size(60, 13);
            this.monitorLabel7.Visible = false;
            this.monitorLabel7.Name = "monitorLabel7";
            // 
            // monitorLabel8
            // 
            this.monitorLabel8.Location = new System.Drawing.Point(2, 2);
            this.monitorLabel8.Size = new System.Drawing.Size(28, 13);
            this.monitorLabel8.Name = "monitorLabel8";
            this.monitorLabel8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.entete_MouseDown);
            this.monitorLabel8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.entete_MouseMove);
            this.monitorLabel8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.entete_MouseUp);
            // 
            // statusStrip
            // 
            this.statusStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusStrip.AutoSize = false;
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainStatusLabel,
            this.elapsedStatusLabel,
            this.modeStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(2, 219);
            this.statusStrip.Size = new System.Drawing.Size(476, 22);
            this.statusStrip.Name = "statusStrip";
            // 
            // mainStatusLabel
            // 
            this.mainStatusLabel.Name = "mainStatusLabel";
            // 
            // startButton
            // 
            this.startButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.startButton.Location = new System.Drawing.Point(383, 1);
            this.startButton.Size = new System.Drawing.Size(31, 21);
            this.startButton.Name = "startButton";
            this.startButton.Click += new System.EventHandler(this.print_apparence);
            // 
            // secondaryButton
            // 
            this.secondaryButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.secondaryButton.Location = new System.Drawing.Point(415, 1);
            this.secondaryButton.Size = new System.Drawing.Size(31, 21);
            this.secondaryButton.Name = "secondaryButton";
            this.secondaryButton.Click += new System.EventHandler(this.epingle_Click);
            // 
            // resetButton
            // 
            this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetButton.Location = new System.Drawing.Point(447, 1);
            this.resetButton.Size = new System.Drawing.Size(31, 21);
            this.resetButton.Name = "resetButton";
            this.resetButton.Click += new System.EventHandler(this.Form6_accordion_button_close);
            // 
            // modeGroup2
            // 
            this.modeGroup2.Location = new System.Drawing.Point(8, 27);
            this.modeGroup2.Size = new System.Drawing.Size(75, 60);
            this.modeGroup2.TabStop = false;
            this.modeGroup2.Controls.Add(this.gaRadio);
            this.modeGroup2.Controls.Add(this.shutterRadio);
            this.modeGroup2.Name = "modeGroup2";
            // 
            // shutterRadio
            // 
            this.shutterRadio.Location = new System.Drawing.Point(6, 16);
            this.shutterRadio.Size = new System.Drawing.Size(60, 17);
            this.shutterRadio.Name = "shutterRadio";
            this.shutterRadio.CheckedChanged += new System.EventHandler(this.aom1ON_CheckedChanged);
            // 
            // fmGroup
            // 
            this.fmGroup.Location = new System.Drawing.Point(88, 27);
            this.fmGroup.Size = new System.Drawing.Size(75, 60);
            this.fmGroup.TabStop = false;
            this.fmGroup.Controls.Add(this.fmRadio2);
            this.fmGroup.Controls.Add(this.fmRadio1);
            this.fmGroup.Name = "fmGroup";
            // 
            // fmRadio1
            // 
            this.fmRadio1.Location = new System.Drawing.Point(6, 16);
            this.fmRadio1.Size = new System.Drawing.Size(60, 17);
            this.fmRadio1.Name = "fmRadio1";
            // 
            // fmRadio2
            // 
            this.fmRadio2.Location = new System.Drawing.Point(6, 36);
            this.fmRadio2.Size = new System.Drawing.Size(60, 17);
            this.fmRadio2.Name = "fmRadio2";
            this.fmRadio2.CheckedChanged += new System.EventHandler(this.aom1OFF_CheckedChanged);
            // 
            // elapsedStatusLabel
            // 
            this.elapsedStatusLabel.Name = "elapsedStatusLabel";
            // 
            // modeStatusLabel
            // 
            this.modeStatusLabel.Name = "modeStatusLabel";
            // 
            // gaRadio
            // 
            this.gaRadio.Location = new System.Drawing.Point(6, 36);
            this.gaRadio.Size = new System.Drawing.Size(60, 17);
            this.gaRadio.Name = "gaRadio";
            // 
            // saveButton2
            // 
            this.saveButton2.Location = new System.Drawing.Point(305, 180);
            this.saveButton2.Size = new System.Drawing.Size(80, 22);
            this.saveButton2.Name = "saveButton2";
            this.saveButton2.Click += new System.EventHandler(this.button4_Click);
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(390, 180);
            this.loadButton.Size = new System.Drawing.Size(80, 22);
            this.loadButton.Name = "loadButton";
            this.loadButton.Click += new System.EventHandler(this.button5_Click);
            // 
            // shutter1Switch
            // 
            this.shutter1Switch.Location = new System.Drawing.Point(90, 30);
            this.shutter1Switch.Size = new System.Drawing.Size(70, 18);
            this.shutter1Switch.OffForeColor = System.Drawing.Color.White;
            this.shutter1Switch.OnForeColor = System.Drawing.Color.White;
            this.shutter1Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.shutter1Switch.UseAnimation = false;
            this.shutter1Switch.Name = "shutter1Switch";
            this.shutter1Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.mdual1fib1_on_CheckedChanged);
            // 
            // shutter1Label
            // 
            this.shutter1Label.Location = new System.Drawing.Point(8, 33);
            this.shutter1Label.Size = new System.Drawing.Size(60, 13);
            this.shutter1Label.Name = "shutter1Label";
            // 
            // shutter2Switch
            // 
            this.shutter2Switch.Location = new System.Drawing.Point(90, 50);
            this.shutter2Switch.Size = new System.Drawing.Size(70, 18);
            this.shutter2Switch.OffForeColor = System.Drawing.Color.White;
            this.shutter2Switch.OnForeColor = System.Drawing.Color.White;
            this.shutter2Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.shutter2Switch.UseAnimation = false;
            this.shutter2Switch.Name = "shutter2Switch";
            this.shutter2Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.mdual1fib2_on_CheckedChanged);
            // 
            // shutter3Switch
            // 
            this.shutter3Switch.Location = new System.Drawing.Point(90, 70);
            this.shutter3Switch.Size = new System.Drawing.Size(70, 18);
            this.shutter3Switch.OffForeColor = System.Drawing.Color.White;
            this.shutter3Switch.OnForeColor = System.Drawing.Color.White;
            this.shutter3Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.shutter3Switch.UseAnimation = false;
            this.shutter3Switch.Name = "shutter3Switch";
            this.shutter3Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.mdual2fib1_on_CheckedChanged);
            // 
            // shutter4Switch
            // 
            this.shutter4Switch.Location = new System.Drawing.Point(90, 90);
            this.shutter4Switch.Size = new System.Drawing.Size(70, 18);
            this.shutter4Switch.OffForeColor = System.Drawing.Color.White;
            this.shutter4Switch.OnForeColor = System.Drawing.Color.White;
            this.shutter4Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.shutter4Switch.UseAnimation = false;
            this.shutter4Switch.Name = "shutter4Switch";
            this.shutter4Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.mdual2fib2_on_CheckedChanged);
            // 
            // shutter2Label
            // 
            this.shutter2Label.Location = new System.Drawing.Point(8, 53);
            this.shutter2Label.Size = new System.Drawing.Size(60, 13);
            this.shutter2Label.Name = "shutter2Label";
            // 
            // shutter3Label
            // 
            this.shutter3Label.Location = new System.Drawing.Point(8, 73);
            this.shutter3Label.Size = new System.Drawing.Size(60, 13);
            this.shutter3Label.Name = "shutter3Label";
            // 
            // shutter4Label
            // 
            this.shutter4Label.Location = new System.Drawing.Point(8, 93);
            this.shutter4Label.Size = new System.Drawing.Size(60, 13);
            this.shutter4Label.Name = "shutter4Label";
            // 
            // fm1Switch
            // 
            this.fm1Switch.Location = new System.Drawing.Point(90, 110);
            this.fm1Switch.Size = new System.Drawing.Size(70, 18);
            this.fm1Switch.OffForeColor = System.Drawing.Color.White;
            this.fm1Switch.OnForeColor = System.Drawing.Color.White;
            this.fm1Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.fm1Switch.UseAnimation = false;
            this.fm1Switch.Name = "fm1Switch";
            this.fm1Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FLPM1_on_CheckedChanged);
            // 
            // fm1Label
            // 
            this.fm1Label.Location = new System.Drawing.Point(8, 113);
            this.fm1Label.Size = new System.Drawing.Size(60, 13);
            this.fm1Label.Name = "fm1Label";
            // 
            // fm2Switch
            // 
            this.fm2Switch.Location = new System.Drawing.Point(90, 130);
            this.fm2Switch.Size = new System.Drawing.Size(70, 18);
            this.fm2Switch.OffForeColor = System.Drawing.Color.White;
            this.fm2Switch.OnForeColor = System.Drawing.Color.White;
            this.fm2Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.fm2Switch.UseAnimation = false;
            this.fm2Switch.Name = "fm2Switch";
            this.fm2Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FLPM2_on_CheckedChanged);
            // 
            // fm2Label
            // 
            this.fm2Label.Location = new System.Drawing.Point(8, 133);
            this.fm2Label.Size = new System.Drawing.Size(60, 13);
            this.fm2Label.Name = "fm2Label";
            // 
            // fm3Switch
            // 
            this.fm3Switch.Location = new System.Drawing.Point(90, 150);
            this.fm3Switch.Size = new System.Drawing.Size(70, 18);
            this.fm3Switch.OffForeColor = System.Drawing.Color.White;
            this.fm3Switch.OnForeColor = System.Drawing.Color.White;
            this.fm3Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.fm3Switch.UseAnimation = false;
            this.fm3Switch.Name = "fm3Switch";
            this.fm3Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FLPM3_on_CheckedChanged);
            // 
            // fm3Label
            // 
            this.fm3Label.Location = new System.Drawing.Point(8, 153);
            this.fm3Label.Size = new System.Drawing.Size(60, 13);
            this.fm3Label.Name = "fm3Label";
            // 
            // fm4Switch
            // 
            this.fm4Switch.Location = new System.Drawing.Point(90, 170);
            this.fm4Switch.Size = new System.Drawing.Size(70, 18);
            this.fm4Switch.OffForeColor = System.Drawing.Color.White;
            this.fm4Switch.OnForeColor = System.Drawing.Color.White;
            this.fm4Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.fm4Switch.UseAnimation = false;
            this.fm4Switch.Name = "fm4Switch";
            this.fm4Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FLPM4_on_CheckedChanged);
            // 
            // fm4Label
            // 
            this.fm4Label.Location = new System.Drawing.Point(8, 173);
            this.fm4Label.Size = new System.Drawing.Size(60, 13);
            this.fm4Label.Name = "fm4Label";
            // 
            // fm5Switch
            // 
            this.fm5Switch.Location = new System.Drawing.Point(90, 190);
            this.fm5Switch.Size = new System.Drawing.Size(70, 18);
            this.fm5Switch.OffForeColor = System.Drawing.Color.White;
            this.fm5Switch.OnForeColor = System.Drawing.Color.White;
            this.fm5Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.fm5Switch.UseAnimation = false;
            this.fm5Switch.Name = "fm5Switch";
            this.fm5Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FLPM5_on_CheckedChanged);
            // 
            // fm5Label
            // 
            this.fm5Label.Location = new System.Drawing.Point(8, 193);
            this.fm5Label.Size = new System.Drawing.Size(60, 13);
            this.fm5Label.Name = "fm5Label";
            // 
            // fm6Switch
            // 
            this.fm6Switch.Location = new System.Drawing.Point(90, 210);
            this.fm6Switch.Size = new System.Drawing.Size(70, 18);
            this.fm6Switch.OffForeColor = System.Drawing.Color.White;
            this.fm6Switch.OnForeColor = System.Drawing.Color.White;
            this.fm6Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.fm6Switch.UseAnimation = false;
            this.fm6Switch.Name = "fm6Switch";
            this.fm6Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FLPM6_on_CheckedChanged);
            // 
            // fm6Label
            // 
            this.fm6Label.Location = new System.Drawing.Point(8, 213);
            this.fm6Label.Size = new System.Drawing.Size(60, 13);
            this.fm6Label.Name = "fm6Label";
            // 
            // ga1Switch
            // 
            this.ga1Switch.Location = new System.Drawing.Point(90, 230);
            this.ga1Switch.Size = new System.Drawing.Size(70, 18);
            this.ga1Switch.OffForeColor = System.Drawing.Color.White;
            this.ga1Switch.OnForeColor = System.Drawing.Color.White;
            this.ga1Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.ga1Switch.UseAnimation = false;
            this.ga1Switch.Name = "ga1Switch";
            this.ga1Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FSTM1_on_CheckedChanged);
            // 
            // ga1Label
            // 
            this.ga1Label.Location = new System.Drawing.Point(8, 233);
            this.ga1Label.Size = new System.Drawing.Size(60, 13);
            this.ga1Label.Name = "ga1Label";
            // 
            // ga2Switch
            // 
            this.ga2Switch.Location = new System.Drawing.Point(90, 250);
            this.ga2Switch.Size = new System.Drawing.Size(70, 18);
            this.ga2Switch.OffForeColor = System.Drawing.Color.White;
            this.ga2Switch.OnForeColor = System.Drawing.Color.White;
            this.ga2Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.ga2Switch.UseAnimation = false;
            this.ga2Switch.Name = "ga2Switch";
            this.ga2Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FSTM2_on_CheckedChanged);
            // 
            // ga2Label
            // 
            this.ga2Label.Location = new System.Drawing.Point(8, 253);
            this.ga2Label.Size = new System.Drawing.Size(60, 13);
            this.ga2Label.Name = "ga2Label";
            // 
            // ga3Switch
            // 
            this.ga3Switch.Location = new System.Drawing.Point(90, 270);
            this.ga3Switch.Size = new System.Drawing.Size(70, 18);
            this.ga3Switch.OffForeColor = System.Drawing.Color.White;
            this.ga3Switch.OnForeColor = System.Drawing.Color.White;
            this.ga3Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.ga3Switch.UseAnimation = false;
            this.ga3Switch.Name = "ga3Switch";
            this.ga3Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FSTM3_on_CheckedChanged);
            // 
            // ga3Label
            // 
            this.ga3Label.Location = new System.Drawing.Point(8, 273);
            this.ga3Label.Size = new System.Drawing.Size(60, 13);
            this.ga3Label.Name = "ga3Label";
            // 
            // ga4Switch
            // 
            this.ga4Switch.Location = new System.Drawing.Point(90, 290);
            this.ga4Switch.Size = new System.Drawing.Size(70, 18);
            this.ga4Switch.OffForeColor = System.Drawing.Color.White;
            this.ga4Switch.OnForeColor = System.Drawing.Color.White;
            this.ga4Switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.ga4Switch.UseAnimation = false;
            this.ga4Switch.Name = "ga4Switch";
            this.ga4Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.FSTM4_on_CheckedChanged);
            // 
            // ga4Label
            // 
            this.ga4Label.Location = new System.Drawing.Point(8, 293);
            this.ga4Label.Size = new System.Drawing.Size(60, 13);
            this.ga4Label.Name = "ga4Label";
            // 
            // mdaGroup
            // 
            this.mdaGroup.Location = new System.Drawing.Point(170, 27);
            this.mdaGroup.Size = new System.Drawing.Size(130, 90);
            this.mdaGroup.TabStop = false;
            this.mdaGroup.Controls.Add(this.mdaCheckBox);
            this.mdaGroup.Controls.Add(this.mdaButton);
            this.mdaGroup.Controls.Add(this.mdual1Out1Label);
            this.mdaGroup.Controls.Add(this.mdual1Out2Label);
            this.mdaGroup.Controls.Add(this.mdaTrackBar);
            this.mdaGroup.Controls.Add(this.mdaLabel);
            this.mdaGroup.Controls.Add(this.mdaTextBox);
            this.mdaGroup.Name = "mdaGroup";
            // 
            // mdaTextBox
            // 
            this.mdaTextBox.Location = new System.Drawing.Point(94, 16);
            this.mdaTextBox.Size = new System.Drawing.Size(32, 20);
            this.mdaTextBox.Name = "mdaTextBox";
            this.mdaTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mdual1fib1_text_KeyDown);
            // 
            // mdaLabel
            // 
            this.mdaLabel.Location = new System.Drawing.Point(94, 40);
            this.mdaLabel.Size = new System.Drawing.Size(14, 13);
            this.mdaLabel.Name = "mdaLabel";
            // 
            // mdaTrackBar
            // 
            this.mdaTrackBar.Location = new System.Drawing.Point(3, 16);
            this.mdaTrackBar.Size = new System.Drawing.Size(90, 45);
            this.mdaTrackBar.Maximum = 100;
            this.mdaTrackBar.TickFrequency = 25;
            this.mdaTrackBar.Name = "mdaTrackBar";
            this.mdaTrackBar.ValueChanged += new System.EventHandler(this.mdual1fib1_pwr_ValueChanged);
            this.mdaTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mdual1fib1_pwr_MouseUp);
            // 
            // ethernetGroup
            // 
            this.ethernetGroup.Location = new System.Drawing.Point(170, 122);
            this.ethernetGroup.Size = new System.Drawing.Size(130, 90);
            this.ethernetGroup.TabStop = false;
            this.ethernetGroup.Controls.Add(this.mdbCheckBox);
            this.ethernetGroup.Controls.Add(this.mdual2Out1Label);
            this.ethernetGroup.Controls.Add(this.mdual2Out2Label);
            this.ethernetGroup.Controls.Add(this.applyButton);
            this.ethernetGroup.Controls.Add(this.mdbTrackBar);
            this.ethernetGroup.Controls.Add(this.mdbLabel);
            this.ethernetGroup.Controls.Add(this.mdbTextBox);
            this.ethernetGroup.Name = "ethernetGroup";
            // 
            // mdbTextBox
            // 
            this.mdbTextBox.Location = new System.Drawing.Point(94, 16);
            this.mdbTextBox.Size = new System.Drawing.Size(32, 20);
            this.mdbTextBox.Name = "mdbTextBox";
            this.mdbTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mdual1fib2_text_KeyDown);
            // 
            // mdbLabel
            // 
            this.mdbLabel.Location = new System.Drawing.Point(94, 40);
            this.mdbLabel.Size = new System.Drawing.Size(14, 13);
            this.mdbLabel.Name = "mdbLabel";
            // 
            // mdbTrackBar
            // 
            this.mdbTrackBar.Location = new System.Drawing.Point(3, 16);
            this.mdbTrackBar.Size = new System.Drawing.Size(90, 45);
            this.mdbTrackBar.Maximum = 100;
            this.mdbTrackBar.TickFrequency = 25;
            this.mdbTrackBar.Name = "mdbTrackBar";
            this.mdbTrackBar.ValueChanged += new System.EventHandler(this.mdual1fib2_pwr_ValueChanged);
            this.mdbTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mdual1fib2_pwr_MouseUp);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(110, 38);
            this.applyButton.Size = new System.Drawing.Size(16, 16);
            this.applyButton.Name = "applyButton";
            this.applyButton.Click += new System.EventHandler(this.button36_Click);
            // 
            // mdual1Out2Label
            // 
            this.mdual1Out2Label.Location = new System.Drawing.Point(66, 70);
            this.mdual1Out2Label.Size = new System.Drawing.Size(60, 13);
            this.mdual1Out2Label.Name = "mdual1Out2Label";
            // 
            // mdual1Out1Label
            // 
            this.mdual1Out1Label.Location = new System.Drawing.Point(3, 70);
            this.mdual1Out1Label.Size = new System.Drawing.Size(60, 13);
            this.mdual1Out1Label.Name = "mdual1Out1Label";
            // 
            // mdual2Out2Label
            // 
            this.mdual2Out2Label.Location = new System.Drawing.Point(66, 70);
            this.mdual2Out2Label.Size = new System.Drawing.Size(60, 13);
            this.mdual2Out2Label.Name = "mdual2Out2Label";
            // 
            // mdual2Out1Label
            // 
            this.mdual2Out1Label.Location = new System.Drawing.Point(3, 70);
            this.mdual2Out1Label.Size = new System.Drawing.Size(60, 13);
            this.mdual2Out1Label.Name = "mdual2Out1Label";
            // 
            // mdaButton
            // 
            this.mdaButton.Location = new System.Drawing.Point(110, 38);
            this.mdaButton.Size = new System.Drawing.Size(16, 16);
            this.mdaButton.Name = "mdaButton";
            this.mdaButton.Click += new System.EventHandler(this.button34_Click);
            // 
            // fm1SetButton
            // 
            this.fm1SetButton.Location = new System.Drawing.Point(72, 111);
            this.fm1SetButton.Size = new System.Drawing.Size(16, 16);
            this.fm1SetButton.Name = "fm1SetButton";
            this.fm1SetButton.Click += new System.EventHandler(this.button39_Click);
            // 
            // fm2SetButton
            // 
            this.fm2SetButton.Location = new System.Drawing.Point(72, 131);
            this.fm2SetButton.Size = new System.Drawing.Size(16, 16);
            this.fm2SetButton.Name = "fm2SetButton";
            this.fm2SetButton.Click += new System.EventHandler(this.button40_Click);
            // 
            // fm3SetButton
            // 
            this.fm3SetButton.Location = new System.Drawing.Point(72, 151);
            this.fm3SetButton.Size = new System.Drawing.Size(16, 16);
            this.fm3SetButton.Name = "fm3SetButton";
            this.fm3SetButton.Click += new System.EventHandler(this.button38_Click);
            // 
            // fm4SetButton
            // 
            this.fm4SetButton.Location = new System.Drawing.Point(72, 171);
            this.fm4SetButton.Size = new System.Drawing.Size(16, 16);
            this.fm4SetButton.Name = "fm4SetButton";
            this.fm4SetButton.Click += new System.EventHandler(this.button41_Click);
            // 
            // fm5SetButton
            // 
            this.fm5SetButton.Location = new System.Drawing.Point(72, 191);
            this.fm5SetButton.Size = new System.Drawing.Size(16, 16);
            this.fm5SetButton.Name = "fm5SetButton";
            this.fm5SetButton.Click += new System.EventHandler(this.button42_Click);
            // 
            // fm6SetButton
            // 
            this.fm6SetButton.Location = new System.Drawing.Point(72, 211);
            this.fm6SetButton.Size = new System.Drawing.Size(16, 16);
            this.fm6SetButton.Name = "fm6SetButton";
            this.fm6SetButton.Click += new System.EventHandler(this.button45_Click);
            // 
            // ga4SetButton
            // 
            this.ga4SetButton.Location = new System.Drawing.Point(72, 291);
            this.ga4SetButton.Size = new System.Drawing.Size(16, 16);
            this.ga4SetButton.Name = "ga4SetButton";
            this.ga4SetButton.Click += new System.EventHandler(this.button44_Click);
            // 
            // ga3SetButton
            // 
            this.ga3SetButton.Location = new System.Drawing.Point(72, 271);
            this.ga3SetButton.Size = new System.Drawing.Size(16, 16);
            this.ga3SetButton.Name = "ga3SetButton";
            this.ga3SetButton.Click += new System.EventHandler(this.button43_Click);
            // 
            // ga2SetButton
            // 
            this.ga2SetButton.Location = new System.Drawing.Point(72, 251);
            this.ga2SetButton.Size = new System.Drawing.Size(16, 16);
            this.ga2SetButton.Name = "ga2SetButton";
            this.ga2SetButton.Click += new System.EventHandler(this.button37_Click);
            // 
            // ga1SetButton
            // 
            this.ga1SetButton.Location = new System.Drawing.Point(72, 231);
            this.ga1SetButton.Size = new System.Drawing.Size(16, 16);
            this.ga1SetButton.Name = "ga1SetButton";
            this.ga1SetButton.Click += new System.EventHandler(this.button35_Click);
            // 
            // exportFileDialog
            // 
            // 
            // commandTimer
            // 
            this.commandTimer.Interval = 1000D;
            this.commandTimer.SynchronizingObject = this;
            // 
            // mdaCheckBox
            // 
            this.mdaCheckBox.Location = new System.Drawing.Point(6, 88);
            this.mdaCheckBox.Size = new System.Drawing.Size(120, 17);
            this.mdaCheckBox.Name = "mdaCheckBox";
            // 
            // mdbCheckBox
            // 
            this.mdbCheckBox.Location = new System.Drawing.Point(6, 88);
            this.mdbCheckBox.Size = new System.Drawing.Size(120, 17);
            this.mdbCheckBox.Name = "mdbCheckBox";
            // 
            // LNCCInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(481, 243);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.secondaryButton);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.consoleGroup);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.powerBar);
            this.Controls.Add(this.currentBar);
            this.Controls.Add(this.powerLabel);
            this.Controls.Add(this.currentLabel);
            this.Controls.Add(this.temperatureBar);
            this.Controls.Add(this.temperatureLabel);
            this.Controls.Add(this.intensityTrackBar);
            this.Controls.Add(this.intensityLabel);
            this.Controls.Add(this.frequencyLabel);
            this.Controls.Add(this.frequencyTextBox);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.modeGroup);
            this.Controls.Add(this.monitorLabel1);
            this.Controls.Add(this.monitorLabel2);
            this.Controls.Add(this.monitorLabel3);
            this.Controls.Add(this.monitorLabel4);
            this.Controls.Add(this.monitorLabel5);
            this.Controls.Add(this.monitorLabel6);
            this.Controls.Add(this.monitorLabel7);
            this.Controls.Add(this.monitorLabel8);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.modeGroup2);
            this.Controls.Add(this.fmGroup);
            this.Controls.Add(this.saveButton2);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.shutter1Switch);
            this.Controls.Add(this.shutter1Label);
            this.Controls.Add(this.shutter2Switch);
            this.Controls.Add(this.shutter3Switch);
            this.Controls.Add(this.shutter4Switch);
            this.Controls.Add(this.shutter2Label);
            this.Controls.Add(this.shutter3Label);
            this.Controls.Add(this.shutter4Label);
            this.Controls.Add(this.fm1Switch);
            this.Controls.Add(this.fm1Label);
            this.Controls.Add(this.fm2Switch);
            this.Controls.Add(this.fm2Label);
            this.Controls.Add(this.fm3Switch);
            this.Controls.Add(this.fm3Label);
            this.Controls.Add(this.fm4Switch);
            this.Controls.Add(this.fm4Label);
            this.Controls.Add(this.fm5Switch);
            this.Controls.Add(this.fm5Label);
            this.Controls.Add(this.fm6Switch);
            this.Controls.Add(this.fm6Label);
            this.Controls.Add(this.ga1Switch);
            this.Controls.Add(this.ga1Label);
            this.Controls.Add(this.ga2Switch);
            this.Controls.Add(this.ga2Label);
            this.Controls.Add(this.ga3Switch);
            this.Controls.Add(this.ga3Label);
            this.Controls.Add(this.ga4Switch);
            this.Controls.Add(this.ga4Label);
            this.Controls.Add(this.mdaGroup);
            this.Controls.Add(this.ethernetGroup);
            this.Controls.Add(this.fm1SetButton);
            this.Controls.Add(this.fm2SetButton);
            this.Controls.Add(this.fm3SetButton);
            this.Controls.Add(this.fm4SetButton);
            this.Controls.Add(this.fm5SetButton);
            this.Controls.Add(this.fm6SetButton);
            this.Controls.Add(this.ga4SetButton);
            this.Controls.Add(this.ga3SetButton);
            this.Controls.Add(this.ga2SetButton);
            this.Controls.Add(this.ga1SetButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(200, 0);
            this.MaximizeBox = false;
            this.Name = "LNCCInterface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LNCCInterface_FormClosing);
            this.Load += new System.EventHandler(this.LNCCInterface_Load);
            this.VisibleChanged += new System.EventHandler(this.LNCCInterface_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LNCCInterface_Paint);
            this.consoleGroup.ResumeLayout(false);
            this.modeGroup.ResumeLayout(false);
            this.modeGroup2.ResumeLayout(false);
            this.fmGroup.ResumeLayout(false);
            this.mdaGroup.ResumeLayout(false);
            this.ethernetGroup.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intensityTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdaTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdbTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandTimer)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
