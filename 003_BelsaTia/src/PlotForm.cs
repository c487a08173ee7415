public sealed partial class PlotForm : System.Windows.Forms.Form
{
private int pointCount;
private int curveCount;
private bool isLbx;
private bool isPr;
private BelsaTia.LBXInterface lbxInterface;
private BelsaTia.SLIMInterface slimInterface;
private BelsaTia.PRInterface prInterface;
private SerialForm serialForm;
private System.ComponentModel.IContainer components;
private System.Windows.Forms.CheckedListBox parameterListBox;
private System.Windows.Forms.Timer plotTimer;
private System.Windows.Forms.CheckedListBox leftAxisListBox;
private ZedGraph.ZedGraphControl graphControl;
private System.Windows.Forms.CheckedListBox rightAxisListBox;
private System.Windows.Forms.CheckBox autoScaleCheckBox;
private System.Windows.Forms.CheckBox pauseCheckBox;
/// <summary>
/// There is one rolling point list per curve, and its size matches the 30-curve cap that every
/// constructor applies to curveCount.
/// </summary>
private ZedGraph.RollingPointPairList[] curves = new ZedGraph.RollingPointPairList[30];
private System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo(StringDecoder.qb(-414997034), false).NumberFormat;
/// <summary>
/// This is the index in tab_commandes_extra of the SLIM command that Source() replaces with the
/// tab_tx_int entries, or -1 when no command is expanded.
/// </summary>
private int expandedCommandIndex = -1;
public PlotForm(BelsaTia.LBXInterface laser, string name)
{
InitializeComponent();
lbxInterface = laser;
this.Text = lbxInterface.Text + StringDecoder.qb(-415004015);
curveCount = lbxInterface.tab_commandes_extra.Length;
if (curveCount > 30)
{
curveCount = 30;
}
isLbx = true;
// The plot samples at the laser window's log interval; for example, 500 gives two points per curve
// each second.
plotTimer.Interval = lbxInterface.log_interval;
}
public PlotForm(BelsaTia.SLIMInterface laser, string name)
{
InitializeComponent();
slimInterface = laser;
this.Text = slimInterface.Text + StringDecoder.qb(-415004015);
curveCount = slimInterface.tab_commandes_extra.Length;
// A command is expanded only when the unlock setting differs from the StringDecoder.qb value, and
// only the first matching command is expanded.
if (BelsaTia.Properties.Settings.Default.unlock != StringDecoder.qb(-414997026))
{
for (int index = 0; index < curveCount; index++)
{
if (slimInterface.tab_commandes_extra[index].ToUpper() == StringDecoder.qb(-415004030))
{
expandedCommandIndex = index;
// One slot becomes tab_tx_int.Length curves, so the count grows by one less: 5 commands and a
// 4-entry tab_tx_int give 5 + 3 = 8 curves before the cap.
curveCount += slimInterface.tab_tx_int.Length - 1;
break;
}
}
}
if (curveCount > 30)
{
curveCount = 30;
}
isLbx = false;
plotTimer.Interval = slimInterface.log_interval;
}
public PlotForm(BelsaTia.PRInterface laser, string name)
{
InitializeComponent();
prInterface = laser;
this.Text = prInterface.Text + StringDecoder.qb(-415004015);
curveCount = prInterface.queryCommands.Length;
if (curveCount > 30)
{
curveCount = 30;
}
isPr = true;
plotTimer.Interval = prInterface.logInterval;
}
public PlotForm(SerialForm form, string name)
{
InitializeComponent();
serialForm = form;
this.Text = form.Text + StringDecoder.qb(-415004015);
curveCount = form.Commands.Length;
if (curveCount > 30)
{
curveCount = 30;
}
// isLbx and isPr both stay false here, so Source() and StartTime() recognise this case by
// serialForm being set, and they test it before falling back to the SLIM window.
isLbx = false;
plotTimer.Interval = form.LogInterval;
}
/// <summary>
/// The curve names (names true) or the replies they plot, in curve order, read from the window
/// that opened the plot.
/// </summary>
private string[] Source(bool names)
{
string[] list;
if (isLbx)
{
list = names ? lbxInterface.tab_commandes_extra : lbxInterface.tab_reponses_extra;
}
else if (isPr)
{
list = names ? prInterface.queryCommands : prInterface.responseValues;
}
else if (serialForm != null)
{
list = names ? serialForm.Commands : serialForm.Replies;
}
else
{
list = names ? slimInterface.tab_commandes_extra : slimInterface.tab_reponses_extra;
if (expandedCommandIndex >= 0)
{
// The expanded command's slot holds one curve per tab_tx_int entry, valued from tab_rx_int.
System.Collections.Generic.List<string> expanded = new System.Collections.Generic.List<string>(list);
// Example: commands A,B,C,D with C expanded and tab_tx_int X,Y give A,B,X,Y,D, which matches
// curveCount 4 + 1; replies are rebuilt the same way, so each reply keeps its curve's index.
expanded.RemoveAt(expandedCommandIndex);
expanded.InsertRange(expandedCommandIndex, names ? slimInterface.tab_tx_int : slimInterface.tab_rx_int);
list = expanded.ToArray();
}
}
return list;
}
private System.DateTime StartTime()
{
// The x axis counts seconds from this time; for a SerialForm, it is the moment its settings were
// read.
if (isLbx)
{
return lbxInterface.date_debut;
}
if (isPr)
{
return prInterface.scriptStartTime;
}
if (serialForm != null)
{
return serialForm.LastLogTime;
}
return slimInterface.date_debut;
}
/// <summary>
/// The curves are built here rather than in InitializeComponent(), because each constructor
/// sets curveCount after InitializeComponent() has run.
/// </summary>
private void PlotForm_Load(object sender, System.EventArgs e)
{
string[] names = Source(true);
ZedGraph.GraphPane pane = graphControl.GraphPane;
pane.Title.Text = this.Text;
pane.XAxis.Title.Text = "s";
pane.YAxis.Title.Text = string.Empty;
pane.Y2Axis.Title.Text = string.Empty;
pane.Y2Axis.IsVisible = true;
for (int i = 0; i < curveCount; i++)
{
// Each curve keeps at most its last 10000 points, and older points roll off once the list is full.
curves[i] = new ZedGraph.RollingPointPairList(10000);
pane.AddCurve(names[i], curves[i], ZedGraph.ColorSymbolRotator.StaticInstance.NextColor, ZedGraph.SymbolType.None);
// All three list boxes get their items in curve order, so an item's index is its curve's index in
// CurveList, which the ItemCheck handlers rely on; every curve starts visible on the left axis.
parameterListBox.Items.Add(names[i], true);
leftAxisListBox.Items.Add(names[i], true);
rightAxisListBox.Items.Add(names[i], false);
}
graphControl.AxisChange();
plotTimer.Enabled = true;
}
private void plotTimer_Tick(object sender, System.EventArgs e)
{
if (pauseCheckBox.Checked)
{
return;
}
string[] replies = Source(false);
// Time is measured from the source's start time, so a reply read 90.5 s after that time is plotted
// at x = 90.5.
double time = System.DateTime.Now.Subtract(StartTime()).TotalSeconds;
for (int i = 0; i < curveCount && i < replies.Length; i++)
{
double value;
// Each reply adds its first number; a reply that does not start with one adds no point.
if (replies[i] != null && double.TryParse(replies[i].Trim().Split(' ', '\t')[0], System.Globalization.NumberStyles.Float, numberFormat, out value))
{
curves[i].Add(time, value);
}
}
pointCount++;
if (autoScaleCheckBox.Checked)
{
// Axes are rescaled on each tick only while auto scale is on; otherwise they keep their range, and
// Invalidate() only redraws.
graphControl.AxisChange();
}
graphControl.Invalidate();
}
private void parameterListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
{
// e.NewValue is used because the check state has not changed yet when ItemCheck fires.
graphControl.GraphPane.CurveList[e.Index].IsVisible = e.NewValue == System.Windows.Forms.CheckState.Checked;
graphControl.Invalidate();
}
/// <summary>
/// A curve checked in one axis list is drawn against that axis and leaves the other list.
/// </summary>
private void axisListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
{
// Unchecking does nothing, so a curve that is unchecked in both lists stays on the axis it last
// had.
if (e.NewValue == System.Windows.Forms.CheckState.Checked)
{
System.Windows.Forms.CheckedListBox other = sender == rightAxisListBox ? leftAxisListBox : rightAxisListBox;
graphControl.GraphPane.CurveList[e.Index].IsY2Axis = sender == rightAxisListBox;
if (e.Index < other.Items.Count)
{
// SetItemChecked raises the other list's ItemCheck with Unchecked, which returns at once, so the
// two lists do not trigger each other back and forth.
other.SetItemChecked(e.Index, false);
}
graphControl.AxisChange();
graphControl.Invalidate();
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
