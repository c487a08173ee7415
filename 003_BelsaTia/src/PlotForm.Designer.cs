public sealed partial class PlotForm
{
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
this.parameterListBox = new System.Windows.Forms.CheckedListBox();
this.plotTimer = new System.Windows.Forms.Timer(this.components);
this.leftAxisListBox = new System.Windows.Forms.CheckedListBox();
this.graphControl = new ZedGraph.ZedGraphControl();
this.rightAxisListBox = new System.Windows.Forms.CheckedListBox();
this.autoScaleCheckBox = new System.Windows.Forms.CheckBox();
this.pauseCheckBox = new System.Windows.Forms.CheckBox();
this.SuspendLayout();
this.parameterListBox.CheckOnClick = true;
this.parameterListBox.Location = new System.Drawing.Point(6, 6);
this.parameterListBox.Name = "parameterListBox";
this.parameterListBox.Size = new System.Drawing.Size(150, 124);
this.parameterListBox.TabIndex = 0;
this.parameterListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.parameterListBox_ItemCheck);
this.plotTimer.Interval = 1000;
this.plotTimer.Tick += new System.EventHandler(this.plotTimer_Tick);
this.leftAxisListBox.CheckOnClick = true;
this.leftAxisListBox.Location = new System.Drawing.Point(6, 136);
this.leftAxisListBox.Name = "leftAxisListBox";
this.leftAxisListBox.Size = new System.Drawing.Size(150, 94);
this.leftAxisListBox.TabIndex = 1;
this.leftAxisListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.axisListBox_ItemCheck);
this.rightAxisListBox.CheckOnClick = true;
this.rightAxisListBox.Location = new System.Drawing.Point(6, 236);
this.rightAxisListBox.Name = "rightAxisListBox";
this.rightAxisListBox.Size = new System.Drawing.Size(150, 94);
this.rightAxisListBox.TabIndex = 2;
this.rightAxisListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.axisListBox_ItemCheck);
this.autoScaleCheckBox.AutoSize = true;
this.autoScaleCheckBox.Checked = true;
this.autoScaleCheckBox.Location = new System.Drawing.Point(6, 340);
this.autoScaleCheckBox.Name = "autoScaleCheckBox";
this.autoScaleCheckBox.Size = new System.Drawing.Size(80, 17);
this.autoScaleCheckBox.TabIndex = 3;
this.autoScaleCheckBox.Text = "Auto scale";
this.pauseCheckBox.AutoSize = true;
this.pauseCheckBox.Location = new System.Drawing.Point(6, 363);
this.pauseCheckBox.Name = "pauseCheckBox";
this.pauseCheckBox.Size = new System.Drawing.Size(60, 17);
this.pauseCheckBox.TabIndex = 4;
this.pauseCheckBox.Text = "Pause";
this.graphControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
this.graphControl.Location = new System.Drawing.Point(162, 6);
this.graphControl.Name = "graphControl";
this.graphControl.Size = new System.Drawing.Size(532, 378);
this.graphControl.TabIndex = 5;
this.ClientSize = new System.Drawing.Size(700, 390);
this.Controls.Add(this.graphControl);
this.Controls.Add(this.pauseCheckBox);
this.Controls.Add(this.autoScaleCheckBox);
this.Controls.Add(this.rightAxisListBox);
this.Controls.Add(this.leftAxisListBox);
this.Controls.Add(this.parameterListBox);
this.Name = "Graphe";
this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
this.Load += new System.EventHandler(this.PlotForm_Load);
this.ResumeLayout(false);
this.PerformLayout();
}
}
