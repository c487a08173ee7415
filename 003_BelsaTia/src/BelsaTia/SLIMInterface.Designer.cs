namespace BelsaTia
{
    public partial class SLIMInterface : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SLIMInterface));
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.powerGroupBox = new System.Windows.Forms.GroupBox();
            this.powerLabel = new System.Windows.Forms.Label();
            this.commandBox = new System.Windows.Forms.TextBox();
            this.responseBox = new System.Windows.Forms.TextBox();
            this.confirmButton = new System.Windows.Forms.Button();
            this.disconnectButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.currentLabel = new System.Windows.Forms.Label();
            this.powerProgressBar = new System.Windows.Forms.ProgressBar();
            this.currentProgressBar = new System.Windows.Forms.ProgressBar();
            this.voltageLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.temperatureProgressBar = new System.Windows.Forms.ProgressBar();
            this.modelLabel = new System.Windows.Forms.Label();
            this.minLabel = new System.Windows.Forms.Label();
            this.powerTrackBar = new System.Windows.Forms.TrackBar();
            this.maxLabel = new System.Windows.Forms.Label();
            this.setpointLabel = new System.Windows.Forms.Label();
            this.applyButton = new System.Windows.Forms.Button();
            this.commandTextBox = new System.Windows.Forms.TextBox();
            this.commandLabel = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.connectionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.modeStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.errorStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.versionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.portStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.controlGroupBox = new System.Windows.Forms.GroupBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.temperatureGroupBox = new System.Windows.Forms.GroupBox();
            this.verticalPowerBar = new VerticalProgressBar.VerticalProgressBar();
            this.verticalCurrentBar = new VerticalProgressBar.VerticalProgressBar();
            this.powerValueLabel = new System.Windows.Forms.Label();
            this.currentValueLabel = new System.Windows.Forms.Label();
            this.diodeLabel = new System.Windows.Forms.Label();
            this.gainLabel = new System.Windows.Forms.Label();
            this.statusLabel2 = new System.Windows.Forms.Label();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.calibrationGroupBox = new System.Windows.Forms.GroupBox();
            this.calibrationTextBox = new System.Windows.Forms.TextBox();
            this.verticalTemperatureBar = new VerticalProgressBar.VerticalProgressBar();
            this.scaleLabel = new System.Windows.Forms.Label();
            this.scaleTrackBar = new System.Windows.Forms.TrackBar();
            this.logTextBox = new System.Windows.Forms.TextBox();
            this.responseTextBox = new System.Windows.Forms.TextBox();
            this.pollTimer = new System.Timers.Timer();
            this.exportButton = new System.Windows.Forms.Button();
            this.logTimer = new System.Timers.Timer();
            this.intervalTextBox = new System.Windows.Forms.TextBox();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.durationLabel = new System.Windows.Forms.Label();
            this.delayLabel = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.countUpDown = new System.Windows.Forms.NumericUpDown();
            this.delayUpDown = new System.Windows.Forms.NumericUpDown();
            this.intervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.filePathTextBox = new System.Windows.Forms.TextBox();
            this.saveDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportProgressBar = new System.Windows.Forms.ProgressBar();
            this.openConfigDialog = new System.Windows.Forms.OpenFileDialog();
            this.uiTimer = new System.Windows.Forms.Timer(this.components);
            this.watchdogTimer = new System.Timers.Timer();
            this.watchdogLabel = new System.Windows.Forms.Label();
            this.loadButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.sendButton = new System.Windows.Forms.Button();
            this.readButton = new System.Windows.Forms.Button();
            this.modeGroupBox = new System.Windows.Forms.GroupBox();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.continuousRadioButton = new System.Windows.Forms.RadioButton();
            this.pulsedRadioButton = new System.Windows.Forms.RadioButton();
            this.progressGroup = new System.Windows.Forms.GroupBox();
            this.shutterOpenRadioButton = new System.Windows.Forms.RadioButton();
            this.shutterCloseRadioButton = new System.Windows.Forms.RadioButton();
            this.logEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.modeLabel = new System.Windows.Forms.Label();
            this.percentLabel = new System.Windows.Forms.Label();
            this.loadLabel = new System.Windows.Forms.Label();
            this.elapsedLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.loadProgressBar = new System.Windows.Forms.ProgressBar();
            this.saveConfigDialog = new System.Windows.Forms.SaveFileDialog();
            this.emissionToggle = new JCS.ToggleSwitch();
            this.shutterToggle = new JCS.ToggleSwitch();
            this.exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.importDialog = new System.Windows.Forms.OpenFileDialog();
            this.elapsedTextBox = new System.Windows.Forms.TextBox();
            this.serialTextBox = new System.Windows.Forms.TextBox();
            this.pollIntervalTextBox = new System.Windows.Forms.TextBox();
            this.temperatureSetpointTextBox = new System.Windows.Forms.TextBox();
            this.diodeCurrentTextBox = new System.Windows.Forms.TextBox();
            this.minPowerTextBox = new System.Windows.Forms.TextBox();
            this.sendTextBox = new System.Windows.Forms.TextBox();
            this.readTextBox = new System.Windows.Forms.TextBox();
            this.maxPowerTextBox = new System.Windows.Forms.TextBox();
            this.diodeVoltageTextBox = new System.Windows.Forms.TextBox();
            this.gainTextBox = new System.Windows.Forms.TextBox();
            this.errorTextBox = new System.Windows.Forms.TextBox();
            this.modelTextBox = new System.Windows.Forms.TextBox();
            this.sequenceTextBox = new System.Windows.Forms.TextBox();
            this.scaleTextBox = new System.Windows.Forms.TextBox();
            this.offsetTextBox = new System.Windows.Forms.TextBox();
            this.readLabel = new System.Windows.Forms.Label();
            this.sendLabel = new System.Windows.Forms.Label();
            this.lastCommandTextBox = new System.Windows.Forms.TextBox();
            this.counterTextBox = new System.Windows.Forms.TextBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.statusTextLabel = new System.Windows.Forms.Label();
            this.serialLabel = new System.Windows.Forms.Label();
            this.firmwareLabel = new System.Windows.Forms.Label();
            this.modelNameLabel = new System.Windows.Forms.Label();
            this.keyLockLabel = new System.Windows.Forms.Label();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.firmwareTextBox = new System.Windows.Forms.TextBox();
            this.keyLockTextBox = new System.Windows.Forms.TextBox();
            this.warmUpCheckBox = new System.Windows.Forms.CheckBox();
            this.setCurrentButton = new System.Windows.Forms.Button();
            this.setModeButton = new System.Windows.Forms.Button();
            this.setPowerButton = new System.Windows.Forms.Button();
            this.openShutterButton = new System.Windows.Forms.Button();
            this.closeShutterButton = new System.Windows.Forms.Button();
            this.lockKeysButton = new System.Windows.Forms.Button();
            this.restartButton = new System.Windows.Forms.Button();
            this.unlockKeysButton = new System.Windows.Forms.Button();
            this.openDataDialog = new System.Windows.Forms.OpenFileDialog();
            this.powerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.powerTrackBar)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.temperatureGroupBox.SuspendLayout();
            this.calibrationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scaleTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.watchdogTimer)).BeginInit();
            this.modeGroupBox.SuspendLayout();
            this.progressGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.OnUpdateTimerTick);
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Controls.Add(this.powerLabel);
            this.powerGroupBox.Controls.Add(this.commandBox);
            this.powerGroupBox.Controls.Add(this.responseBox);
            this.powerGroupBox.Controls.Add(this.confirmButton);
            this.powerGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.powerGroupBox.Location = new System.Drawing.Point(319, 32);
            this.powerGroupBox.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.powerGroupBox.Name = "Port";
            this.powerGroupBox.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.powerGroupBox.Size = new System.Drawing.Size(147, 115);
            this.powerGroupBox.TabIndex = 12;
            this.powerGroupBox.TabStop = false;
            this.powerGroupBox.Text = "Port";
            // 
            // powerLabel
            // 
            this.powerLabel.AutoSize = true;
            this.powerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.powerLabel.Location = new System.Drawing.Point(6, 16);
            this.powerLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.powerLabel.Name = "label2";
            this.powerLabel.Size = new System.Drawing.Size(54, 13);
            this.powerLabel.TabIndex = 3;
            this.powerLabel.Text = "Box name";
            // 
            // commandBox
            // 
            this.commandBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.commandBox.Location = new System.Drawing.Point(9, 32);
            this.commandBox.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.commandBox.Name = "Box name";
            this.commandBox.Size = new System.Drawing.Size(126, 20);
            this.commandBox.TabIndex = 0;
            this.commandBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            this.commandBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleCommandKeys);
            // 
            // responseBox
            // 
            this.responseBox.BackColor = System.Drawing.SystemColors.Window;
            this.responseBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.responseBox.Location = new System.Drawing.Point(9, 84);
            this.responseBox.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.responseBox.Name = "comPort";
            this.responseBox.ReadOnly = true;
            this.responseBox.Size = new System.Drawing.Size(126, 20);
            this.responseBox.TabIndex = 2;
            this.responseBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CopyOnControlC);
            // 
            // confirmButton
            // 
            this.confirmButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.confirmButton.Location = new System.Drawing.Point(9, 58);
            this.confirmButton.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.confirmButton.Name = "bConnect";
            this.confirmButton.Size = new System.Drawing.Size(83, 23);
            this.confirmButton.TabIndex = 1;
            this.confirmButton.Text = "Connect";
            this.confirmButton.UseMnemonic = false;
            this.confirmButton.UseVisualStyleBackColor = true;
            this.confirmButton.Click += new System.EventHandler(this.HandleCommand);
            // 
            // disconnectButton
            // 
            this.disconnectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.disconnectButton.Location = new System.Drawing.Point(181, 403);
            this.disconnectButton.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.disconnectButton.Name = "bOpenLaser";
            this.disconnectButton.Size = new System.Drawing.Size(198, 46);
            this.disconnectButton.TabIndex = 13;
            this.disconnectButton.Text = "•";
            this.disconnectButton.UseVisualStyleBackColor = true;
            this.disconnectButton.Click += new System.EventHandler(this.HandleModeChanged);
            // 
            // resetButton
            // 
            this.resetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.resetButton.Location = new System.Drawing.Point(470, 378);
            this.resetButton.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.resetButton.Name = "buzzer";
            this.resetButton.Size = new System.Drawing.Size(73, 23);
            this.resetButton.TabIndex = 15;
            this.resetButton.Text = "Beep";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.OnPollTimerElapsed);
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.temperatureLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.temperatureLabel.Location = new System.Drawing.Point(733, 445);
            this.temperatureLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.temperatureLabel.Name = "label1";
            this.temperatureLabel.Size = new System.Drawing.Size(54, 13);
            this.temperatureLabel.TabIndex = 18;
            this.temperatureLabel.Text = "0.000 V";
            this.temperatureLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // currentLabel
            // 
            this.currentLabel.AutoSize = true;
            this.currentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.currentLabel.Location = new System.Drawing.Point(23, 480);
            this.currentLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.currentLabel.Name = "label9";
            this.currentLabel.Size = new System.Drawing.Size(83, 13);
            this.currentLabel.TabIndex = 17;
            this.currentLabel.Text = "Warm up: 00 s";
            this.currentLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // powerProgressBar
            // 
            this.powerProgressBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.powerProgressBar.Location = new System.Drawing.Point(107, 480);
            this.powerProgressBar.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.powerProgressBar.MarqueeAnimationSpeed = 0;
            this.powerProgressBar.Maximum = 60;
            this.powerProgressBar.Name = "pBarWarmUp";
            this.powerProgressBar.Size = new System.Drawing.Size(349, 13);
            this.powerProgressBar.Step = 1;
            this.powerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.powerProgressBar.TabIndex = 16;
            // 
            // currentProgressBar
            // 
            this.currentProgressBar.Location = new System.Drawing.Point(107, 604);
            this.currentProgressBar.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.currentProgressBar.MarqueeAnimationSpeed = 0;
            this.currentProgressBar.Name = "pBarPulse";
            this.currentProgressBar.Size = new System.Drawing.Size(349, 13);
            this.currentProgressBar.Step = 1;
            this.currentProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.currentProgressBar.TabIndex = 19;
            // 
            // voltageLabel
            // 
            this.voltageLabel.AutoSize = true;
            this.voltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.voltageLabel.Location = new System.Drawing.Point(23, 604);
            this.voltageLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.voltageLabel.Name = "labelPulsePick";
            this.voltageLabel.Size = new System.Drawing.Size(75, 13);
            this.voltageLabel.TabIndex = 20;
            this.voltageLabel.Text = "Pulse picker 1:";
            this.voltageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(29, 15);
            this.statusLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.statusLabel.Name = "labelPulseData";
            this.statusLabel.Size = new System.Drawing.Size(72, 13);
            this.statusLabel.TabIndex = 21;
            this.statusLabel.Text = "0 Hz";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.statusLabel.Visible = false;
            // 
            // temperatureProgressBar
            // 
            this.temperatureProgressBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.temperatureProgressBar.Location = new System.Drawing.Point(107, 516);
            this.temperatureProgressBar.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.temperatureProgressBar.MarqueeAnimationSpeed = 0;
            this.temperatureProgressBar.Maximum = 60;
            this.temperatureProgressBar.Name = "pBarWarmUp2";
            this.temperatureProgressBar.Size = new System.Drawing.Size(349, 13);
            this.temperatureProgressBar.Step = 1;
            this.temperatureProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.temperatureProgressBar.TabIndex = 16;
            // 
            // modelLabel
            // 
            this.modelLabel.AutoSize = true;
            this.modelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.modelLabel.Location = new System.Drawing.Point(23, 516);
            this.modelLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.modelLabel.Name = "labelPulsePick2";
            this.modelLabel.Size = new System.Drawing.Size(64, 13);
            this.modelLabel.TabIndex = 17;
            this.modelLabel.Text = "Power cycles:";
            this.modelLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // minLabel
            // 
            this.minLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minLabel.Location = new System.Drawing.Point(733, 471);
            this.minLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.minLabel.Name = "labelPulseData2";
            this.minLabel.Size = new System.Drawing.Size(54, 13);
            this.minLabel.TabIndex = 18;
            this.minLabel.Text = "0.000 V";
            this.minLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // powerTrackBar
            // 
            this.powerTrackBar.Location = new System.Drawing.Point(96, 555);
            this.powerTrackBar.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.powerTrackBar.Maximum = 100;
            this.powerTrackBar.Name = "CalibrationBar";
            this.powerTrackBar.Size = new System.Drawing.Size(371, 45);
            this.powerTrackBar.TabIndex = 22;
            this.powerTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.powerTrackBar.ValueChanged += new System.EventHandler(this.UpdateValueLabel);
            this.powerTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ReadValueOnClick);
            // 
            // maxLabel
            // 
            this.maxLabel.AutoSize = true;
            this.maxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.maxLabel.Location = new System.Drawing.Point(23, 558);
            this.maxLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.maxLabel.Name = "labelCalibrationText";
            this.maxLabel.Size = new System.Drawing.Size(80, 13);
            this.maxLabel.TabIndex = 23;
            this.maxLabel.Text = "Full pitch:";
            // 
            // setpointLabel
            // 
            this.setpointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.setpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.setpointLabel.Location = new System.Drawing.Point(728, 494);
            this.setpointLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.setpointLabel.Name = "labelCalibrationData";
            this.setpointLabel.Size = new System.Drawing.Size(59, 13);
            this.setpointLabel.TabIndex = 24;
            this.setpointLabel.Text = "0 Hz";
            this.setpointLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // applyButton
            // 
            this.applyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.applyButton.Location = new System.Drawing.Point(36, 124);
            this.applyButton.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.applyButton.Name = "CalibrationButton";
            this.applyButton.Size = new System.Drawing.Size(95, 23);
            this.applyButton.TabIndex = 25;
            this.applyButton.Text = "Set Filter";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.OpenSubWindow);
            // 
            // commandTextBox
            // 
            this.commandTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.commandTextBox.Location = new System.Drawing.Point(537, 464);
            this.commandTextBox.Name = "CalibrationTxtBx";
            this.commandTextBox.Size = new System.Drawing.Size(44, 20);
            this.commandTextBox.TabIndex = 27;
            this.commandTextBox.Text = "0";
            this.commandTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // commandLabel
            // 
            this.commandLabel.AutoSize = true;
            this.commandLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.commandLabel.Location = new System.Drawing.Point(524, 445);
            this.commandLabel.Name = "RespDialogTxt";
            this.commandLabel.Size = new System.Drawing.Size(57, 13);
            this.commandLabel.TabIndex = 28;
            this.commandLabel.Text = "Tuning Ratio";
            // 
            // statusStrip
            // 
            this.statusStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusStrip.AutoSize = false;
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionStatusLabel,
            this.modeStatusLabel,
            this.timerStatusLabel,
            this.errorStatusLabel,
            this.timeStatusLabel,
            this.versionStatusLabel,
            this.portStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(2, 187);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(476, 22);
            this.statusStrip.TabIndex = 29;
            this.statusStrip.Text = "statusStrip";
            // 
            // connectionStatusLabel
            // 
            this.connectionStatusLabel.Name = "ConnectStatusLbl";
            this.connectionStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.connectionStatusLabel.Text = "SLIM:";
            // 
            // modeStatusLabel
            // 
            this.modeStatusLabel.Name = "LaserStatusLbl";
            this.modeStatusLabel.Size = new System.Drawing.Size(53, 17);
            this.modeStatusLabel.Text = "Not Ready";
            // 
            // timerStatusLabel
            // 
            this.timerStatusLabel.Name = "ExternalLbl";
            this.timerStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.timerStatusLabel.Text = "Power:";
            this.timerStatusLabel.Visible = false;
            // 
            // errorStatusLabel
            // 
            this.errorStatusLabel.Name = "ExternalLabel";
            this.errorStatusLabel.Size = new System.Drawing.Size(43, 17);
            this.errorStatusLabel.Text = "---- mw";
            // 
            // timeStatusLabel
            // 
            this.timeStatusLabel.Name = "InternalLbl";
            this.timeStatusLabel.Size = new System.Drawing.Size(35, 17);
            this.timeStatusLabel.Text = "Alarm";
            // 
            // versionStatusLabel
            // 
            this.versionStatusLabel.Name = "InternalLabel";
            this.versionStatusLabel.Size = new System.Drawing.Size(42, 17);
            this.versionStatusLabel.Text = "No\\Data";
            this.versionStatusLabel.Visible = false;
            // 
            // portStatusLabel
            // 
            this.portStatusLabel.Name = "CalibrationLabel";
            this.portStatusLabel.Size = new System.Drawing.Size(13, 17);
            this.portStatusLabel.Text = "0";
            this.portStatusLabel.Visible = false;
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.mainPanel);
            this.controlGroupBox.Controls.Add(this.startButton);
            this.controlGroupBox.Controls.Add(this.stopButton);
            this.controlGroupBox.Controls.Add(this.clearButton);
            this.controlGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.controlGroupBox.Location = new System.Drawing.Point(15, 32);
            this.controlGroupBox.Name = "BufferFull";
            this.controlGroupBox.Size = new System.Drawing.Size(147, 52);
            this.controlGroupBox.TabIndex = 30;
            this.controlGroupBox.TabStop = false;
            this.controlGroupBox.Text = "Lasing";
            // 
            // mainPanel
            // 
            this.mainPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BufferPanel.BackgroundImage")));
            this.mainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.mainPanel.Location = new System.Drawing.Point(104, 15);
            this.mainPanel.Name = "BufferPanel";
            this.mainPanel.Size = new System.Drawing.Size(37, 35);
            this.mainPanel.TabIndex = 1;
            this.mainPanel.Visible = false;
            // 
            // startButton
            // 
            this.startButton.BackColor = System.Drawing.SystemColors.Control;
            this.startButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.startButton.Location = new System.Drawing.Point(21, 19);
            this.startButton.Name = "bufferButton";
            this.startButton.Size = new System.Drawing.Size(92, 22);
            this.startButton.TabIndex = 0;
            this.startButton.Tag = "";
            this.startButton.Text = "Buffer Full";
            this.startButton.UseVisualStyleBackColor = false;
            this.startButton.Visible = false;
            this.startButton.Click += new System.EventHandler(this.ShowAdvancedPanels);
            // 
            // stopButton
            // 
            this.stopButton.BackColor = System.Drawing.SystemColors.Control;
            this.stopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.stopButton.Location = new System.Drawing.Point(55, 19);
            this.stopButton.Name = "BufferClear";
            this.stopButton.Size = new System.Drawing.Size(43, 22);
            this.stopButton.TabIndex = 0;
            this.stopButton.Text = "Clear";
            this.stopButton.UseVisualStyleBackColor = false;
            this.stopButton.Click += new System.EventHandler(this.TogglePause);
            // 
            // clearButton
            // 
            this.clearButton.BackColor = System.Drawing.SystemColors.Control;
            this.clearButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.clearButton.Location = new System.Drawing.Point(6, 19);
            this.clearButton.Name = "bReset";
            this.clearButton.Size = new System.Drawing.Size(43, 22);
            this.clearButton.TabIndex = 0;
            this.clearButton.Text = "Reset";
            this.clearButton.UseVisualStyleBackColor = false;
            this.clearButton.Click += new System.EventHandler(this.SendResetCommand);
            // 
            // temperatureGroupBox
            // 
            this.temperatureGroupBox.Controls.Add(this.verticalPowerBar);
            this.temperatureGroupBox.Controls.Add(this.verticalCurrentBar);
            this.temperatureGroupBox.Controls.Add(this.powerValueLabel);
            this.temperatureGroupBox.Controls.Add(this.currentValueLabel);
            this.temperatureGroupBox.Controls.Add(this.diodeLabel);
            this.temperatureGroupBox.Controls.Add(this.gainLabel);
            this.temperatureGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.temperatureGroupBox.Location = new System.Drawing.Point(547, 255);
            this.temperatureGroupBox.Name = "groupBox_3rdparty_current";
            this.temperatureGroupBox.Size = new System.Drawing.Size(109, 187);
            this.temperatureGroupBox.TabIndex = 31;
            this.temperatureGroupBox.TabStop = false;
            this.temperatureGroupBox.Text = "Current";
            // 
            // verticalPowerBar
            // 
            this.verticalPowerBar.BorderStyle = ((VerticalProgressBar.BorderStyles)(0));
            this.verticalPowerBar.Color = System.Drawing.Color.RoyalBlue;
            this.verticalPowerBar.Location = new System.Drawing.Point(78, 31);
            this.verticalPowerBar.Maximum = 60;
            this.verticalPowerBar.Minimum = 0;
            this.verticalPowerBar.Name = "TripLevel_910";
            this.verticalPowerBar.Size = new System.Drawing.Size(10, 110);
            this.verticalPowerBar.Step = 1;
            this.verticalPowerBar.Style = VerticalProgressBar.Styles.Solid;
            this.verticalPowerBar.TabIndex = 21;
            this.verticalPowerBar.Value = 0;
            // 
            // verticalCurrentBar
            // 
            this.verticalCurrentBar.BorderStyle = ((VerticalProgressBar.BorderStyles)(0));
            this.verticalCurrentBar.Color = System.Drawing.Color.RoyalBlue;
            this.verticalCurrentBar.Location = new System.Drawing.Point(18, 31);
            this.verticalCurrentBar.Maximum = 60;
            this.verticalCurrentBar.Minimum = 0;
            this.verticalCurrentBar.Name = "TripLevel_488";
            this.verticalCurrentBar.Size = new System.Drawing.Size(10, 110);
            this.verticalCurrentBar.Step = 1;
            this.verticalCurrentBar.Style = VerticalProgressBar.Styles.Solid;
            this.verticalCurrentBar.TabIndex = 21;
            this.verticalCurrentBar.Value = 0;
            // 
            // powerValueLabel
            // 
            this.powerValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.powerValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.powerValueLabel.Location = new System.Drawing.Point(28, 137);
            this.powerValueLabel.Name = "label_910_short";
            this.powerValueLabel.Size = new System.Drawing.Size(35, 18);
            this.powerValueLabel.TabIndex = 8;
            this.powerValueLabel.Text = "910";
            this.powerValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // currentValueLabel
            // 
            this.currentValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.currentValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.currentValueLabel.Location = new System.Drawing.Point(37, 28);
            this.currentValueLabel.Name = "label_488_short";
            this.currentValueLabel.Size = new System.Drawing.Size(35, 18);
            this.currentValueLabel.TabIndex = 8;
            this.currentValueLabel.Text = "488";
            this.currentValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // diodeLabel
            // 
            this.diodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.diodeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.diodeLabel.Location = new System.Drawing.Point(50, 163);
            this.diodeLabel.Name = "label3";
            this.diodeLabel.Size = new System.Drawing.Size(53, 18);
            this.diodeLabel.TabIndex = 8;
            this.diodeLabel.Text = "SLD";
            this.diodeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gainLabel
            // 
            this.gainLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gainLabel.Location = new System.Drawing.Point(37, 149);
            this.gainLabel.Name = "label7";
            this.gainLabel.Size = new System.Drawing.Size(63, 15);
            this.gainLabel.TabIndex = 5;
            this.gainLabel.Text = "0.000 V";
            this.gainLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // statusLabel2
            // 
            this.statusLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.statusLabel2.Location = new System.Drawing.Point(116, 169);
            this.statusLabel2.Name = "statusLabel2";
            this.statusLabel2.Size = new System.Drawing.Size(46, 15);
            this.statusLabel2.TabIndex = 5;
            this.statusLabel2.Text = "0.000 V";
            this.statusLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // offsetLabel
            // 
            this.offsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.offsetLabel.Location = new System.Drawing.Point(12, 169);
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Size = new System.Drawing.Size(113, 18);
            this.offsetLabel.TabIndex = 8;
            this.offsetLabel.Text = "";
            // 
            // calibrationGroupBox
            // 
            this.calibrationGroupBox.Controls.Add(this.calibrationTextBox);
            this.calibrationGroupBox.Controls.Add(this.verticalTemperatureBar);
            this.calibrationGroupBox.Controls.Add(this.scaleLabel);
            this.calibrationGroupBox.Controls.Add(this.scaleTrackBar);
            this.calibrationGroupBox.Controls.Add(this.statusLabel);
            this.calibrationGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.calibrationGroupBox.Location = new System.Drawing.Point(172, 32);
            this.calibrationGroupBox.Name = "groupBoxSLD_temp";
            this.calibrationGroupBox.Size = new System.Drawing.Size(137, 150);
            this.calibrationGroupBox.TabIndex = 32;
            this.calibrationGroupBox.TabStop = false;
            this.calibrationGroupBox.Text = "Temperature    ";
            // 
            // calibrationTextBox
            // 
            this.calibrationTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.calibrationTextBox.Location = new System.Drawing.Point(57, 117);
            this.calibrationTextBox.Name = "textBoxSLD_temp";
            this.calibrationTextBox.Size = new System.Drawing.Size(45, 20);
            this.calibrationTextBox.TabIndex = 9;
            this.calibrationTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SendValueOnEnter);
            // 
            // verticalTemperatureBar
            // 
            this.verticalTemperatureBar.BorderStyle = ((VerticalProgressBar.BorderStyles)(0));
            this.verticalTemperatureBar.Color = System.Drawing.Color.RoyalBlue;
            this.verticalTemperatureBar.Location = new System.Drawing.Point(41, 32);
            this.verticalTemperatureBar.Maximum = 100;
            this.verticalTemperatureBar.Minimum = 0;
            this.verticalTemperatureBar.Name = "TripLevel_SLD";
            this.verticalTemperatureBar.Size = new System.Drawing.Size(10, 98);
            this.verticalTemperatureBar.Step = 1;
            this.verticalTemperatureBar.Style = VerticalProgressBar.Styles.Solid;
            this.verticalTemperatureBar.TabIndex = 20;
            this.verticalTemperatureBar.Value = 0;
            // 
            // scaleLabel
            // 
            this.scaleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.scaleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.scaleLabel.Location = new System.Drawing.Point(102, 119);
            this.scaleLabel.Name = "label_SLD_short";
            this.scaleLabel.Size = new System.Drawing.Size(29, 17);
            this.scaleLabel.TabIndex = 8;
            this.scaleLabel.Text = "SLD";
            this.scaleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scaleTrackBar
            // 
            this.scaleTrackBar.Location = new System.Drawing.Point(6, 19);
            this.scaleTrackBar.Maximum = 100;
            this.scaleTrackBar.Name = "CurrentValue";
            this.scaleTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.scaleTrackBar.Size = new System.Drawing.Size(45, 124);
            this.scaleTrackBar.TabIndex = 6;
            this.scaleTrackBar.TickFrequency = 25;
            this.scaleTrackBar.ValueChanged += new System.EventHandler(this.UpdateSpeedLabel);
            this.scaleTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SendValueOnClick);
            // 
            // logTextBox
            // 
            this.logTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.logTextBox.Location = new System.Drawing.Point(496, 187);
            this.logTextBox.Name = "labe11";
            this.logTextBox.Size = new System.Drawing.Size(71, 20);
            this.logTextBox.TabIndex = 27;
            this.logTextBox.Text = "0";
            this.logTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // responseTextBox
            // 
            this.responseTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.responseTextBox.Location = new System.Drawing.Point(573, 187);
            this.responseTextBox.Name = "label10";
            this.responseTextBox.Size = new System.Drawing.Size(103, 20);
            this.responseTextBox.TabIndex = 27;
            this.responseTextBox.Text = "0";
            this.responseTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pollTimer
            // 
            this.pollTimer.Interval = 1000D;
            this.pollTimer.SynchronizingObject = this;
            this.pollTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerElapsed);
            // 
            // exportButton
            // 
            this.exportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.exportButton.Location = new System.Drawing.Point(626, 164);
            this.exportButton.Name = "bOptions";
            this.exportButton.Size = new System.Drawing.Size(51, 23);
            this.exportButton.TabIndex = 33;
            this.exportButton.Text = "Update";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.ToggleWidth);
            // 
            // logTimer
            // 
            this.logTimer.Interval = 1000D;
            this.logTimer.SynchronizingObject = this;
            this.logTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.StepSweepTimer);
            // 
            // intervalTextBox
            // 
            this.intervalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.intervalTextBox.Location = new System.Drawing.Point(721, 18);
            this.intervalTextBox.Name = "txtBoxBattery";
            this.intervalTextBox.Size = new System.Drawing.Size(55, 20);
            this.intervalTextBox.TabIndex = 34;
            this.intervalTextBox.Text = "99.99";
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.intervalLabel.Location = new System.Drawing.Point(718, 2);
            this.intervalLabel.Name = "label6";
            this.intervalLabel.Size = new System.Drawing.Size(45, 13);
            this.intervalLabel.TabIndex = 35;
            this.intervalLabel.Text = "Battery";
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.countLabel.Location = new System.Drawing.Point(718, 39);
            this.countLabel.Name = "label4";
            this.countLabel.Size = new System.Drawing.Size(24, 13);
            this.countLabel.TabIndex = 35;
            this.countLabel.Text = "SLD";
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.durationLabel.Location = new System.Drawing.Point(715, 77);
            this.durationLabel.Name = "label5";
            this.durationLabel.Size = new System.Drawing.Size(27, 13);
            this.durationLabel.TabIndex = 35;
            this.durationLabel.Text = "910";
            // 
            // delayLabel
            // 
            this.delayLabel.AutoSize = true;
            this.delayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.delayLabel.Location = new System.Drawing.Point(715, 116);
            this.delayLabel.Name = "label8";
            this.delayLabel.Size = new System.Drawing.Size(60, 13);
            this.delayLabel.TabIndex = 35;
            this.delayLabel.Text = "Alarm TL\'s";
            // 
            // browseButton
            // 
            this.browseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.browseButton.Location = new System.Drawing.Point(739, 162);
            this.browseButton.Name = "bStandby";
            this.browseButton.Size = new System.Drawing.Size(49, 23);
            this.browseButton.TabIndex = 33;
            this.browseButton.Text = "Standby";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.ToggleMeasure);
            // 
            // countUpDown
            // 
            this.countUpDown.DecimalPlaces = 3;
            this.countUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.countUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.countUpDown.Location = new System.Drawing.Point(718, 53);
            this.countUpDown.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.countUpDown.Minimum = new decimal(new int[] {
            60000,
            0,
            0,
            -2147483648});
            this.countUpDown.Name = "SLDPowerData";
            this.countUpDown.Size = new System.Drawing.Size(65, 20);
            this.countUpDown.TabIndex = 36;
            // 
            // delayUpDown
            // 
            this.delayUpDown.DecimalPlaces = 3;
            this.delayUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.delayUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.delayUpDown.Location = new System.Drawing.Point(718, 92);
            this.delayUpDown.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.delayUpDown.Minimum = new decimal(new int[] {
            60000,
            0,
            0,
            -2147483648});
            this.delayUpDown.Name = "SLDPowerSetting";
            this.delayUpDown.Size = new System.Drawing.Size(65, 20);
            this.delayUpDown.TabIndex = 36;
            this.delayUpDown.Value = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            // 
            // intervalUpDown
            // 
            this.intervalUpDown.DecimalPlaces = 3;
            this.intervalUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.intervalUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.intervalUpDown.Location = new System.Drawing.Point(718, 132);
            this.intervalUpDown.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.intervalUpDown.Minimum = new decimal(new int[] {
            60000,
            0,
            0,
            -2147483648});
            this.intervalUpDown.Name = "CurrentSetting";
            this.intervalUpDown.Size = new System.Drawing.Size(65, 20);
            this.intervalUpDown.TabIndex = 36;
            this.intervalUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.intervalUpDown.ValueChanged += new System.EventHandler(this.HandleBlankEvent);
            // 
            // filePathTextBox
            // 
            this.filePathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.filePathTextBox.Location = new System.Drawing.Point(693, 191);
            this.filePathTextBox.Name = "CurrentData";
            this.filePathTextBox.Size = new System.Drawing.Size(95, 20);
            this.filePathTextBox.TabIndex = 37;
            // 
            // saveDialog
            // 
            this.saveDialog.DefaultExt = "*.txt";
            this.saveDialog.Filter = "Text|*.txt";
            // 
            // exportProgressBar
            // 
            this.exportProgressBar.Location = new System.Drawing.Point(322, 162);
            this.exportProgressBar.Name = "warmUpProgress";
            this.exportProgressBar.Size = new System.Drawing.Size(141, 10);
            this.exportProgressBar.TabIndex = 38;
            // 
            // openConfigDialog
            // 
            this.openConfigDialog.FileName = "openFileDialog1";
            // 
            // uiTimer
            // 
            this.uiTimer.Interval = 5;
            this.uiTimer.Tick += new System.EventHandler(this.HandleQuietEvent);
            // 
            // watchdogTimer
            // 
            this.watchdogTimer.Interval = 5D;
            this.watchdogTimer.SynchronizingObject = this;
            this.watchdogTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.RunCommandStateMachine);
            // 
            // watchdogLabel
            // 
            this.watchdogLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.watchdogLabel.Location = new System.Drawing.Point(2, 2);
            this.watchdogLabel.Name = "label13";
            this.watchdogLabel.Size = new System.Drawing.Size(28, 13);
            this.watchdogLabel.TabIndex = 39;
            this.watchdogLabel.Text = "stuff";
            this.watchdogLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginDrag);
            this.watchdogLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveWindow);
            this.watchdogLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndDrag);
            // 
            // loadButton
            // 
            this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.loadButton.Location = new System.Drawing.Point(383, 1);
            this.loadButton.Name = "button5";
            this.loadButton.Size = new System.Drawing.Size(31, 21);
            this.loadButton.TabIndex = 40;
            this.loadButton.Text = "٭";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.ToggleCollapse);
            // 
            // saveButton
            // 
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.saveButton.Location = new System.Drawing.Point(415, 1);
            this.saveButton.Name = "button6";
            this.saveButton.Size = new System.Drawing.Size(31, 21);
            this.saveButton.TabIndex = 40;
            this.saveButton.Text = "•";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.TogglePin);
            // 
            // sendButton
            // 
            this.sendButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sendButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sendButton.Location = new System.Drawing.Point(447, 1);
            this.sendButton.Name = "button7";
            this.sendButton.Size = new System.Drawing.Size(31, 21);
            this.sendButton.TabIndex = 40;
            this.sendButton.Text = "_";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.CloseForm);
            // 
            // readButton
            // 
            this.readButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.readButton.Location = new System.Drawing.Point(351, 153);
            this.readButton.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(95, 23);
            this.readButton.TabIndex = 25;
            this.readButton.Text = "";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.UpdateToggleState);
            // 
            // modeGroupBox
            // 
            this.modeGroupBox.Controls.Add(this.autoStartCheckBox);
            this.modeGroupBox.Controls.Add(this.continuousRadioButton);
            this.modeGroupBox.Controls.Add(this.pulsedRadioButton);
            this.modeGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.modeGroupBox.Location = new System.Drawing.Point(15, 32);
            this.modeGroupBox.Name = "isActive";
            this.modeGroupBox.Size = new System.Drawing.Size(147, 63);
            this.modeGroupBox.TabIndex = 41;
            this.modeGroupBox.TabStop = false;
            this.modeGroupBox.Text = "ISO Control";
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.autoStartCheckBox.Location = new System.Drawing.Point(63, 20);
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Size = new System.Drawing.Size(83, 17);
            this.autoStartCheckBox.TabIndex = 1;
            this.autoStartCheckBox.Text = "";
            this.autoStartCheckBox.UseVisualStyleBackColor = true;
            this.autoStartCheckBox.CheckedChanged += new System.EventHandler(this.SendDirectModeSettings);
            // 
            // continuousRadioButton
            // 
            this.continuousRadioButton.AutoSize = true;
            this.continuousRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.continuousRadioButton.Location = new System.Drawing.Point(6, 40);
            this.continuousRadioButton.Name = "rb_active";
            this.continuousRadioButton.Size = new System.Drawing.Size(60, 17);
            this.continuousRadioButton.TabIndex = 0;
            this.continuousRadioButton.TabStop = true;
            this.continuousRadioButton.Text = "Active";
            this.continuousRadioButton.UseVisualStyleBackColor = true;
            // 
            // pulsedRadioButton
            // 
            this.pulsedRadioButton.AutoSize = true;
            this.pulsedRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.pulsedRadioButton.Location = new System.Drawing.Point(6, 19);
            this.pulsedRadioButton.Name = "rb_inhib";
            this.pulsedRadioButton.Size = new System.Drawing.Size(58, 17);
            this.pulsedRadioButton.TabIndex = 0;
            this.pulsedRadioButton.TabStop = true;
            this.pulsedRadioButton.Text = "Inhibit";
            this.pulsedRadioButton.UseVisualStyleBackColor = true;
            this.pulsedRadioButton.CheckedChanged += new System.EventHandler(this.SendCurrentSettings);
            // 
            // progressGroup
            // 
            this.progressGroup.Controls.Add(this.shutterOpenRadioButton);
            this.progressGroup.Controls.Add(this.shutterCloseRadioButton);
            this.progressGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.progressGroup.Location = new System.Drawing.Point(15, 101);
            this.progressGroup.Name = "Pushbutton_active";
            this.progressGroup.Size = new System.Drawing.Size(147, 63);
            this.progressGroup.TabIndex = 42;
            this.progressGroup.TabStop = false;
            this.progressGroup.Text = "Pushbutton Input";
            // 
            // shutterOpenRadioButton
            // 
            this.shutterOpenRadioButton.AutoSize = true;
            this.shutterOpenRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.shutterOpenRadioButton.Location = new System.Drawing.Point(6, 40);
            this.shutterOpenRadioButton.Name = "shutterOpenRadioButton";
            this.shutterOpenRadioButton.Size = new System.Drawing.Size(60, 17);
            this.shutterOpenRadioButton.TabIndex = 0;
            this.shutterOpenRadioButton.TabStop = true;
            this.shutterOpenRadioButton.Text = "Active";
            this.shutterOpenRadioButton.UseVisualStyleBackColor = true;
            // 
            // shutterCloseRadioButton
            // 
            this.shutterCloseRadioButton.AutoSize = true;
            this.shutterCloseRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.shutterCloseRadioButton.Location = new System.Drawing.Point(6, 19);
            this.shutterCloseRadioButton.Name = "shutterCloseRadioButton";
            this.shutterCloseRadioButton.Size = new System.Drawing.Size(58, 17);
            this.shutterCloseRadioButton.TabIndex = 0;
            this.shutterCloseRadioButton.TabStop = true;
            this.shutterCloseRadioButton.Text = "Inhibit";
            this.shutterCloseRadioButton.UseVisualStyleBackColor = true;
            this.shutterCloseRadioButton.CheckedChanged += new System.EventHandler(this.SendModeSetting);
            // 
            // logEnabledCheckBox
            // 
            this.logEnabledCheckBox.AutoSize = true;
            this.logEnabledCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.logEnabledCheckBox.Location = new System.Drawing.Point(687, 158);
            this.logEnabledCheckBox.Name = "label16";
            this.logEnabledCheckBox.Size = new System.Drawing.Size(46, 17);
            this.logEnabledCheckBox.TabIndex = 43;
            this.logEnabledCheckBox.Text = "Output";
            this.logEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // modeLabel
            // 
            this.modeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.modeLabel.Location = new System.Drawing.Point(70, 149);
            this.modeLabel.Name = "label15";
            this.modeLabel.Size = new System.Drawing.Size(46, 15);
            this.modeLabel.TabIndex = 5;
            this.modeLabel.Text = "0.000 V";
            // 
            // percentLabel
            // 
            this.percentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.percentLabel.Location = new System.Drawing.Point(12, 149);
            this.percentLabel.Name = "label17";
            this.percentLabel.Size = new System.Drawing.Size(113, 18);
            this.percentLabel.TabIndex = 8;
            this.percentLabel.Text = "488 MTP:";
            // 
            // loadLabel
            // 
            this.loadLabel.AutoSize = true;
            this.loadLabel.Location = new System.Drawing.Point(11, 102);
            this.loadLabel.Name = "label31";
            this.loadLabel.Size = new System.Drawing.Size(58, 13);
            this.loadLabel.TabIndex = 44;
            this.loadLabel.Text = "Pilot Laser";
            // 
            // elapsedLabel
            // 
            this.elapsedLabel.AutoSize = true;
            this.elapsedLabel.Location = new System.Drawing.Point(18, 143);
            this.elapsedLabel.Name = "elapsedLabel";
            this.elapsedLabel.Size = new System.Drawing.Size(34, 13);
            this.elapsedLabel.TabIndex = 46;
            this.elapsedLabel.Text = "";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(106, 139);
            this.cancelButton.Name = "button9";
            this.cancelButton.Size = new System.Drawing.Size(55, 23);
            this.cancelButton.TabIndex = 47;
            this.cancelButton.Text = "Close CS";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.RefreshOnActivate);
            // 
            // loadProgressBar
            // 
            this.loadProgressBar.Location = new System.Drawing.Point(14, 169);
            this.loadProgressBar.Name = "progressBar3";
            this.loadProgressBar.Size = new System.Drawing.Size(147, 12);
            this.loadProgressBar.TabIndex = 48;
            this.loadProgressBar.Value = 1;
            // 
            // saveConfigDialog
            // 
            this.saveConfigDialog.DefaultExt = "";
            // 
            // emissionToggle
            // 
            ((System.Windows.Forms.Control)this.emissionToggle).BackColor = System.Drawing.SystemColors.Control;
            ((System.Windows.Forms.Control)this.emissionToggle).Location = new System.Drawing.Point(314, 2);
            ((System.Windows.Forms.Control)this.emissionToggle).Name = "po_manual";
            this.emissionToggle.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emissionToggle.OffForeColor = System.Drawing.Color.White;
            this.emissionToggle.OffText = "Clear";
            this.emissionToggle.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emissionToggle.OnForeColor = System.Drawing.Color.White;
            this.emissionToggle.OnText = "Reset";
            ((System.Windows.Forms.Control)this.emissionToggle).Size = new System.Drawing.Size(63, 19);
            this.emissionToggle.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            ((System.Windows.Forms.Control)this.emissionToggle).TabIndex = 49;
            this.emissionToggle.UseAnimation = false;
            this.emissionToggle.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.ToggleRecording);
            ((System.Windows.Forms.Control)this.emissionToggle).Click += new System.EventHandler(this.HandleEmptyEvent);
            // 
            // shutterToggle
            // 
            ((System.Windows.Forms.Control)this.shutterToggle).Location = new System.Drawing.Point(294, 2);
            ((System.Windows.Forms.Control)this.shutterToggle).Name = "pb_state";
            this.shutterToggle.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shutterToggle.OffForeColor = System.Drawing.Color.White;
            this.shutterToggle.OffText = "Normal";
            this.shutterToggle.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shutterToggle.OnForeColor = System.Drawing.Color.White;
            this.shutterToggle.OnText = "Inverted";
            ((System.Windows.Forms.Control)this.shutterToggle).Size = new System.Drawing.Size(82, 18);
            this.shutterToggle.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            ((System.Windows.Forms.Control)this.shutterToggle).TabIndex = 50;
            this.shutterToggle.UseAnimation = false;
            this.shutterToggle.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.UpdateStatusLabel);
            // 
            // exportDialog
            // 
            this.exportDialog.DefaultExt = "*.txt";
            this.exportDialog.Filter = "";
            // 
            // importDialog
            // 
            this.importDialog.FileName = "";
            this.importDialog.Filter = "";
            // 
            // elapsedTextBox
            // 
            this.elapsedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.elapsedTextBox.Location = new System.Drawing.Point(590, 144);
            this.elapsedTextBox.Name = "of1DataBox";
            this.elapsedTextBox.Size = new System.Drawing.Size(86, 20);
            this.elapsedTextBox.TabIndex = 27;
            this.elapsedTextBox.Text = "0";
            this.elapsedTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // serialTextBox
            // 
            this.serialTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.serialTextBox.Location = new System.Drawing.Point(629, 3);
            this.serialTextBox.Name = "of1Data";
            this.serialTextBox.Size = new System.Drawing.Size(47, 20);
            this.serialTextBox.TabIndex = 27;
            this.serialTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.serialTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SendQueryOnEnter);
            // 
            // pollIntervalTextBox
            // 
            this.pollIntervalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.pollIntervalTextBox.Location = new System.Drawing.Point(629, 26);
            this.pollIntervalTextBox.Name = "INChopData";
            this.pollIntervalTextBox.Size = new System.Drawing.Size(47, 20);
            this.pollIntervalTextBox.TabIndex = 27;
            this.pollIntervalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pollIntervalTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SendTypeOnEnter);
            // 
            // temperatureSetpointTextBox
            // 
            this.temperatureSetpointTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.temperatureSetpointTextBox.Location = new System.Drawing.Point(629, 49);
            this.temperatureSetpointTextBox.Name = "IN5Data";
            this.temperatureSetpointTextBox.Size = new System.Drawing.Size(47, 20);
            this.temperatureSetpointTextBox.TabIndex = 27;
            this.temperatureSetpointTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.temperatureSetpointTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SendEntryOnEnter);
            // 
            // diodeCurrentTextBox
            // 
            this.diodeCurrentTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.diodeCurrentTextBox.Location = new System.Drawing.Point(629, 72);
            this.diodeCurrentTextBox.Name = "IN4Data";
            this.diodeCurrentTextBox.Size = new System.Drawing.Size(47, 20);
            this.diodeCurrentTextBox.TabIndex = 27;
            this.diodeCurrentTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.diodeCurrentTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SendCountOnEnter);
            // 
            // minPowerTextBox
            // 
            this.minPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.minPowerTextBox.Location = new System.Drawing.Point(629, 95);
            this.minPowerTextBox.Name = "IN3Data";
            this.minPowerTextBox.Size = new System.Drawing.Size(47, 20);
            this.minPowerTextBox.TabIndex = 27;
            this.minPowerTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.minPowerTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SendRateOnEnter);
            // 
            // sendTextBox
            // 
            this.sendTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sendTextBox.Location = new System.Drawing.Point(629, 118);
            this.sendTextBox.Name = "IN2Data";
            this.sendTextBox.Size = new System.Drawing.Size(47, 20);
            this.sendTextBox.TabIndex = 27;
            this.sendTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sendTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SendPowerOnEnter);
            // 
            // readTextBox
            // 
            this.readTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.readTextBox.Location = new System.Drawing.Point(576, 118);
            this.readTextBox.Name = "IN1Data";
            this.readTextBox.Size = new System.Drawing.Size(47, 20);
            this.readTextBox.TabIndex = 27;
            this.readTextBox.Text = "0";
            this.readTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // maxPowerTextBox
            // 
            this.maxPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.maxPowerTextBox.Location = new System.Drawing.Point(576, 95);
            this.maxPowerTextBox.Name = "SHG2Data";
            this.maxPowerTextBox.Size = new System.Drawing.Size(47, 20);
            this.maxPowerTextBox.TabIndex = 27;
            this.maxPowerTextBox.Text = "0";
            this.maxPowerTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // diodeVoltageTextBox
            // 
            this.diodeVoltageTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.diodeVoltageTextBox.Location = new System.Drawing.Point(576, 72);
            this.diodeVoltageTextBox.Name = "SHG1Data";
            this.diodeVoltageTextBox.Size = new System.Drawing.Size(47, 20);
            this.diodeVoltageTextBox.TabIndex = 27;
            this.diodeVoltageTextBox.Text = "0";
            this.diodeVoltageTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gainTextBox
            // 
            this.gainTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gainTextBox.Location = new System.Drawing.Point(576, 49);
            this.gainTextBox.Name = "IN6Data";
            this.gainTextBox.Size = new System.Drawing.Size(47, 20);
            this.gainTextBox.TabIndex = 27;
            this.gainTextBox.Text = "0";
            this.gainTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // errorTextBox
            // 
            this.errorTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.errorTextBox.Location = new System.Drawing.Point(576, 26);
            this.errorTextBox.Name = "SPcntrlData";
            this.errorTextBox.Size = new System.Drawing.Size(47, 20);
            this.errorTextBox.TabIndex = 27;
            this.errorTextBox.Text = "0";
            this.errorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // modelTextBox
            // 
            this.modelTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.modelTextBox.Location = new System.Drawing.Point(576, 3);
            this.modelTextBox.Name = "PifData";
            this.modelTextBox.Size = new System.Drawing.Size(47, 20);
            this.modelTextBox.TabIndex = 27;
            this.modelTextBox.Text = "0";
            this.modelTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sequenceTextBox
            // 
            this.sequenceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sequenceTextBox.Location = new System.Drawing.Point(526, 72);
            this.sequenceTextBox.Name = "UNIT0Data";
            this.sequenceTextBox.Size = new System.Drawing.Size(44, 20);
            this.sequenceTextBox.TabIndex = 27;
            this.sequenceTextBox.Text = "0";
            this.sequenceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // scaleTextBox
            // 
            this.scaleTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.scaleTextBox.Location = new System.Drawing.Point(526, 95);
            this.scaleTextBox.Name = "outputData";
            this.scaleTextBox.Size = new System.Drawing.Size(44, 20);
            this.scaleTextBox.TabIndex = 27;
            this.scaleTextBox.Text = "0";
            this.scaleTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // offsetTextBox
            // 
            this.offsetTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.offsetTextBox.Location = new System.Drawing.Point(526, 118);
            this.offsetTextBox.Name = "CtrStatLbl";
            this.offsetTextBox.Size = new System.Drawing.Size(44, 20);
            this.offsetTextBox.TabIndex = 27;
            this.offsetTextBox.Text = "0";
            this.offsetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // readLabel
            // 
            this.readLabel.AutoSize = true;
            this.readLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.readLabel.Location = new System.Drawing.Point(496, 145);
            this.readLabel.Name = "ChR1Data";
            this.readLabel.Size = new System.Drawing.Size(24, 13);
            this.readLabel.TabIndex = 28;
            this.readLabel.Text = "0";
            // 
            // sendLabel
            // 
            this.sendLabel.AutoSize = true;
            this.sendLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sendLabel.Location = new System.Drawing.Point(530, 145);
            this.sendLabel.Name = "ChR2Data";
            this.sendLabel.Size = new System.Drawing.Size(28, 13);
            this.sendLabel.TabIndex = 28;
            this.sendLabel.Text = "0";
            // 
            // lastCommandTextBox
            // 
            this.lastCommandTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lastCommandTextBox.Location = new System.Drawing.Point(526, 161);
            this.lastCommandTextBox.Name = "ChR4Data";
            this.lastCommandTextBox.Size = new System.Drawing.Size(41, 20);
            this.lastCommandTextBox.TabIndex = 27;
            this.lastCommandTextBox.Text = "0";
            this.lastCommandTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // counterTextBox
            // 
            this.counterTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.counterTextBox.Location = new System.Drawing.Point(496, 161);
            this.counterTextBox.Name = "ChR3Data";
            this.counterTextBox.Size = new System.Drawing.Size(24, 20);
            this.counterTextBox.TabIndex = 27;
            this.counterTextBox.Text = "0";
            this.counterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // errorLabel
            // 
            this.errorLabel.AutoSize = true;
            this.errorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.errorLabel.Location = new System.Drawing.Point(506, 121);
            this.errorLabel.Name = "label14";
            this.errorLabel.Size = new System.Drawing.Size(14, 13);
            this.errorLabel.TabIndex = 26;
            this.errorLabel.Text = "f1";
            // 
            // statusTextLabel
            // 
            this.statusTextLabel.AutoSize = true;
            this.statusTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.statusTextLabel.Location = new System.Drawing.Point(500, 98);
            this.statusTextLabel.Name = "label18";
            this.statusTextLabel.Size = new System.Drawing.Size(20, 13);
            this.statusTextLabel.TabIndex = 26;
            this.statusTextLabel.Text = "f2";
            // 
            // serialLabel
            // 
            this.serialLabel.AutoSize = true;
            this.serialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.serialLabel.Location = new System.Drawing.Point(500, 75);
            this.serialLabel.Name = "tempTxtBx";
            this.serialLabel.Size = new System.Drawing.Size(20, 13);
            this.serialLabel.TabIndex = 26;
            this.serialLabel.Text = "f3";
            // 
            // firmwareLabel
            // 
            this.firmwareLabel.AutoSize = true;
            this.firmwareLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.firmwareLabel.Location = new System.Drawing.Point(500, 52);
            this.firmwareLabel.Name = "label26";
            this.firmwareLabel.Size = new System.Drawing.Size(20, 13);
            this.firmwareLabel.TabIndex = 26;
            this.firmwareLabel.Text = "f4";
            // 
            // modelNameLabel
            // 
            this.modelNameLabel.AutoSize = true;
            this.modelNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.modelNameLabel.Location = new System.Drawing.Point(500, 29);
            this.modelNameLabel.Name = "label24";
            this.modelNameLabel.Size = new System.Drawing.Size(20, 13);
            this.modelNameLabel.TabIndex = 26;
            this.modelNameLabel.Text = "f5";
            // 
            // keyLockLabel
            // 
            this.keyLockLabel.AutoSize = true;
            this.keyLockLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.keyLockLabel.Location = new System.Drawing.Point(493, 6);
            this.keyLockLabel.Name = "label22";
            this.keyLockLabel.Size = new System.Drawing.Size(27, 13);
            this.keyLockLabel.TabIndex = 26;
            this.keyLockLabel.Text = "Pif:";
            // 
            // statusTextBox
            // 
            this.statusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.statusTextBox.Location = new System.Drawing.Point(526, 49);
            this.statusTextBox.Name = "ChR0Data";
            this.statusTextBox.Size = new System.Drawing.Size(44, 20);
            this.statusTextBox.TabIndex = 27;
            this.statusTextBox.Text = "0";
            this.statusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // firmwareTextBox
            // 
            this.firmwareTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.firmwareTextBox.ForeColor = System.Drawing.Color.Lime;
            this.firmwareTextBox.Location = new System.Drawing.Point(526, 26);
            this.firmwareTextBox.Name = "aotf1200Data";
            this.firmwareTextBox.Size = new System.Drawing.Size(44, 20);
            this.firmwareTextBox.TabIndex = 27;
            this.firmwareTextBox.Text = "0";
            this.firmwareTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // keyLockTextBox
            // 
            this.keyLockTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.keyLockTextBox.Location = new System.Drawing.Point(526, 3);
            this.keyLockTextBox.Name = "aotf642Data";
            this.keyLockTextBox.Size = new System.Drawing.Size(44, 20);
            this.keyLockTextBox.TabIndex = 27;
            this.keyLockTextBox.Text = "0";
            this.keyLockTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // warmUpCheckBox
            // 
            this.warmUpCheckBox.AutoSize = true;
            this.warmUpCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.warmUpCheckBox.Location = new System.Drawing.Point(687, 174);
            this.warmUpCheckBox.Name = "labelLockActive";
            this.warmUpCheckBox.Size = new System.Drawing.Size(58, 17);
            this.warmUpCheckBox.TabIndex = 43;
            this.warmUpCheckBox.Text = "MTActive";
            this.warmUpCheckBox.UseVisualStyleBackColor = true;
            // 
            // setCurrentButton
            // 
            this.setCurrentButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setCurrentButton.Location = new System.Drawing.Point(620, 57);
            this.setCurrentButton.Name = "bUP";
            this.setCurrentButton.Size = new System.Drawing.Size(15, 15);
            this.setCurrentButton.TabIndex = 51;
            this.setCurrentButton.Text = "᛫";
            this.setCurrentButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.setCurrentButton.UseVisualStyleBackColor = true;
            this.setCurrentButton.Click += new System.EventHandler(this.IncrementSetpoint);
            // 
            // setModeButton
            // 
            this.setModeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setModeButton.Location = new System.Drawing.Point(569, 57);
            this.setModeButton.Name = "bLEFT";
            this.setModeButton.Size = new System.Drawing.Size(15, 15);
            this.setModeButton.TabIndex = 51;
            this.setModeButton.Text = "•";
            this.setModeButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.setModeButton.UseVisualStyleBackColor = true;
            this.setModeButton.Click += new System.EventHandler(this.DecrementSetpoint);
            // 
            // setPowerButton
            // 
            this.setPowerButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setPowerButton.Location = new System.Drawing.Point(569, 80);
            this.setPowerButton.Name = "bDOWN";
            this.setPowerButton.Size = new System.Drawing.Size(15, 15);
            this.setPowerButton.TabIndex = 52;
            this.setPowerButton.Text = "•";
            this.setPowerButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.setPowerButton.UseVisualStyleBackColor = true;
            this.setPowerButton.Click += new System.EventHandler(this.DecrementPowerSetpoint);
            // 
            // openShutterButton
            // 
            this.openShutterButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openShutterButton.Location = new System.Drawing.Point(620, 80);
            this.openShutterButton.Name = "bRIGHT";
            this.openShutterButton.Size = new System.Drawing.Size(15, 15);
            this.openShutterButton.TabIndex = 51;
            this.openShutterButton.Text = "᛫";
            this.openShutterButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.openShutterButton.UseVisualStyleBackColor = true;
            this.openShutterButton.Click += new System.EventHandler(this.IncrementPowerSetpoint);
            // 
            // closeShutterButton
            // 
            this.closeShutterButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeShutterButton.Location = new System.Drawing.Point(569, 34);
            this.closeShutterButton.Name = "button1";
            this.closeShutterButton.Size = new System.Drawing.Size(15, 15);
            this.closeShutterButton.TabIndex = 51;
            this.closeShutterButton.Text = "•";
            this.closeShutterButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.closeShutterButton.UseVisualStyleBackColor = true;
            this.closeShutterButton.Click += new System.EventHandler(this.DecrementBaseValue);
            // 
            // lockKeysButton
            // 
            this.lockKeysButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lockKeysButton.Location = new System.Drawing.Point(620, 34);
            this.lockKeysButton.Name = "button2";
            this.lockKeysButton.Size = new System.Drawing.Size(15, 15);
            this.lockKeysButton.TabIndex = 51;
            this.lockKeysButton.Text = "᛫";
            this.lockKeysButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lockKeysButton.UseVisualStyleBackColor = true;
            this.lockKeysButton.Click += new System.EventHandler(this.IncrementBaseValue);
            // 
            // restartButton
            // 
            this.restartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.restartButton.Location = new System.Drawing.Point(620, 11);
            this.restartButton.Name = "button4";
            this.restartButton.Size = new System.Drawing.Size(15, 15);
            this.restartButton.TabIndex = 51;
            this.restartButton.Text = "᛫";
            this.restartButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.restartButton.UseVisualStyleBackColor = true;
            this.restartButton.Click += new System.EventHandler(this.IncrementRampRate);
            // 
            // unlockKeysButton
            // 
            this.unlockKeysButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unlockKeysButton.Location = new System.Drawing.Point(569, 11);
            this.unlockKeysButton.Name = "button3";
            this.unlockKeysButton.Size = new System.Drawing.Size(15, 15);
            this.unlockKeysButton.TabIndex = 51;
            this.unlockKeysButton.Text = "•";
            this.unlockKeysButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.unlockKeysButton.UseVisualStyleBackColor = true;
            this.unlockKeysButton.Click += new System.EventHandler(this.DecrementRampRate);
            // 
            // openDataDialog
            // 
            this.openDataDialog.FileName = "openFileDialog2";
            this.openDataDialog.Filter = "Text|*.txt";
            // 
            // SLIMInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 212);
            this.Controls.Add(this.setPowerButton);
            this.Controls.Add(this.unlockKeysButton);
            this.Controls.Add(this.closeShutterButton);
            this.Controls.Add(this.setModeButton);
            this.Controls.Add(this.openShutterButton);
            this.Controls.Add(this.restartButton);
            this.Controls.Add(this.lockKeysButton);
            this.Controls.Add(this.setCurrentButton);
            this.Controls.Add(this.shutterToggle);
            this.Controls.Add(this.emissionToggle);
            this.Controls.Add(this.loadProgressBar);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.elapsedLabel);
            this.Controls.Add(this.loadLabel);
            this.Controls.Add(this.logEnabledCheckBox);
            this.Controls.Add(this.progressGroup);
            this.Controls.Add(this.modeLabel);
            this.Controls.Add(this.statusLabel2);
            this.Controls.Add(this.percentLabel);
            this.Controls.Add(this.readButton);
            this.Controls.Add(this.modeGroupBox);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.offsetLabel);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.temperatureGroupBox);
            this.Controls.Add(this.exportProgressBar);
            this.Controls.Add(this.filePathTextBox);
            this.Controls.Add(this.intervalUpDown);
            this.Controls.Add(this.delayUpDown);
            this.Controls.Add(this.countUpDown);
            this.Controls.Add(this.delayLabel);
            this.Controls.Add(this.durationLabel);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.intervalLabel);
            this.Controls.Add(this.intervalTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.calibrationGroupBox);
            this.Controls.Add(this.controlGroupBox);
            this.Controls.Add(this.sendLabel);
            this.Controls.Add(this.commandLabel);
            this.Controls.Add(this.readLabel);
            this.Controls.Add(this.sendTextBox);
            this.Controls.Add(this.readTextBox);
            this.Controls.Add(this.minPowerTextBox);
            this.Controls.Add(this.maxPowerTextBox);
            this.Controls.Add(this.diodeCurrentTextBox);
            this.Controls.Add(this.diodeVoltageTextBox);
            this.Controls.Add(this.temperatureSetpointTextBox);
            this.Controls.Add(this.offsetTextBox);
            this.Controls.Add(this.gainTextBox);
            this.Controls.Add(this.scaleTextBox);
            this.Controls.Add(this.pollIntervalTextBox);
            this.Controls.Add(this.sequenceTextBox);
            this.Controls.Add(this.errorTextBox);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.statusTextBox);
            this.Controls.Add(this.statusTextLabel);
            this.Controls.Add(this.serialTextBox);
            this.Controls.Add(this.serialLabel);
            this.Controls.Add(this.firmwareTextBox);
            this.Controls.Add(this.firmwareLabel);
            this.Controls.Add(this.modelTextBox);
            this.Controls.Add(this.modelNameLabel);
            this.Controls.Add(this.responseTextBox);
            this.Controls.Add(this.elapsedTextBox);
            this.Controls.Add(this.logTextBox);
            this.Controls.Add(this.counterTextBox);
            this.Controls.Add(this.lastCommandTextBox);
            this.Controls.Add(this.commandTextBox);
            this.Controls.Add(this.keyLockTextBox);
            this.Controls.Add(this.keyLockLabel);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.powerTrackBar);
            this.Controls.Add(this.maxLabel);
            this.Controls.Add(this.setpointLabel);
            this.Controls.Add(this.currentProgressBar);
            this.Controls.Add(this.voltageLabel);
            this.Controls.Add(this.minLabel);
            this.Controls.Add(this.temperatureLabel);
            this.Controls.Add(this.modelLabel);
            this.Controls.Add(this.currentLabel);
            this.Controls.Add(this.temperatureProgressBar);
            this.Controls.Add(this.powerProgressBar);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.disconnectButton);
            this.Controls.Add(this.powerGroupBox);
            this.Controls.Add(this.watchdogLabel);
            this.Controls.Add(this.warmUpCheckBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(200, 0);
            this.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 700);
            this.Name = "SLIMInterface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MTP SLIM Interface";
            this.Deactivate += new System.EventHandler(this.FocusInput);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Shown += new System.EventHandler(this.OnFormLoad);
            this.ResizeEnd += new System.EventHandler(this.HandleSilentEvent);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorder);
            this.Resize += new System.EventHandler(this.HandleNoopEvent);
            this.powerGroupBox.ResumeLayout(false);
            this.powerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.powerTrackBar)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.controlGroupBox.ResumeLayout(false);
            this.temperatureGroupBox.ResumeLayout(false);
            this.calibrationGroupBox.ResumeLayout(false);
            this.calibrationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scaleTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.watchdogTimer)).EndInit();
            this.modeGroupBox.ResumeLayout(false);
            this.modeGroupBox.PerformLayout();
            this.progressGroup.ResumeLayout(false);
            this.progressGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
