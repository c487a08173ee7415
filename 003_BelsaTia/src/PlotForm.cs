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
/// Fixed pool of 30 curve buffers, so every constructor caps curveCount at 30.
/// </summary>
private ZedGraph.RollingPointPairList[] curves = new ZedGraph.RollingPointPairList[30];
/// <summary>
/// One fixed culture for parsing and formatting readings, so decimal separators do not follow the
/// user's locale.
/// </summary>
private System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo(StringDecoder.qb(-414997034), false).NumberFormat;
/// <summary>
/// Index of the command whose reply expands into several curves; -1 means no command expands.
/// </summary>
private int expandedCommandIndex = -1;
public PlotForm(BelsaTia.LBXInterface laser, string name)
{
fp();
lbxInterface = laser;
this.Text = lbxInterface.Text + StringDecoder.qb(-415004015);
// One curve per extra command; a list longer than 30 plots only the first 30.
curveCount = lbxInterface.tab_commandes_extra.Length;
if (curveCount > 30)
{
curveCount = 30;
}
isLbx = true;
plotTimer.Interval = lbxInterface.log_interval;
}
public PlotForm(BelsaTia.SLIMInterface laser, string name)
{
fp();
slimInterface = laser;
this.Text = slimInterface.Text + StringDecoder.qb(-415004015);
curveCount = slimInterface.tab_commandes_extra.Length;
// The expansion applies only when the unlock setting differs from the compared value.
if (BelsaTia.Properties.Settings.Default.unlock != StringDecoder.qb(-414997026))
{
for (int index = 0; index < curveCount; index++)
{
if (slimInterface.tab_commandes_extra[index].ToUpper() == StringDecoder.qb(-415004030))
{
expandedCommandIndex = index;
// The matching command contributes one curve per tab_tx_int entry instead of one, e.g. 5 commands
// with 8 entries give 5 + 7 = 12 curves.
curveCount += slimInterface.tab_tx_int.Length - 1;
// Only the first matching command expands.
break;
}
}
}
// The cap comes after expansion so the added curves also stay within the 30 buffers.
if (curveCount > 30)
{
curveCount = 30;
}
isLbx = false;
plotTimer.Interval = slimInterface.log_interval;
}
public PlotForm(BelsaTia.PRInterface laser, string name)
{
fp();
prInterface = laser;
this.Text = prInterface.Text + StringDecoder.qb(-415004015);
curveCount = prInterface.azk.Length;
if (curveCount > 30)
{
curveCount = 30;
}
isPr = true;
plotTimer.Interval = prInterface.ayf;
}
public PlotForm(SerialForm form, string name)
{
fp();
serialForm = form;
this.Text = form.Text + StringDecoder.qb(-415004015);
curveCount = form.Commands.Length;
if (curveCount > 30)
{
curveCount = 30;
}
// A serial-form plot uses neither the LBX nor the PR path.
isLbx = false;
plotTimer.Interval = form.LogInterval;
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
