public sealed partial class SettingsForm : System.Windows.Forms.Form
{
private System.ComponentModel.IContainer components;
private System.Windows.Forms.Button okButton;
private System.Windows.Forms.Button cancelButton;
private System.Windows.Forms.Button applyButton;
private System.Windows.Forms.CheckBox logCheckBox;
private System.Windows.Forms.NumericUpDown logIntervalUpDown;
private System.Windows.Forms.Label logIntervalLabel;
private System.Windows.Forms.Label logIntervalUnitLabel;
private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
private System.Windows.Forms.Button browseButton;
private System.Windows.Forms.Label logDirectoryLabel;
private System.Windows.Forms.TextBox logDirectoryTextBox;
private System.Windows.Forms.TextBox lbxParametersTextBox;
private System.Windows.Forms.Label lbxParametersLabel;
private System.Windows.Forms.Label slimParametersLabel;
private System.Windows.Forms.TextBox slimParametersTextBox;
private System.Windows.Forms.CheckBox consoleCheckBox;
public SettingsForm()
{
InitializeComponent();
logCheckBox.Checked = BelsaTia.Properties.Settings.Default.log;
// A stored interval outside the control's Minimum..Maximum range would make this assignment throw
// ArgumentOutOfRangeException.
logIntervalUpDown.Value = (decimal)BelsaTia.Properties.Settings.Default.log_intervalle;
logDirectoryTextBox.Text = BelsaTia.Properties.Settings.Default.log_directory;
lbxParametersTextBox.Text = BelsaTia.Properties.Settings.Default.lbx_parameters;
slimParametersTextBox.Text = BelsaTia.Properties.Settings.Default.slim_parameters;
consoleCheckBox.Checked = BelsaTia.Properties.Settings.Default.console;
// The four log-related controls can be edited only while logging is on; logCheckBox_CheckedChanged
// applies the same rule afterwards, so the two lists must stay in step.
logIntervalUpDown.Enabled = logCheckBox.Checked;
logDirectoryTextBox.Enabled = logCheckBox.Checked;
lbxParametersTextBox.Enabled = logCheckBox.Checked;
slimParametersTextBox.Enabled = logCheckBox.Checked;
}
private void enregistrer()
{
// All six values are written and then persisted together by Save(); SerialForm reads the interval
// and slim_parameters when it is constructed.
BelsaTia.Properties.Settings.Default.log = logCheckBox.Checked;
// The cast to int drops any fraction, so 250.7 becomes 250.
BelsaTia.Properties.Settings.Default.log_intervalle = (int)logIntervalUpDown.Value;
BelsaTia.Properties.Settings.Default.log_directory = logDirectoryTextBox.Text;
BelsaTia.Properties.Settings.Default.lbx_parameters = lbxParametersTextBox.Text;
BelsaTia.Properties.Settings.Default.slim_parameters = slimParametersTextBox.Text;
BelsaTia.Properties.Settings.Default.console = consoleCheckBox.Checked;
BelsaTia.Properties.Settings.Default.Save();
}
private void okButton_Click(object sender, System.EventArgs e)
{
enregistrer();
// DialogResult is set before Close, so a caller of ShowDialog sees OK.
DialogResult = System.Windows.Forms.DialogResult.OK;
Close();
}
private void applyButton_Click(object sender, System.EventArgs e)
{
enregistrer();
}
private void cancelButton_Click(object sender, System.EventArgs e)
{
// Cancel closes without saving, but anything already stored with Apply stays saved.
Close();
}
private void browseButton_Click(object sender, System.EventArgs e)
{
// The dialog opens at the folder currently typed, and cancelling it leaves the text unchanged.
folderBrowserDialog.SelectedPath = logDirectoryTextBox.Text;
if (folderBrowserDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
{
logDirectoryTextBox.Text = folderBrowserDialog.SelectedPath;
}
}
private void logCheckBox_CheckedChanged(object sender, System.EventArgs e)
{
// consoleCheckBox is not tied to the log switch and stays enabled.
logIntervalUpDown.Enabled = logCheckBox.Checked;
logDirectoryTextBox.Enabled = logCheckBox.Checked;
lbxParametersTextBox.Enabled = logCheckBox.Checked;
slimParametersTextBox.Enabled = logCheckBox.Checked;
}
protected override void Dispose(bool disposing)
{
// components can be null, so it is checked before it is disposed.
if (disposing && components != null)
{
components.Dispose();
}
base.Dispose(disposing);
}
}
