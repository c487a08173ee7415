/*
 * Flashes .hex firmware onto lasers enumerated by MelvoRia.Lasers. The constructor lists the .hex
 * files in the current directory and labels each laser with its reply to "?LI". Clicking Update
 * sends "BOOT" to the selected laser and waits, on the UI thread, for a drive labelled "Mass
 * Storage". It then copies the browsed file, or else the selected list file, to that drive and
 * waits for the label again. A buildfail.htm in the drive root means failure, and the laser list
 * is rebuilt afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelvoRia;
using System.IO;

public sealed class FirmwareUpdateForm : Form
{
    private MelvoRia.Lasers OBs;
    private DirectoryInfo oFirmwares;
    private IContainer components;
    private ListBox Lasers;
    private ComboBox Destination;
    private Button bAllumer;
    private StatusStrip Statusbar;
    private ToolStripStatusLabel infos;
    private Button bFirmware;
    private Label Fichier;
    private Label label1;
    private Label label2;
    /// <summary>
    /// Full path picked with Browse. While it is non-empty it overrides the Destination selection,
    /// and the update clears it.
    /// </summary>
    private string str = string.Empty;

    public FirmwareUpdateForm()
    {
        InitializeComponent();

        //Search lasers
        OBs = new MelvoRia.Lasers();

        //Enumerate Firmwares
        oFirmwares = new DirectoryInfo(Environment.CurrentDirectory);
        // Any exception here is swallowed, so one failing laser leaves both lists filled only up
        // to that point.
        try
        {
            foreach (FileInfo file in oFirmwares.GetFiles("*.hex"))
            {
                Destination.Items.Add(file.Name.ToString());
            }
            // Preselects the last file in enumeration order.
            if (Destination.Items.Count > 0) Destination.SelectedIndex = Destination.Items.Count - 1;

            //Enumerate lasers
            foreach (LaserBoxx laser in OBs.List)
            {
                laser.Open();
                string ID = laser.Send("?LI");
                // The reply carries CRLF; stripping it keeps each entry on one line, such as
                // "<serial> <id>".
                ID = ID.Replace("\r\n", string.Empty);
                laser.Close();
                Lasers.Items.Add(laser.Serial + " " + ID);
            }
            // Items are added in OBs.List order, so a list index is also an index into OBs.List.
            if (OBs.Count > 0) Lasers.SelectedIndex = 0;
        }
        catch { }
    }

    private void bAllumer_Click(object sender, EventArgs e)
    {
        if (Lasers.SelectedIndex < 0) return;
        infos.Text = "Send Boot…";

        //Update Statusbar
        Statusbar.Refresh();
        // Relies on the matching order kept by the constructor and by the rebuild at the end of
        // this method.
        LaserBoxx OB = new LaserBoxx(OBs.List[Lasers.SelectedIndex]);

        //Try to connect to the Laserboxx
        OB.Open();
        OB.Send("BOOT");

        OB.Close();

        //Detect BOOT drive
        DriveInfo Unite = new DriveInfo(Application.StartupPath);
        infos.Text = "Waiting mass storage…";
        //Update Statusbar
        Statusbar.Refresh();

        // This polls once a second on the UI thread, for at most a minute, until a drive labelled
        // "Mass Storage" appears. The form is unresponsive meanwhile.
        int attente = 0;
        do
        {
            System.Threading.Thread.Sleep(1000);

            DriveInfo[] Lecteurs = DriveInfo.GetDrives();
            for (int i = 0; i < Lecteurs.Length; i++)
            {
                // Reading VolumeLabel throws on drives that are not ready; those drives are
                // skipped.
                try
                {
                    if (Lecteurs[i].VolumeLabel == "Mass Storage")
                    {
                        Unite = Lecteurs[i];
                    }
                }
                catch { }
            }
        } while (Unite.VolumeLabel != "Mass Storage" && ++attente < 60);
        if (Unite.VolumeLabel != "Mass Storage")
        {
            infos.Text = "Mass storage not found";
            return;
        }

        infos.Text = "Update firmware…";
        //Update Statusbar
        Statusbar.Refresh();

        string ACopier;
        if (str != string.Empty)
        {
            ACopier = str;
        }
        else
        {
            // The Destination index is applied to a fresh GetFiles listing, which lines up with
            // the constructor's list only while the folder's .hex files are unchanged.
            ACopier = oFirmwares.GetFiles("*.hex")[Destination.SelectedIndex].FullName;
        }

        //Copy the firmware
        string bestDestination = Path.Combine(Unite.RootDirectory.FullName, Path.GetFileName(ACopier));
        // Same file name in the drive root, overwriting any file already there.
        File.Copy(ACopier, bestDestination, true);

        infos.Text = "Waiting end of update…";
        //Update Statusbar
        Statusbar.Refresh();

        // Reset so the earlier match cannot end this wait at once. Unlike the first wait, this
        // loop has no attempt limit.
        Unite = new DriveInfo(Application.StartupPath);
        do
        {
            System.Threading.Thread.Sleep(1000);

            DriveInfo[] Lecteurs = DriveInfo.GetDrives();
            for (int i = 0; i < Lecteurs.Length; i++)
            {
                try
                {
                    if (Lecteurs[i].VolumeLabel == "Mass Storage")
                    {
                        Unite = Lecteurs[i];
                    }
                }
                catch { }
            }
        } while (Unite.VolumeLabel != "Mass Storage");

        DirectoryInfo dir = Unite.RootDirectory;

        bool erreur = false;
        foreach (FileInfo file in dir.GetFiles("*.htm"))
        {
            // Lowercasing makes the match case-insensitive, so "BuildFail.htm" also counts.
            if (file.Name.ToString().ToLower() == "buildfail.htm")
            {
                erreur = true;
            }
        }
        if (erreur == true)
        {
            MessageBox.Show("A problem has occured. Please redo the operation.");
        }
        else
        {
            MessageBox.Show("Success");
        }

        Lasers.Items.Clear();
        // Rebuilt so list indexes again match a freshly enumerated OBs.List.
        OBs = new MelvoRia.Lasers();
        //Enumerate lasers
        foreach (LaserBoxx laser in OBs.List)
        {
            laser.Open();
            string ID = laser.Send("?LI");
            ID = ID.Replace("\r\n", string.Empty);
            laser.Close();
            Lasers.Items.Add(laser.Serial + " " + ID);
        }
        if (OBs.Count > 0) Lasers.SelectedIndex = 0;

        str = string.Empty;
        Fichier.Text = string.Empty;

        infos.Text = string.Empty;
        //Update Statusbar
        Statusbar.Refresh();
    }

    private void bFirmware_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();

        dialog.DefaultExt = "hex";
        dialog.Filter = "Hex files (*.hex)|*.hex";
        dialog.ShowDialog();
        // The dialog result is ignored; after a cancel FileNames is empty, so str and Fichier keep
        // their values.
        if (dialog.FileNames.Length > 0)
        {
            // Only one file can be picked by default, and if there were several the last would
            // win.
            foreach (string path in dialog.FileNames)
            {
                str = path;
                Fichier.Text = Path.GetFileName(str);
            }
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

    private void InitializeComponent()
    {
        Lasers = new ListBox();
        Destination = new ComboBox();
        bAllumer = new Button();
        Statusbar = new StatusStrip();
        infos = new ToolStripStatusLabel();
        bFirmware = new Button();
        Fichier = new Label();
        label1 = new Label();
        label2 = new Label();
        Statusbar.SuspendLayout();
        this.SuspendLayout();
        //
        // Lasers
        //
        Lasers.FormattingEnabled = true;
        Lasers.Location = new Point(24, 34);
        Lasers.Name = "Lasers";
        Lasers.Size = new Size(134, 186);
        Lasers.TabIndex = 0;
        //
        // Destination
        //
        Destination.FormattingEnabled = true;
        Destination.Location = new Point(205, 58);
        Destination.Name = "Destination";
        Destination.Size = new Size(111, 21);
        Destination.TabIndex = 2;
        //
        // bAllumer
        //
        bAllumer.Location = new Point(205, 197);
        bAllumer.Name = "bAllumer";
        bAllumer.Size = new Size(111, 23);
        bAllumer.TabIndex = 3;
        bAllumer.Text = "Update";
        bAllumer.UseVisualStyleBackColor = true;
        bAllumer.Click += new EventHandler(bAllumer_Click);
        //
        // Statusbar
        //
        Statusbar.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
        Statusbar.Items.AddRange(new ToolStripItem[] { infos });
        Statusbar.Location = new Point(0, 240);
        Statusbar.Name = "Statusbar";
        Statusbar.Size = new Size(328, 22);
        Statusbar.TabIndex = 4;
        Statusbar.Text = "Statusbar";
        //
        // infos
        //
        infos.Name = "infos";
        infos.Size = new Size(254, 17);
        infos.Text = string.Empty;
        //
        // bFirmware
        //
        bFirmware.Location = new Point(205, 131);
        bFirmware.Name = "bFirmware";
        bFirmware.Size = new Size(111, 23);
        bFirmware.TabIndex = 5;
        bFirmware.Text = "Browse…";
        bFirmware.UseVisualStyleBackColor = true;
        bFirmware.Click += new EventHandler(bFirmware_Click);
        //
        // Fichier
        //
        Fichier.AutoSize = true;
        Fichier.Location = new Point(202, 157);
        Fichier.Name = "Fichier";
        Fichier.Size = new Size(0, 13);
        Fichier.TabIndex = 6;
        //
        // label1
        //
        label1.AutoSize = true;
        label1.Location = new Point(202, 34);
        label1.Name = "label1";
        label1.Size = new Size(87, 13);
        label1.TabIndex = 7;
        label1.Text = "Firmware list";
        //
        // label2
        //
        label2.AutoSize = true;
        label2.Location = new Point(202, 106);
        label2.Name = "label2";
        label2.Size = new Size(24, 13);
        label2.TabIndex = 7;
        label2.Text = "File";
        //
        // FirmwareUpdateForm
        //
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(328, 262);
        this.Controls.Add(label2);
        this.Controls.Add(label1);
        this.Controls.Add(Fichier);
        this.Controls.Add(bFirmware);
        this.Controls.Add(Statusbar);
        this.Controls.Add(bAllumer);
        this.Controls.Add(Destination);
        this.Controls.Add(Lasers);
        this.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        this.Name = "FirmwareUpdateForm";
        this.Text = "Firmware update";
        Statusbar.ResumeLayout(false);
        Statusbar.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
