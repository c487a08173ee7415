namespace BelsaTia
{
    partial class BelnetorInterface
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelnetorInterface));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel_usb = new System.Windows.Forms.Panel();
            this.bouton_auto = new System.Windows.Forms.Button();
            this.bouton_usb = new System.Windows.Forms.Button();
            this.verticalProgressBar1 = new VerticalProgressBar.VerticalProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_impulsion = new System.Windows.Forms.Label();
            this.timer2 = new System.Timers.Timer();
            this.timer3 = new System.Timers.Timer();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Timers.Timer();
            this.lab_titre = new System.Windows.Forms.Label();
            this.bouton_agrandir = new System.Windows.Forms.Button();
            this.bouton_epingle = new System.Windows.Forms.Button();
            this.bouton_fermer = new System.Windows.Forms.Button();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.switch_usb = new JCS.ToggleSwitch();
            this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.radiogroup_impulsion = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radiogroup_optimisation = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label_unite = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.radiogroup_emission = new System.Windows.Forms.GroupBox();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radiogroup_modelock = new System.Windows.Forms.GroupBox();
            this.radioButton26 = new System.Windows.Forms.RadioButton();
            this.radioButton27 = new System.Windows.Forms.RadioButton();
            this.radioButton28 = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer4)).BeginInit();
            this.radiogroup_impulsion.SuspendLayout();
            this.radiogroup_optimisation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.radiogroup_emission.SuspendLayout();
            this.radiogroup_modelock.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Font = new System.Drawing.Font(StringDecoder.qb(-414996483), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.statusStrip1.Location = new System.Drawing.Point(2, 187);
            this.statusStrip1.Name = StringDecoder.qb(-414996498);
            this.statusStrip1.Size = new System.Drawing.Size(476, 22);
            this.statusStrip1.TabIndex = 29;
            this.statusStrip1.Text = StringDecoder.qb(-414996498);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel_usb);
            this.groupBox2.Controls.Add(this.bouton_auto);
            this.groupBox2.Controls.Add(this.bouton_usb);
            this.groupBox2.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(15, 32);
            this.groupBox2.Name = StringDecoder.qb(-414996581);
            this.groupBox2.Size = new System.Drawing.Size(147, 52);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringDecoder.qb(-414996545);
            // 
            // panel_usb
            // 
            this.panel_usb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.qb(-414996566))));
            this.panel_usb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_usb.Location = new System.Drawing.Point(104, 15);
            this.panel_usb.Name = StringDecoder.qb(-414998456);
            this.panel_usb.Size = new System.Drawing.Size(37, 35);
            this.panel_usb.TabIndex = 1;
            this.panel_usb.Visible = false;
            // 
            // bouton_auto
            // 
            this.bouton_auto.BackColor = System.Drawing.SystemColors.Control;
            this.bouton_auto.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bouton_auto.Location = new System.Drawing.Point(55, 19);
            this.bouton_auto.Name = StringDecoder.qb(-414998410);
            this.bouton_auto.Size = new System.Drawing.Size(43, 22);
            this.bouton_auto.TabIndex = 0;
            this.bouton_auto.Text = StringDecoder.qb(-414998427);
            this.bouton_auto.UseVisualStyleBackColor = false;
            this.bouton_auto.Click += new System.EventHandler(this.bouton_auto_Click);
            // 
            // bouton_usb
            // 
            this.bouton_usb.BackColor = System.Drawing.SystemColors.Control;
            this.bouton_usb.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bouton_usb.Location = new System.Drawing.Point(6, 19);
            this.bouton_usb.Name = StringDecoder.qb(-414998501);
            this.bouton_usb.Size = new System.Drawing.Size(43, 22);
            this.bouton_usb.TabIndex = 0;
            this.bouton_usb.Text = StringDecoder.qb(-414998517);
            this.bouton_usb.UseVisualStyleBackColor = false;
            this.bouton_usb.Click += new System.EventHandler(this.bouton_usb_Click);
            // 
            // verticalProgressBar1
            // 
            this.verticalProgressBar1.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
            this.verticalProgressBar1.Color = System.Drawing.Color.RoyalBlue;
            this.verticalProgressBar1.Location = new System.Drawing.Point(78, 31);
            this.verticalProgressBar1.Maximum = 60;
            this.verticalProgressBar1.Minimum = 0;
            this.verticalProgressBar1.Name = StringDecoder.qb(-414998526);
            this.verticalProgressBar1.Size = new System.Drawing.Size(10, 110);
            this.verticalProgressBar1.Step = 1;
            this.verticalProgressBar1.Style = VerticalProgressBar.Styles.Solid;
            this.verticalProgressBar1.TabIndex = 21;
            this.verticalProgressBar1.Value = 0;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(28, 137);
            this.label3.Name = StringDecoder.qb(-414998488);
            this.label3.Size = new System.Drawing.Size(35, 18);
            this.label3.TabIndex = 8;
            this.label3.Text = StringDecoder.qb(-414998309);
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(37, 28);
            this.label4.Name = StringDecoder.qb(-414998319);
            this.label4.Size = new System.Drawing.Size(35, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = StringDecoder.qb(-414998332);
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(50, 163);
            this.label5.Name = StringDecoder.qb(-414998279);
            this.label5.Size = new System.Drawing.Size(53, 18);
            this.label5.TabIndex = 8;
            this.label5.Text = StringDecoder.qb(-414998292);
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lab_impulsion
            // 
            this.lab_impulsion.Location = new System.Drawing.Point(0, 0);
            this.lab_impulsion.Name = StringDecoder.qb(-414998373);
            this.lab_impulsion.Size = new System.Drawing.Size(100, 23);
            this.lab_impulsion.TabIndex = 0;
            // 
            // timer2
            // 
            this.timer2.SynchronizingObject = this;
            // 
            // timer3
            // 
            this.timer3.SynchronizingObject = this;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = StringDecoder.qb(-414998337);
            this.saveFileDialog1.Filter = StringDecoder.qb(-414998347);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringDecoder.qb(-414998194);
            // 
            // timer4
            // 
            this.timer4.SynchronizingObject = this;
            // 
            // lab_titre
            // 
            this.lab_titre.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lab_titre.Location = new System.Drawing.Point(2, 2);
            this.lab_titre.Name = StringDecoder.qb(-414998156);
            this.lab_titre.Size = new System.Drawing.Size(28, 13);
            this.lab_titre.TabIndex = 39;
            this.lab_titre.Text = StringDecoder.qb(-414998168);
            this.lab_titre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BelnetorInterface_MouseDown);
            this.lab_titre.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Histoire_MouseMove);
            this.lab_titre.MouseUp += new System.Windows.Forms.MouseEventHandler(this.interface_move_mouse_up);
            // 
            // bouton_agrandir
            // 
            this.bouton_agrandir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bouton_agrandir.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bouton_agrandir.Location = new System.Drawing.Point(383, 1);
            this.bouton_agrandir.Name = StringDecoder.qb(-414998244);
            this.bouton_agrandir.Size = new System.Drawing.Size(31, 21);
            this.bouton_agrandir.TabIndex = 40;
            this.bouton_agrandir.Text = StringDecoder.qb(-414998267);
            this.bouton_agrandir.UseVisualStyleBackColor = true;
            this.bouton_agrandir.Click += new System.EventHandler(this.bouton_agrandir_Click);
            // 
            // bouton_epingle
            // 
            this.bouton_epingle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bouton_epingle.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bouton_epingle.Location = new System.Drawing.Point(415, 1);
            this.bouton_epingle.Name = StringDecoder.qb(-414998212);
            this.bouton_epingle.Size = new System.Drawing.Size(31, 21);
            this.bouton_epingle.TabIndex = 40;
            this.bouton_epingle.Text = StringDecoder.qb(-414998233);
            this.bouton_epingle.UseVisualStyleBackColor = true;
            this.bouton_epingle.Click += new System.EventHandler(this.bouton_epingle_Click);
            // 
            // bouton_fermer
            // 
            this.bouton_fermer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bouton_fermer.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bouton_fermer.Location = new System.Drawing.Point(447, 1);
            this.bouton_fermer.Name = StringDecoder.qb(-414998050);
            this.bouton_fermer.Size = new System.Drawing.Size(31, 21);
            this.bouton_fermer.TabIndex = 40;
            this.bouton_fermer.Text = StringDecoder.qb(-414998069);
            this.bouton_fermer.UseVisualStyleBackColor = true;
            this.bouton_fermer.Click += new System.EventHandler(this.bouton_fermer_Click);
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = StringDecoder.qb(-414998077);
            // 
            // switch_usb
            // 
            this.switch_usb.BackColor = System.Drawing.SystemColors.Control;
            this.switch_usb.Location = new System.Drawing.Point(314, 2);
            this.switch_usb.Name = StringDecoder.qb(-414998023);
            this.switch_usb.OffFont = new System.Drawing.Font(StringDecoder.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch_usb.OffForeColor = System.Drawing.Color.White;
            this.switch_usb.OffText = StringDecoder.qb(-414998427);
            this.switch_usb.OnFont = new System.Drawing.Font(StringDecoder.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switch_usb.OnForeColor = System.Drawing.Color.White;
            this.switch_usb.OnText = StringDecoder.qb(-414998517);
            this.switch_usb.Size = new System.Drawing.Size(63, 19);
            this.switch_usb.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.switch_usb.TabIndex = 49;
            this.switch_usb.UseAnimation = false;
            this.switch_usb.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.switch_usb_CheckedChanged);
            // 
            // saveFileDialog3
            // 
            this.saveFileDialog3.DefaultExt = StringDecoder.qb(-414998337);
            this.saveFileDialog3.Filter = StringDecoder.qb(-414998048);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = StringDecoder.qb(-414998088);
            this.openFileDialog2.Filter = StringDecoder.qb(-414998048);
            // 
            // radiogroup_impulsion
            // 
            this.radiogroup_impulsion.Controls.Add(this.checkBox2);
            this.radiogroup_impulsion.Controls.Add(this.radioButton3);
            this.radiogroup_impulsion.Controls.Add(this.radioButton1);
            this.radiogroup_impulsion.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radiogroup_impulsion.Location = new System.Drawing.Point(319, 32);
            this.radiogroup_impulsion.Name = StringDecoder.qb(-414997929);
            this.radiogroup_impulsion.Size = new System.Drawing.Size(147, 63);
            this.radiogroup_impulsion.TabIndex = 50;
            this.radiogroup_impulsion.TabStop = false;
            this.radiogroup_impulsion.Text = StringDecoder.qb(-414997948);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkBox2.Location = new System.Drawing.Point(63, 20);
            this.checkBox2.Name = StringDecoder.qb(-414997908);
            this.checkBox2.Size = new System.Drawing.Size(83, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = StringDecoder.qb(-414997999);
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.maj_checkbox2);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton3.Location = new System.Drawing.Point(6, 40);
            this.radioButton3.Name = StringDecoder.qb(-414997953);
            this.radioButton3.Size = new System.Drawing.Size(60, 17);
            this.radioButton3.TabIndex = 0;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = StringDecoder.qb(-414997974);
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(6, 19);
            this.radioButton1.Name = StringDecoder.qb(-414997796);
            this.radioButton1.Size = new System.Drawing.Size(58, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = StringDecoder.qb(-414997816);
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.maj_mode);
            // 
            // radiogroup_optimisation
            // 
            this.radiogroup_optimisation.Controls.Add(this.textBox1);
            this.radiogroup_optimisation.Controls.Add(this.label_unite);
            this.radiogroup_optimisation.Controls.Add(this.trackBar1);
            this.radiogroup_optimisation.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radiogroup_optimisation.Location = new System.Drawing.Point(168, 32);
            this.radiogroup_optimisation.Name = StringDecoder.qb(-414997765);
            this.radiogroup_optimisation.Size = new System.Drawing.Size(137, 150);
            this.radiogroup_optimisation.TabIndex = 51;
            this.radiogroup_optimisation.TabStop = false;
            this.radiogroup_optimisation.Text = StringDecoder.qb(-414997787);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(57, 117);
            this.textBox1.Name = StringDecoder.qb(-414997863);
            this.textBox1.Size = new System.Drawing.Size(45, 20);
            this.textBox1.TabIndex = 9;
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            // 
            // label_unite
            // 
            this.label_unite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_unite.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_unite.Location = new System.Drawing.Point(102, 119);
            this.label_unite.Name = StringDecoder.qb(-414997826);
            this.label_unite.Size = new System.Drawing.Size(29, 17);
            this.label_unite.TabIndex = 8;
            this.label_unite.Text = StringDecoder.qb(-414997854);
            this.label_unite.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(6, 19);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = StringDecoder.qb(-414997671);
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(45, 124);
            this.trackBar1.TabIndex = 6;
            this.trackBar1.TickFrequency = 25;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // radiogroup_emission
            // 
            this.radiogroup_emission.Controls.Add(this.radioButton6);
            this.radiogroup_emission.Controls.Add(this.radioButton5);
            this.radiogroup_emission.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radiogroup_emission.Location = new System.Drawing.Point(319, 101);
            this.radiogroup_emission.Name = StringDecoder.qb(-414997633);
            this.radiogroup_emission.Size = new System.Drawing.Size(147, 63);
            this.radiogroup_emission.TabIndex = 52;
            this.radiogroup_emission.TabStop = false;
            this.radiogroup_emission.Text = StringDecoder.qb(-414997649);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton6.Location = new System.Drawing.Point(6, 40);
            this.radioButton6.Name = StringDecoder.qb(-414997738);
            this.radioButton6.Size = new System.Drawing.Size(60, 17);
            this.radioButton6.TabIndex = 0;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = StringDecoder.qb(-414997974);
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton5.Location = new System.Drawing.Point(6, 19);
            this.radioButton5.Name = StringDecoder.qb(-414997756);
            this.radioButton5.Size = new System.Drawing.Size(58, 17);
            this.radioButton5.TabIndex = 0;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = StringDecoder.qb(-414997816);
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radiogroup_modelock
            // 
            this.radiogroup_modelock.Controls.Add(this.radioButton26);
            this.radiogroup_modelock.Controls.Add(this.radioButton27);
            this.radiogroup_modelock.Controls.Add(this.radioButton28);
            this.radiogroup_modelock.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radiogroup_modelock.Location = new System.Drawing.Point(15, 88);
            this.radiogroup_modelock.Name = StringDecoder.qb(-414997709);
            this.radiogroup_modelock.Size = new System.Drawing.Size(147, 94);
            this.radiogroup_modelock.TabIndex = 53;
            this.radiogroup_modelock.TabStop = false;
            this.radiogroup_modelock.Text = StringDecoder.qb(-414997728);
            // 
            // radioButton26
            // 
            this.radioButton26.AutoSize = true;
            this.radioButton26.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton26.Location = new System.Drawing.Point(6, 61);
            this.radioButton26.Name = StringDecoder.qb(-414997547);
            this.radioButton26.Size = new System.Drawing.Size(121, 17);
            this.radioButton26.TabIndex = 1;
            this.radioButton26.TabStop = true;
            this.radioButton26.Text = StringDecoder.qb(-414997506);
            this.radioButton26.UseVisualStyleBackColor = true;
            this.radioButton26.CheckedChanged += new System.EventHandler(this.radioButton26_CheckedChanged);
            // 
            // radioButton27
            // 
            this.radioButton27.AutoSize = true;
            this.radioButton27.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton27.Location = new System.Drawing.Point(6, 40);
            this.radioButton27.Name = StringDecoder.qb(-414997533);
            this.radioButton27.Size = new System.Drawing.Size(47, 17);
            this.radioButton27.TabIndex = 0;
            this.radioButton27.TabStop = true;
            this.radioButton27.Text = StringDecoder.qb(-414997615);
            this.radioButton27.UseVisualStyleBackColor = true;
            this.radioButton27.CheckedChanged += new System.EventHandler(this.radioButton27_CheckedChanged);
            // 
            // radioButton28
            // 
            this.radioButton28.AutoSize = true;
            this.radioButton28.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton28.Location = new System.Drawing.Point(6, 19);
            this.radioButton28.Name = StringDecoder.qb(-414997626);
            this.radioButton28.Size = new System.Drawing.Size(67, 17);
            this.radioButton28.TabIndex = 0;
            this.radioButton28.TabStop = true;
            this.radioButton28.Text = StringDecoder.qb(-414997584);
            this.radioButton28.UseVisualStyleBackColor = true;
            this.radioButton28.CheckedChanged += new System.EventHandler(this.radioButton28_CheckedChanged);
            // 
            // BelnetorInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 212);
            this.Controls.Add(this.radiogroup_modelock);
            this.Controls.Add(this.radiogroup_emission);
            this.Controls.Add(this.radiogroup_optimisation);
            this.Controls.Add(this.radiogroup_impulsion);
            this.Controls.Add(this.switch_usb);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.bouton_fermer);
            this.Controls.Add(this.bouton_epingle);
            this.Controls.Add(this.bouton_agrandir);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lab_titre);
            this.Font = new System.Drawing.Font(StringDecoder.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.qb(-414997599))));
            this.Location = new System.Drawing.Point(200, 0);
            this.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 700);
            this.Name = StringDecoder.qb(-414995376);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = StringDecoder.qb(-414995334);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BelnetorInterface_FormClosing);
            this.Shown += new System.EventHandler(this.interface_load);
            this.ResizeEnd += new System.EventHandler(this.interface_resizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BelnetorInterface_Paint);
            this.Resize += new System.EventHandler(this.interface_resize);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer4)).EndInit();
            this.radiogroup_impulsion.ResumeLayout(false);
            this.radiogroup_impulsion.PerformLayout();
            this.radiogroup_optimisation.ResumeLayout(false);
            this.radiogroup_optimisation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.radiogroup_emission.ResumeLayout(false);
            this.radiogroup_emission.PerformLayout();
            this.radiogroup_modelock.ResumeLayout(false);
            this.radiogroup_modelock.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bouton_auto;
        private System.Windows.Forms.Button bouton_usb;
        private VerticalProgressBar.VerticalProgressBar verticalProgressBar1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lab_impulsion;
        private System.Windows.Forms.Panel panel_usb;
        private System.Timers.Timer timer2;
        private System.Timers.Timer timer3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer5;
        private System.Timers.Timer timer4;
        private System.Windows.Forms.Label lab_titre;
        private System.Windows.Forms.Button bouton_agrandir;
        private System.Windows.Forms.Button bouton_epingle;
        private System.Windows.Forms.Button bouton_fermer;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private JCS.ToggleSwitch switch_usb;
        private System.Windows.Forms.SaveFileDialog saveFileDialog3;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.GroupBox radiogroup_impulsion;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox radiogroup_optimisation;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label_unite;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.GroupBox radiogroup_emission;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.GroupBox radiogroup_modelock;
        private System.Windows.Forms.RadioButton radioButton27;
        private System.Windows.Forms.RadioButton radioButton28;
        private System.Windows.Forms.RadioButton radioButton26;
    }
}
