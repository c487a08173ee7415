internal sealed partial class AboutForm : System.Windows.Forms.Form
{
private System.ComponentModel.IContainer components;
private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
private System.Windows.Forms.PictureBox logoPictureBox;
private System.Windows.Forms.Label productLabel;
private System.Windows.Forms.Label versionLabel;
private System.Windows.Forms.Label descriptionLabel;
private System.Windows.Forms.Button okButton;
public AboutForm()
{
InitializeComponent();
// The label is rebuilt once InitializeComponent() has created it, and its designer text is
// replaced with the StringDecoder.qb prefix followed by ResourceStrings.GetLocalizedString().
versionLabel.Text = StringDecoder.qb(-414997413) + ResourceStrings.GetLocalizedString();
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
