internal sealed partial class AboutForm
{
    private void InitializeComponent()
    {
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        this.productLabel = new System.Windows.Forms.Label();
        this.versionLabel = new System.Windows.Forms.Label();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.okButton = new System.Windows.Forms.Button();
        this.tableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67F));
        this.tableLayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.productLabel, 1, 0);
        this.tableLayoutPanel.Controls.Add(this.versionLabel, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.descriptionLabel, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.okButton, 1, 3);
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel.Location = new System.Drawing.Point(9, 9);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 4;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
        this.tableLayoutPanel.Size = new System.Drawing.Size(366, 175);
        this.tableLayoutPanel.TabIndex = 0;
        // 
        // logoPictureBox
        // 
        this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logoPictureBox.Name = "logoPictureBox";
        this.tableLayoutPanel.SetRowSpan(this.logoPictureBox, 4);
        this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.logoPictureBox.TabIndex = 12;
        this.logoPictureBox.TabStop = false;
        // 
        // productLabel
        // 
        this.productLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.productLabel.Name = "productLabel";
        this.productLabel.TabIndex = 19;
        this.productLabel.Text = "BelsaTia";
        this.productLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // versionLabel
        // 
        this.versionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.versionLabel.Name = "versionLabel";
        this.versionLabel.TabIndex = 0;
        this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.descriptionLabel.Name = "descriptionLabel";
        this.descriptionLabel.TabIndex = 23;
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 24;
        this.okButton.Text = "OK";
        // 
        // AboutForm
        // 
        this.AcceptButton = this.okButton;
        this.CancelButton = this.okButton;
        this.ClientSize = new System.Drawing.Size(384, 193);
        this.Controls.Add(this.tableLayoutPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.Padding = new System.Windows.Forms.Padding(9);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "About";
        this.tableLayoutPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
        this.ResumeLayout(false);
    }
}
