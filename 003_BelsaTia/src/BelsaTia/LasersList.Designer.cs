namespace BelsaTia
{
    partial class LasersList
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

        private void InitialiserComposants()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LasersList));
            this.COM_OXX = new System.Windows.Forms.ListBox();
            this.bt_connect = new System.Windows.Forms.Button();
            this.COM_BOXX = new System.Windows.Forms.ListBox();
            this.Lsl_Ethernet = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_connect_list = new System.Windows.Forms.Button();
            this.bt_refresh = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.nc_boxx = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.script_auto = new System.Windows.Forms.CheckBox();
            this.lb_list_CSB = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // COM_OXX
            // 
            this.COM_OXX.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.COM_OXX.FormattingEnabled = true;
            this.COM_OXX.Location = new System.Drawing.Point(43, 313);
            this.COM_OXX.Name = "COM_OXX";
            this.COM_OXX.Size = new System.Drawing.Size(164, 121);
            this.COM_OXX.TabIndex = 0;
            this.COM_OXX.DoubleClick += new System.EventHandler(this.B_Connect);
            // 
            // bt_connect
            // 
            this.bt_connect.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bt_connect.Location = new System.Drawing.Point(59, 152);
            this.bt_connect.Name = "bt_connect";
            this.bt_connect.Size = new System.Drawing.Size(75, 23);
            this.bt_connect.TabIndex = 1;
            this.bt_connect.Text = "Connect";
            this.bt_connect.UseVisualStyleBackColor = true;
            this.bt_connect.Click += new System.EventHandler(this.B_Connect_Click);
            // 
            // COM_BOXX
            // 
            this.COM_BOXX.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.COM_BOXX.FormattingEnabled = true;
            this.COM_BOXX.Location = new System.Drawing.Point(8, 327);
            this.COM_BOXX.Name = "COM_BOXX";
            this.COM_BOXX.Size = new System.Drawing.Size(164, 121);
            this.COM_BOXX.TabIndex = 2;
            this.COM_BOXX.DoubleClick += new System.EventHandler(this.B_Connect_BOXX);
            // 
            // Lsl_Ethernet
            // 
            this.Lsl_Ethernet.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Lsl_Ethernet.FormattingEnabled = true;
            this.Lsl_Ethernet.Location = new System.Drawing.Point(8, 327);
            this.Lsl_Ethernet.Name = "Lsl_Ethernet";
            this.Lsl_Ethernet.Size = new System.Drawing.Size(164, 121);
            this.Lsl_Ethernet.TabIndex = 2;
            this.Lsl_Ethernet.DoubleClick += new System.EventHandler(this.B_Connect_ETHERNET);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "s";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 186);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "RS232";
            // 
            // bt_connect_list
            // 
            this.bt_connect_list.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bt_connect_list.Location = new System.Drawing.Point(107, 191);
            this.bt_connect_list.Name = "bt_connect_list";
            this.bt_connect_list.Size = new System.Drawing.Size(75, 23);
            this.bt_connect_list.TabIndex = 5;
            this.bt_connect_list.Text = "Connect";
            this.bt_connect_list.UseVisualStyleBackColor = true;
            this.bt_connect_list.Click += new System.EventHandler(this.B_Connect_List_Click);
            // 
            // bt_refresh
            // 
            this.bt_refresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bt_refresh.Location = new System.Drawing.Point(12, 191);
            this.bt_refresh.Name = "bt_refresh";
            this.bt_refresh.Size = new System.Drawing.Size(75, 23);
            this.bt_refresh.TabIndex = 6;
            this.bt_refresh.Text = "Refresh";
            this.bt_refresh.UseVisualStyleBackColor = true;
            this.bt_refresh.Click += new System.EventHandler(this.B_Refresh);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.ReadTimeout = 100;
            this.serialPort1.WriteTimeout = 100;
            // 
            // serialPort2
            // 
            this.serialPort2.BaudRate = 38400;
            this.serialPort2.ReadBufferSize = 256;
            this.serialPort2.ReadTimeout = 50;
            this.serialPort2.WriteBufferSize = 256;
            this.serialPort2.WriteTimeout = 100;
            // 
            // nc_boxx
            // 
            this.nc_boxx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nc_boxx.FormattingEnabled = true;
            this.nc_boxx.Location = new System.Drawing.Point(12, 12);
            this.nc_boxx.Name = "nc_boxx";
            this.nc_boxx.Size = new System.Drawing.Size(170, 173);
            this.nc_boxx.TabIndex = 7;
            this.nc_boxx.DoubleClick += new System.EventHandler(this.nc_boxx_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(12, 229);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 69);
            this.panel1.TabIndex = 8;
            // 
            // script_auto
            // 
            this.script_auto.AutoSize = true;
            this.script_auto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.script_auto.Location = new System.Drawing.Point(107, 213);
            this.script_auto.Name = "script_auto";
            this.script_auto.Size = new System.Drawing.Size(77, 17);
            this.script_auto.TabIndex = 9;
            this.script_auto.Text = "Script auto";
            this.script_auto.UseVisualStyleBackColor = true;
            this.script_auto.CheckedChanged += new System.EventHandler(this.script_auto_CheckedChanged);
            // 
            // lb_list_CSB
            // 
            this.lb_list_CSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lb_list_CSB.FormattingEnabled = true;
            this.lb_list_CSB.Location = new System.Drawing.Point(20, 345);
            this.lb_list_CSB.Name = "lb_list_CSB";
            this.lb_list_CSB.Size = new System.Drawing.Size(164, 121);
            this.lb_list_CSB.TabIndex = 10;
            this.lb_list_CSB.DoubleClick += new System.EventHandler(this.B_Connect_CSB);
            // 
            // LasersList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(200, 310);
            this.Controls.Add(this.lb_list_CSB);
            this.Controls.Add(this.script_auto);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nc_boxx);
            this.Controls.Add(this.bt_refresh);
            this.Controls.Add(this.bt_connect_list);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.COM_BOXX);
            this.Controls.Add(this.bt_connect);
            this.Controls.Add(this.COM_OXX);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(200, 2000);
            this.MinimumSize = new System.Drawing.Size(200, 260);
            this.Name = "LasersList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lasers";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox COM_OXX;
        private System.Windows.Forms.Button bt_connect;
        private System.Windows.Forms.ListBox COM_BOXX;
        private System.Windows.Forms.ListBox Lsl_Ethernet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_connect_list;
        private System.Windows.Forms.Button bt_refresh;
        private System.IO.Ports.SerialPort serialPort1;
        private System.IO.Ports.SerialPort serialPort2;
        private System.Windows.Forms.ListBox nc_boxx;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox script_auto;
        private System.Windows.Forms.ListBox lb_list_CSB;
    }
}
