public sealed partial class SettingsForm
{
    private void InitializeComponent()
    {
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.applyButton = new System.Windows.Forms.Button();
        this.logCheckBox = new System.Windows.Forms.CheckBox();
        this.logIntervalUpDown = new System.Windows.Forms.NumericUpDown();
        this.logIntervalLabel = new System.Windows.Forms.Label();
        this.logIntervalUnitLabel = new System.Windows.Forms.Label();
        this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        this.browseButton = new System.Windows.Forms.Button();
        this.logDirectoryLabel = new System.Windows.Forms.Label();
        this.logDirectoryTextBox = new System.Windows.Forms.TextBox();
        this.lbxParametersTextBox = new System.Windows.Forms.TextBox();
        this.lbxParametersLabel = new System.Windows.Forms.Label();
        this.slimParametersLabel = new System.Windows.Forms.Label();
        this.slimParametersTextBox = new System.Windows.Forms.TextBox();
        this.consoleCheckBox = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.logIntervalUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // logCheckBox
        // 
        this.logCheckBox.AutoSize = true;
        this.logCheckBox.Location = new System.Drawing.Point(12, 12);
        this.logCheckBox.Name = "logCheckBox";
        this.logCheckBox.TabIndex = 0;
        this.logCheckBox.Text = "Log";
        this.logCheckBox.UseVisualStyleBackColor = true;
        this.logCheckBox.CheckedChanged += new System.EventHandler(this.logCheckBox_CheckedChanged);
        // 
        // logIntervalLabel
        // 
        this.logIntervalLabel.AutoSize = true;
        this.logIntervalLabel.Location = new System.Drawing.Point(12, 44);
        this.logIntervalLabel.Name = "logIntervalLabel";
        this.logIntervalLabel.TabIndex = 1;
        this.logIntervalLabel.Text = "Interval";
        // 
        // logIntervalUpDown
        // 
        this.logIntervalUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
        this.logIntervalUpDown.Location = new System.Drawing.Point(110, 42);
        this.logIntervalUpDown.Maximum = new decimal(new int[] { 3600000, 0, 0, 0 });
        this.logIntervalUpDown.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
        this.logIntervalUpDown.Name = "logIntervalUpDown";
        this.logIntervalUpDown.Size = new System.Drawing.Size(90, 20);
        this.logIntervalUpDown.TabIndex = 2;
        this.logIntervalUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
        // 
        // logIntervalUnitLabel
        // 
        this.logIntervalUnitLabel.AutoSize = true;
        this.logIntervalUnitLabel.Location = new System.Drawing.Point(206, 44);
        this.logIntervalUnitLabel.Name = "logIntervalUnitLabel";
        this.logIntervalUnitLabel.TabIndex = 3;
        this.logIntervalUnitLabel.Text = "ms";
        // 
        // logDirectoryLabel
        // 
        this.logDirectoryLabel.AutoSize = true;
        this.logDirectoryLabel.Location = new System.Drawing.Point(12, 74);
        this.logDirectoryLabel.Name = "logDirectoryLabel";
        this.logDirectoryLabel.TabIndex = 4;
        this.logDirectoryLabel.Text = "Folder";
        // 
        // logDirectoryTextBox
        // 
        this.logDirectoryTextBox.Location = new System.Drawing.Point(110, 72);
        this.logDirectoryTextBox.Name = "logDirectoryTextBox";
        this.logDirectoryTextBox.Size = new System.Drawing.Size(230, 20);
        this.logDirectoryTextBox.TabIndex = 5;
        // 
        // browseButton
        // 
        this.browseButton.Location = new System.Drawing.Point(346, 70);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(75, 23);
        this.browseButton.TabIndex = 6;
        this.browseButton.Text = "Browse...";
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
        // 
        // lbxParametersLabel
        // 
        this.lbxParametersLabel.AutoSize = true;
        this.lbxParametersLabel.Location = new System.Drawing.Point(12, 104);
        this.lbxParametersLabel.Name = "lbxParametersLabel";
        this.lbxParametersLabel.TabIndex = 7;
        this.lbxParametersLabel.Text = "LBX parameters";
        // 
        // lbxParametersTextBox
        // 
        this.lbxParametersTextBox.Location = new System.Drawing.Point(110, 102);
        this.lbxParametersTextBox.Name = "lbxParametersTextBox";
        this.lbxParametersTextBox.Size = new System.Drawing.Size(311, 20);
        this.lbxParametersTextBox.TabIndex = 8;
        // 
        // slimParametersLabel
        // 
        this.slimParametersLabel.AutoSize = true;
        this.slimParametersLabel.Location = new System.Drawing.Point(12, 134);
        this.slimParametersLabel.Name = "slimParametersLabel";
        this.slimParametersLabel.TabIndex = 9;
        this.slimParametersLabel.Text = "SLIM parameters";
        // 
        // slimParametersTextBox
        // 
        this.slimParametersTextBox.Location = new System.Drawing.Point(110, 132);
        this.slimParametersTextBox.Name = "slimParametersTextBox";
        this.slimParametersTextBox.Size = new System.Drawing.Size(311, 20);
        this.slimParametersTextBox.TabIndex = 10;
        // 
        // consoleCheckBox
        // 
        this.consoleCheckBox.AutoSize = true;
        this.consoleCheckBox.Location = new System.Drawing.Point(12, 166);
        this.consoleCheckBox.Name = "consoleCheckBox";
        this.consoleCheckBox.TabIndex = 11;
        this.consoleCheckBox.Text = "Console";
        this.consoleCheckBox.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(184, 200);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 12;
        this.okButton.Text = "OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(265, 200);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 13;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // applyButton
        // 
        this.applyButton.Location = new System.Drawing.Point(346, 200);
        this.applyButton.Name = "applyButton";
        this.applyButton.Size = new System.Drawing.Size(75, 23);
        this.applyButton.TabIndex = 14;
        this.applyButton.Text = "Apply";
        this.applyButton.UseVisualStyleBackColor = true;
        this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
        // 
        // SettingsForm
        // 
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(433, 235);
        this.Controls.Add(this.logCheckBox);
        this.Controls.Add(this.logIntervalLabel);
        this.Controls.Add(this.logIntervalUpDown);
        this.Controls.Add(this.logIntervalUnitLabel);
        this.Controls.Add(this.logDirectoryLabel);
        this.Controls.Add(this.logDirectoryTextBox);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.lbxParametersLabel);
        this.Controls.Add(this.lbxParametersTextBox);
        this.Controls.Add(this.slimParametersLabel);
        this.Controls.Add(this.slimParametersTextBox);
        this.Controls.Add(this.consoleCheckBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.applyButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SettingsForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Settings";
        ((System.ComponentModel.ISupportInitialize)(this.logIntervalUpDown)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
