public sealed partial class SerialForm : System.Windows.Forms.Form
{
public int LogInterval = 1000;
private string receiveBuffer = string.Empty;
/// <summary>
/// Commands and Replies are paired by index, and PlotForm reads both through Source(); Replies
/// keeps 30 entries even when ReadSettings replaces Commands.
/// </summary>
public string[] Commands = new string[30];
public string[] Replies = new string[30];
private bool isLogging;
private bool isPlotting;
private System.IO.StreamWriter logWriter;
/// <summary>
/// This is the zero of the plot's time axis, and it is set when the settings are read.
/// </summary>
public System.DateTime LastLogTime;
private int logCount;
private System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo(StringDecoder.qb(-414997034), false).NumberFormat;
private SerialLink link;
private bool isConnected;
private string lastReply;
private string statusText = StringDecoder.qb(-414997046);
private System.ComponentModel.IContainer components;
private System.IO.Ports.SerialPort serialPort;
private System.Windows.Forms.Timer pollTimer;
private System.Windows.Forms.GroupBox commandGroupBox;
private System.Windows.Forms.Label commandLabel;
private System.Windows.Forms.TextBox commandTextBox;
private System.Windows.Forms.TextBox replyTextBox;
private System.Windows.Forms.Button sendButton;
private System.Windows.Forms.Button clearButton;
private System.Windows.Forms.Button connectButton;
private System.Windows.Forms.Button plotButton;
private System.Windows.Forms.Timer statusTimer;
private System.Windows.Forms.StatusStrip statusStrip;
private System.Windows.Forms.ToolStripStatusLabel statusLabel;
private System.Windows.Forms.GroupBox readingsGroupBox;
private System.Windows.Forms.Label readingsLabel;
private VerticalProgressBar.VerticalProgressBar firstLevelBar;
private VerticalProgressBar.VerticalProgressBar secondLevelBar;
private System.Windows.Forms.Label firstLevelLabel;
private System.Windows.Forms.Label secondLevelLabel;
private System.Windows.Forms.Label firstValueLabel;
private System.Windows.Forms.Label secondValueLabel;
private System.Windows.Forms.Label unitLabel;
private System.Windows.Forms.GroupBox setpointGroupBox;
private System.Windows.Forms.TextBox setpointTextBox;
private System.Windows.Forms.Label setpointLabel;
private System.Windows.Forms.TrackBar setpointTrackBar;
private System.Windows.Forms.TextBox minimumTextBox;
private System.Windows.Forms.TextBox maximumTextBox;
private System.Timers.Timer logTimer;
private System.Windows.Forms.SaveFileDialog saveFileDialog;
private System.Windows.Forms.OpenFileDialog openFileDialog;
private System.Windows.Forms.Label minimumLabel;
private System.Windows.Forms.Label maximumLabel;
public SerialForm(string portName)
{
InitializeComponent();
serialPort.PortName = portName;
connectButton.Visible = false;
try
{
// All traffic goes through link rather than serialPort, at 115200 baud with RTS/CTS flow control
// and no parity.
link = new SerialLink(StringDecoder.qb(-414995310) + portName, 115200, SerialLink.FlowControl.RtsCts, SerialLink.Parity.None);
link.SetTimeout(400u);
isConnected = true;
System.Threading.Thread.Sleep(20);
// After a 20 ms pause, an identification query is sent, and its trimmed one-line reply is appended
// to the window title.
link.WriteLine(StringDecoder.qb(-414996131));
string identity = link.ReadLine().Trim();
this.Text = StringDecoder.qb(-415002457) + identity;
}
catch
{
// Any failure while opening the link or identifying the device leaves isConnected false, so
// ReadSettings keeps polling off.
System.Windows.Forms.MessageBox.Show(StringDecoder.qb(-414995321));
if (link != null)
{
link.Dispose();
}
isConnected = false;
}
ReadSettings();
}
/// <summary>
/// Reads the settings the way the laser windows' lecture_params does: the log interval paces the
/// poll, and the parameter list gives the commands whose replies are polled and plotted.
/// </summary>
private void ReadSettings()
{
LogInterval = BelsaTia.Properties.Settings.Default.log_intervalle;
pollTimer.Interval = LogInterval;
logTimer.Interval = LogInterval;
// Each comma-separated entry is sent as it is, spaces included; for example, "A,B" polls A and
// then B, and an empty setting gives a single empty command.
Commands = BelsaTia.Properties.Settings.Default.slim_parameters.Split(',');
LastLogTime = System.DateTime.Now;
// Polling starts only on a connected link, and both timers use the same interval that the plot
// uses.
pollTimer.Enabled = isConnected;
}
private void sendButton_Click(object sender, System.EventArgs e)
{
try
{
// Click and poll handlers both run on the UI thread, so a manual query never interleaves with a
// poll on the link.
link.WriteLine(commandTextBox.Text);
lastReply = link.ReadLine();
}
catch
{
// A failed write or read shows as an empty line in the reply box.
lastReply = string.Empty;
}
replyTextBox.AppendText(lastReply + System.Environment.NewLine);
}
private void clearButton_Click(object sender, System.EventArgs e)
{
replyTextBox.Clear();
}
private void plotButton_Click(object sender, System.EventArgs e)
{
isPlotting = true;
// The plot reads this form's Commands, Replies and LastLogTime on its own timer, and it opens in
// the same MDI parent.
new PlotForm(this, this.Name) { MdiParent = this.MdiParent }.Show();
}
/// <summary>
/// Sends each command of the list and keeps its reply at the same index; the first two replies
/// are shown as the readings.
/// </summary>
private void pollTimer_Tick(object sender, System.EventArgs e)
{
for (int i = 0; i < Commands.Length; i++)
{
try
{
link.WriteLine(Commands[i]);
// Each command gets one reply line; a failed exchange stores an empty string, which PlotForm
// skips.
Replies[i] = link.ReadLine();
}
catch
{
Replies[i] = string.Empty;
}
}
firstValueLabel.Text = Replies[0];
if (Commands.Length > 1)
{
secondValueLabel.Text = Replies[1];
}
}
private void SerialForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
{
// Polling stops before the link is disposed, so no later tick writes to it.
pollTimer.Enabled = false;
if (link != null)
{
link.Dispose();
}
}
protected override void Dispose(bool disposing)
{
if (disposing && components != null)
{
components.Dispose();
}
base.Dispose(disposing);
}
}
