/*
 * A WinForms child window that drives one laser over one of three links: a direct serial port, a
 * LaserBoxx object, or a parent LNCCInterface that prefixes each command with entete_lncc. After
 * the constructor, the Shown handler starts the timers and then lays out and fills the controls.
 * timer1 raises demandee once a second and timer2 raises sauvegarde_demandee at the log interval.
 * The 10 ms STOP_tiroir_timer state machine answers those flags: it sends the status commands, or
 * the extra commands, one per tick, then refreshes the display through maj_statut or writes a line
 * through ecrire_log. Logging, the etape_slim parameter routine and command sequences all write
 * through the one `file` writer and stop by closing it, while index_watchdog counts link failures
 * and closes the window once it passes 2.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MelvoRia;

namespace BelsaTia
{
    public partial class ObisInterface : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selects the transport in envoyer, interface_connected and the polling timer; the
        /// constructors set Lncc or Serial.
        /// </summary>
        private enum ConnectionKind { Serial, Boxx, Lncc }

        /// <summary>
        /// Phases of the polling state machine in STOP_tiroir_timer_Elapsed. The Sync phases serve
        /// links whose Send returns the reply at once; the Serial phases write a command on one
        /// tick and read its reply on the next. Idle is 0, so a new form starts idle.
        /// </summary>
        private enum QueryPhase { Idle = 0, StatusSync, StatusSerial, ExtraSync, ExtraSerial }

        /// <summary>
        /// Set from the reply to a mode query in maj_interface and the radio handlers; on the
        /// Modulated variant it picks which table of mode commands is sent.
        /// </summary>
        private enum OutputMode { Standard, Extended }

        /// <summary>
        /// States of etape_slim, which advances at most one state per timer1 tick. Dump is 0, so
        /// etat_slim starts there; timer2_Elapsed and ecrire_log skip log lines while it is Dump.
        /// </summary>
        private enum LaserParams { Dump = 0, WaitReady, Init, Stabilisation, Sweep1, Sweep2, Sweep3, Apply, Monitoring, Failed, ReadError, Abort }

        /// <summary>
        /// Its single member is the default value of panel_mode, so the checks against Sequence in
        /// power_target_switch_CheckedChanged hold whenever they run.
        /// </summary>
        private enum PanelMode { Sequence }

        /// <summary>
        /// Bits combined by interface_config. fonctionnement_interface switches on exact
        /// combinations, while maj_interface and the power handlers test single bits.
        /// </summary>
        [Flags]
        private enum DisplayFlags { None = 0, Lncc = 4, Aom = 8, Mpa = 16 }

        /// <summary>
        /// Chosen in the LNCC constructor from a reply to the parent; maj_statut reads the on/off
        /// state from reply 4 for Standard and from reply 2 for Modulated.
        /// </summary>
        private enum LaserVariant { Standard, Modulated }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_commande;
        private System.Windows.Forms.TextBox textBox_reponse;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button_log;
        private System.Windows.Forms.Button button_log_select;
        private System.Windows.Forms.Label label_tension;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.ProgressBar progressBar_temperature;
        private System.Windows.Forms.Label label_3;
        private System.Windows.Forms.Label label_LD_Ethermistor;
        private System.Windows.Forms.Label label_TEC_Th;
        private System.Windows.Forms.Button button_cosine;
        private System.Windows.Forms.TextBox textBox_status;
        private System.Windows.Forms.Label label_intensity;
        private System.Windows.Forms.StatusStrip statusStrip_state;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_state;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_error_code;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_on_off;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_power_given;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_power;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_power_setting;
        private System.Windows.Forms.GroupBox groupBox_on_off;
        private System.Windows.Forms.Button button_on_off;
        private System.Windows.Forms.Button button_OFF;
        private System.Windows.Forms.Button button_ON;
        private VerticalProgressBar.VerticalProgressBar verticalProgressBar_temp;
        private System.Windows.Forms.Label label_hmin;
        private System.Windows.Forms.Label label_section;
        private System.Windows.Forms.Label label_hmax;
        private System.Windows.Forms.Label label_Mfh;
        private System.Windows.Forms.GroupBox groupBox_power;
        private System.Windows.Forms.TextBox textBox_power;
        private VerticalProgressBar.VerticalProgressBar verticalProgressBar_puissance;
        private System.Windows.Forms.Label label_puissance;
        private System.Windows.Forms.TrackBar trackBar_puissance;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.TextBox textBox_consigne;
        private System.Windows.Forms.TextBox textBox_puissance;
        private System.Windows.Forms.Panel panel_warning;
        private System.Timers.Timer timer2;
        private System.Timers.Timer timer3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar_log;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer test_timer;
        private System.Timers.Timer STOP_tiroir_timer;
        private System.Windows.Forms.Label label_couleur;
        private System.Windows.Forms.Button button_laser;
        private System.Windows.Forms.Button button_info;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_sinus;
        private System.Windows.Forms.GroupBox groupBox_Q_swithed;
        private System.Windows.Forms.RadioButton radioButton_Q_swithced_off;
        private System.Windows.Forms.RadioButton radioButton_Q_swithced_on;
        private System.Windows.Forms.GroupBox groupBox_one_off;
        private System.Windows.Forms.RadioButton radioButton_one_off;
        private System.Windows.Forms.RadioButton radioButton_one_on;
        private System.Windows.Forms.CheckBox checkBox_direct_mode;
        private System.Windows.Forms.Label label_consigne_3B;
        private System.Windows.Forms.Label label_puissance_3B;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private JCS.ToggleSwitch toggle_switch_ON_OFF;
        private JCS.ToggleSwitch power_target_switch;
        private System.Windows.Forms.SaveFileDialog saveFileDialog3;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;

        /// <summary>
        /// Link object used only when connection_kind is Boxx; its Send must return a non-empty
        /// reply, or the window closes.
        /// </summary>
        public LaserBoxx Boxx;
        /// <summary>
        /// Parent hub for the LNCC link; it carries this laser's commands and the hub-level
        /// commands for the AOM and switch channels.
        /// </summary>
        public LNCCInterface parent_lncc;
        public bool IsUSB;
        /// <summary>
        /// Fixed by the constructor that ran; it decides how envoyer and the polling timer reach
        /// the laser.
        /// </summary>
        private ConnectionKind connection_kind;
        private OutputMode output_mode;
        /// <summary>
        /// Index of this laser on the parent hub; it goes into the hub's power query and power set
        /// commands.
        /// </summary>
        public int position_lncc;
        /// <summary>
        /// True while a plain log is open in `file`; cleared by stop_log.
        /// </summary>
        private bool log_started;
        /// <summary>
        /// True while etape_slim runs; the file then receives lines encoded by encode.
        /// </summary>
        private bool slim_started;
        /// <summary>
        /// True while etape_sequence steps through slim_params once per timer1 tick; it also
        /// suppresses demandee and blocks folding the window.
        /// </summary>
        private bool sequence_running;
        private bool mesure_en_cours;
        /// <summary>
        /// Offset passed to encode for the next encoded line. charger_slim decodes line i with
        /// offset i, so a file reads back only if its lines were encoded with offsets counting up
        /// from 0 in the same order.
        /// </summary>
        private int indice_ligne;
        public bool interface_uv;
        /// <summary>
        /// The single writer shared by the plain log, the parameter routine and sequences. Each
        /// stop method closes it, and demarrer_sequence first stops a running log because it reuses
        /// this field.
        /// </summary>
        System.IO.StreamWriter file;
        /// <summary>
        /// Start time for the elapsed-time column of ecrire_log and for both progress bars; set by
        /// lancer_sauvegarde and demarrer_sequence.
        /// </summary>
        public DateTime date_debut;
        /// <summary>
        /// Refreshed on every timer1 tick.
        /// </summary>
        public DateTime date_debut_maj;
        public DateTime date_debut_cmd;
        /// <summary>
        /// Counts link failures and failure replies. envoyer and the polling timer close the window
        /// once it exceeds 2, and a good poll reply resets it to 0.
        /// </summary>
        private int index_watchdog;
        /// <summary>
        /// Extra power range above nominal_power_set, worked out in maj_interface from a second
        /// reply and added to the trackbar maximum.
        /// </summary>
        private int rapport_cyclique;
        private LaserParams etat_slim;
        /// <summary>
        /// Integer value read in the Init state and written back, then raised by 2 percent at the
        /// end of Sweep2.
        /// </summary>
        private int slim_courant;
        private double slim_valeur;
        /// <summary>
        /// Centre of the ±2 sweeps run by etape_slim.
        /// </summary>
        private double slim_temperature;
        /// <summary>
        /// Offset added to slim_temperature for the value applied in Apply and Abort.
        /// </summary>
        private double slim_decalage;
        /// <summary>
        /// Value currently being written during the sweeps; it moves by 0.01 per tick.
        /// </summary>
        private double slim_consigne;
        /// <summary>
        /// Sweep direction: true ramps up toward slim_temperature + 2, false ramps down toward
        /// slim_temperature - 2.
        /// </summary>
        private bool slim_add;
        /// <summary>
        /// Start time of the current wait; the WaitReady timeout, the Stabilisation timeout and the
        /// Monitoring duration are measured from it.
        /// </summary>
        private DateTime slim_date_debut;
        /// <summary>
        /// Divisor for the routine's progress bar; set in Stabilisation to the elapsed seconds plus
        /// 3600.
        /// </summary>
        private int temps_stabilisation_max;
        private string serial_number;
        /// <summary>
        /// Mode switch read by etape_slim: 4 stops after the dump, 1 or 3 skip the sweeps, and 3
        /// also keeps Monitoring going with no time limit.
        /// </summary>
        private int slim_automatique;
        private string[] slim_params;
        private int slim_i;
        /// <summary>
        /// Estimated length of the sequence in seconds, used to scale the sequence progress bar.
        /// </summary>
        private int slim_i_max;
        /// <summary>
        /// Countdown for a wait line in etape_sequence; -1 means no wait is in progress.
        /// </summary>
        private int slim_attente;
        private QueryPhase query_phase;
        /// <summary>
        /// Request for a status cycle, set by timer1 and cleared when the cycle completes.
        /// </summary>
        private bool demandee;
        /// <summary>
        /// Request for an extra-command cycle or a log line, set by timer2 and cleared when the
        /// extra cycle writes its line.
        /// </summary>
        private bool sauvegarde_demandee;
        /// <summary>
        /// Index of the command being polled within table_commandes or tab_commandes_extra.
        /// </summary>
        private int test_cmdes;
        private SerialLink port;
        /// <summary>
        /// True only while the serial port opened by the serial constructor is usable; envoyer and
        /// interface_connected test it.
        /// </summary>
        private bool port_ouvert;
        /// <summary>
        /// When set, interface_config hides the temperature bar and its labels; lancer_sequence
        /// sets it for two log types.
        /// </summary>
        private bool masquer_temperature;
        private System.Drawing.Font police;
        /// <summary>
        /// Drag state for moving an unpinned window by its title label; souris_x and souris_y hold
        /// the grab point inside the label.
        /// </summary>
        private bool glisser;
        private int souris_x;
        private int souris_y;
        /// <summary>
        /// 0 when no AOM channel is attached; 1 or 2 selects which of the hub's two command sets
        /// the AOM handlers send.
        /// </summary>
        private int numero_aom;
        /// <summary>
        /// Hub switch number read in the constructor when an MPA is present; only 1 and 2 have
        /// command sets.
        /// </summary>
        private int numero_switch;
        private bool mpa_present;
        private PanelMode panel_mode;
        /// <summary>
        /// Built by interface_config; it chooses the layout and whether power and mode commands go
        /// to the hub or to the laser.
        /// </summary>
        private DisplayFlags interface_type;
        /// <summary>
        /// Last on/off state worked out by maj_statut; while false, the power label shows a fixed
        /// string instead of the measured value.
        /// </summary>
        private bool laser_allume;
        /// <summary>
        /// Set by the toggle switch so that the next maj_statut leaves the on/off display as the
        /// user just set it; maj_statut clears it after one cycle.
        /// </summary>
        private bool etat_force;
        private LaserVariant laser_variant = LaserVariant.Standard;
        /// <summary>
        /// Prefix for every command sent through the hub; an empty value marks a window that is not
        /// on the hub, and several handlers test it that way.
        /// </summary>
        public string entete_lncc = string.Empty;
        public string PortRS232 = string.Empty;
        /// <summary>
        /// Log period in milliseconds, loaded from settings and restored to timer2 when a routine
        /// or sequence stops.
        /// </summary>
        public int log_interval = 1000;
        /// <summary>
        /// Directory for logs and sequence output, despite its name; when it is empty,
        /// lancer_sequence refuses to start.
        /// </summary>
        private string file_name = string.Empty;
        /// <summary>
        /// Percentage of the full trackbar range used when the setpoint reply cannot be parsed.
        /// </summary>
        private int power_target = 100;
        /// <summary>
        /// Commands sent since the last log line, joined with a separator; ecrire_log writes them
        /// and empties this field.
        /// </summary>
        private string commandes_envoyees = string.Empty;
        private string type_log = StringTable.qb(-414995440);
        /// <summary>
        /// Commands polled by the extra cycle. demarrer_sequence replaces this list with the
        /// sequence header, and each stop method reloads it from the slim_parameters setting.
        /// </summary>
        public string[] tab_commandes_extra = { StringTable.qb(-414974004), StringTable.qb(-414973963), StringTable.qb(-414974052), StringTable.qb(-414974071), StringTable.qb(-414975909), StringTable.qb(-414975935), StringTable.qb(-414975899) };
        /// <summary>
        /// Holds the extra-cycle replies by index, so the extra command list must not grow past 30
        /// entries.
        /// </summary>
        public string[] tab_reponses_extra = new string[30];
        /// <summary>
        /// Status commands polled in order. maj_statut reads the replies at fixed indexes 1, 2, 3,
        /// 4 and 6, so reordering this list changes what is shown.
        /// </summary>
        private string[] table_commandes = { StringTable.qb(-414974004), StringTable.qb(-414973963), StringTable.qb(-414974052), StringTable.qb(-414974071), StringTable.qb(-414975909), StringTable.qb(-414975935), StringTable.qb(-414975899) };
        /// <summary>
        /// Replies to table_commandes, one per index. The toggle switch also overwrites index 2
        /// until the next poll replaces it.
        /// </summary>
        private string[] table_reponses = { @"", @"", @"", @"", @"", @"", @"" };
        /// <summary>
        /// en-GB number format, so replies and setpoints parse and print with a dot decimal
        /// separator whatever the user's regional settings.
        /// </summary>
        private System.Globalization.NumberFormatInfo number_format = new CultureInfo(@"en-GB", false).NumberFormat;
        /// <summary>
        /// Salt string whose characters are XORed into each line by encode and decode.
        /// </summary>
        private string sondage = StringTable.qb(-414997046);
        private System.Drawing.Color couleur = Color.Aquamarine;
        /// <summary>
        /// True while the window is pinned; MainWindow.StackPinnedChildren is called whenever it
        /// changes, and the title drag works only while it is false.
        /// </summary>
        public bool epingle = true;
        /// <summary>
        /// Nominal power scaled by 1000 from the laser's reply, for example a reply of 0.1 gives
        /// 100; it sets the trackbar range and falls back to 100.
        /// </summary>
        private int nominal_power_set = 100;

        /// <summary>
        /// Opens a window for a laser on the hub. Every command goes through envoyer with the hub
        /// header. Any exception in the setup block shows a message and falls back to default title
        /// strings, and the window still opens folded at height 48.
        /// </summary>
        public ObisInterface(LNCCInterface parent, int pos, string entete, int aom, bool direct_mode, bool mpa_present)
        {
            InitializeComponent();
            this.Width = 481;
            IsUSB = false;
            connection_kind = ConnectionKind.Lncc;
            entete_lncc = entete;
            numero_aom = aom;
            this.mpa_present = mpa_present;
            position_lncc = pos;
            parent_lncc = parent;
            button_log_select.Visible = false;
            slim_started = false;
            string longueur_onde = StringTable.qb(-414996764);
            try
            {
                // The reply to this first command is discarded.
                envoyer(StringTable.qb(-414995451));
                string serie = envoyer(StringTable.qb(-415000883));
                serial_number = serie;
                longueur_onde = envoyer(StringTable.qb(-414975983));
                string puissance = envoyer(StringTable.qb(-414975956));
                double valeur = 0d;
                // A reply that is not a number throws here and jumps to the catch below, skipping
                // the title and the mode setup.
                valeur = System.Convert.ToDouble(puissance, number_format);
                if (valeur > 0d)
                {
                    nominal_power_set = (int)(valeur * 1000d);
                }
                else
                {
                    nominal_power_set = 100;
                }
                this.Text = entete_lncc + StringTable.qb(-414996778) + longueur_onde + StringTable.qb(-414994447) + serie;
                if (this.mpa_present)
                {
                    // The switch number comes from the hub's reply for this position; a
                    // non-numeric reply throws and lands in the catch.
                    parent_lncc.Send(StringTable.qb(-414995247));
                    numero_switch = System.Convert.ToInt32(parent_lncc.Send(string.Concat(StringTable.qb(-414995261), pos)));
                    parent_lncc.Send(StringTable.qb(-414995208) + Properties.Settings.Default.unlock);
                }
                // The handler is detached while Checked is set, so reflecting the hub's current
                // mode does not send a mode command back to the hub.
                checkBox_direct_mode.CheckedChanged -= new System.EventHandler(this.checkBox_direct_mode_CheckedChanged);
                checkBox_direct_mode.Checked = direct_mode;
                checkBox_direct_mode.CheckedChanged += new System.EventHandler(this.checkBox_direct_mode_CheckedChanged);
                // The variant depends only on whether the hub's reply contains a marker string; it
                // later picks which status reply shows on/off.
                if (parent.Send(StringTable.qb(-414975792)).Contains(StringTable.qb(-414975802)))
                {
                    laser_variant = LaserVariant.Modulated;
                }
                else
                {
                    laser_variant = LaserVariant.Standard;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(StringTable.qb(-414995218));
                serial_number = StringTable.qb(-414995298);
                longueur_onde = StringTable.qb(-414996764);
            }
            // Height 48 opens the window folded.
            interface_init(longueur_onde, serial_number, 48);
            lecture_params();
        }

        /// <summary>
        /// Opens a window for a laser on a serial port and asks it for its serial number, a second
        /// value and its power directly. If that fails, the port is disposed and port_ouvert stays
        /// false, so later sends take the not-connected path in envoyer and close the window.
        /// </summary>
        public ObisInterface(string Port_RS232)
        {
            InitializeComponent();
            this.Width = 481;
            PortRS232 = Port_RS232;
            button_log_select.Visible = false;
            slim_started = false;
            IsUSB = false;
            connection_kind = ConnectionKind.Serial;
            // 115200 baud, odd parity, one stop bit.
            port = new SerialLink(StringTable.qb(-414995310) + PortRS232, 115200, SerialLink.Parity.Odd, SerialLink.StopBits.One);
            string longueur_onde = StringTable.qb(-414996764);
            try
            {
                // Reads give up after this timeout and throw, which sends the setup to the catch.
                port.SetTimeout(800u);
                port.Open();
                port_ouvert = true;
                demandee = true;
                // A short 25 ms pause after opening, before the first write.
                System.Threading.Thread.Sleep(25);
                port.WriteLine(StringTable.qb(-415000883));
                // Each command returns two lines: the trimmed reply and a second line that is read
                // and discarded. The same pairing is used in envoyer and in the polling timer.
                string serie = port.ReadLine().Trim();
                serial_number = serie;
                port.ReadLine();
                port.WriteLine(StringTable.qb(-414975983));
                string reponse = port.ReadLine().Trim();
                port.ReadLine();
                longueur_onde = reponse.Trim();
                port.WriteLine(StringTable.qb(-414975956));
                string puissance = port.ReadLine().Trim();
                port.ReadLine();
                double valeur = 0d;
                valeur = System.Convert.ToDouble(puissance, number_format);
                if (valeur > 0d)
                {
                    nominal_power_set = (int)(valeur * 1000d);
                }
                else
                {
                    nominal_power_set = 100;
                }
                this.Text = longueur_onde + StringTable.qb(-414994447) + serie;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(StringTable.qb(-414995321));
                // On failure the port is disposed and port_ouvert is false, so envoyer and
                // interface_connected treat the laser as disconnected.
                port.Dispose();
                port_ouvert = false;
                serial_number = StringTable.qb(-414995298);
            }
            // Height 258 opens the window unfolded.
            interface_init(longueur_onde, serial_number, 258);
            lecture_params();
        }

        /// <summary>
        /// XORs each character with the salt character at (i + decal) mod the salt length and sets
        /// bit 7. For example, 'A' (65) with a salt character of value 3 gives 66 | 128 = 194. The
        /// offset makes identical lines encode differently on different rows.
        /// </summary>
        private string encode(string mot, int decal)
        {
            char[] mot_char = mot.ToCharArray();
            char[] sel_char = sondage.ToCharArray();
            char[] valeur_rendue = new char[mot_char.Length];
            for (int i = 0; i < mot_char.Length; i++)
            {
                valeur_rendue[i] = (char)((mot_char[i] ^ sel_char[(i + decal) % sondage.Length]) | 128);
            }
            return new string(valeur_rendue);
        }

        /// <summary>
        /// Reverses encode: the same XOR, then bit 7 is cleared. 194 XOR 3 = 193, and 193 &amp; 127
        /// = 65 gives 'A' back. This round trip holds only when both the text and the salt
        /// characters are below 128.
        /// </summary>
        private string decode(string mot, int decal)
        {
            char[] mot_char = mot.ToCharArray();
            char[] sel_char = sondage.ToCharArray();
            char[] valeur_rendue = new char[mot_char.Length];
            for (int i = 0; i < mot_char.Length; i++)
            {
                valeur_rendue[i] = (char)((mot_char[i] ^ sel_char[(i + decal) % sondage.Length]) & 127);
            }
            return new string(valeur_rendue);
        }

        /// <summary>
        /// Loads the log period and directory from settings and applies the period to timer2; the
        /// stop methods restore log_interval from here.
        /// </summary>
        public void lecture_params()
        {
            this.log_interval = Properties.Settings.Default.log_intervalle;
            this.timer2.Interval = (double)log_interval;
            file_name = Properties.Settings.Default.log_directory;
        }

        /// <summary>
        /// Runs from the Shown handler before interface_config. It opens a log if the setting asks
        /// for one and none is open, then starts the three timers. The polling timer starts here,
        /// so no status cycle runs before the window is shown.
        /// </summary>
        public void demarrage_timers()
        {
            if (Properties.Settings.Default.log && !log_started)
            {
                lancer_sauvegarde();
            }
            this.timer1.Enabled = true;
            this.timer2.Enabled = true;
            this.STOP_tiroir_timer.Enabled = true;
        }

        /// <summary>
        /// Builds the title from the first argument and the serial number, adding the hub header
        /// for hub windows, and colours the title bar from that first argument. A height of 48
        /// hides the control groups and stops there; any other height hides the compact toggle and
        /// shows the fold arrow.
        /// </summary>
        public void interface_init(string couleur, string serial, int hauteur)
        {
            this.Text = couleur + StringTable.qb(-414995273) + serial;
            if (parent_lncc != null)
            {
                this.Text = entete_lncc + StringTable.qb(-414996778) + Text;
            }
            label_couleur.Text = Text;
            label_couleur.Height = 21;
            label_couleur.Width = 479;

            this.serial_number = serial;
            this.couleur = couleur_longueur_onde(couleur);
            this.police = SystemFonts.DefaultFont;
            label_couleur.Font = new System.Drawing.Font(@"Arial", 15F, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);

            label_couleur.ForeColor = System.Drawing.Color.White;

            button_laser.BackColor = this.couleur;
            button_laser.ForeColor = System.Drawing.Color.White;

            button_info.BackColor = this.couleur;
            button_info.ForeColor = System.Drawing.Color.White;

            button_close.BackColor = this.couleur;
            button_close.ForeColor = System.Drawing.Color.White;

            toggle_switch_ON_OFF.BackColor = this.couleur;
            power_target_switch.BackColor = this.couleur;

            this.Height = hauteur;

            if (hauteur == 48)
            {
                button_laser.Text = "▼";
                groupBox_power.Visible = false;
                groupBox4.Visible = false;
                groupBox_Q_swithed.Visible = false;
                groupBox_on_off.Visible = false;
                return;
            }
            toggle_switch_ON_OFF.Visible = false;
            button_laser.Text = "▲";
        }

        /// <summary>
        /// Runs once after demarrage_timers. It shows the common labels and reads the power target,
        /// with the inner catch handling a bad number and the outer one a failed send; both fall
        /// back to 100. For example, a reply of 0.05 gives 50. It then builds interface_type and
        /// lays out the window for its current height.
        /// </summary>
        public void interface_config()
        {
            this.Width = 481;

            if (log_started == false)
                this.progressBar_log.Visible = false;

            this.progressBar_temperature.Visible = true;
            this.label_3.Visible = true;
            this.label_version.Visible = true;
            this.label_TEC_Th.Visible = true;
            this.label_LD_Ethermistor.Visible = true;

            // The temperature bar and its labels stay hidden when masquer_temperature or
            // interface_uv is set.
            this.label_hmax.Visible = !masquer_temperature && !interface_uv;
            this.verticalProgressBar_temp.Visible = !masquer_temperature && !interface_uv;
            this.label_Mfh.Visible = !masquer_temperature && !interface_uv;
            this.button_ON.Visible = true;
            this.button_OFF.Visible = true;

            this.button_on_off.Visible = false;

            try
            {
                string power_get = envoyer(StringTable.qb(-414974071));
                try
                {
                    double power_max = System.Convert.ToDouble(power_get, number_format);

                    power_target = (int)(power_max * 1000);
                }
                catch
                {
                    power_target = 100;
                }
            }
            catch
            {
                power_target = 100;
            }

            interface_type = DisplayFlags.None;
            // Aom takes priority over Mpa because of the else-if, so Lncc|Aom|Mpa cannot occur and
            // the layout switch never needs that case.
            if (entete_lncc != string.Empty)
            {
                interface_type |= DisplayFlags.Lncc;
                if (numero_aom > 0)
                {
                    interface_type |= DisplayFlags.Aom;
                }
                else if (mpa_present)
                {
                    interface_type |= DisplayFlags.Mpa;
                }
            }

            // Height 258 counts as unfolded; other heights use the folded layout.
            fonctionnement_interface(this.Height == 258);
            trackBar_puissance.Maximum = System.Convert.ToInt32(nominal_power_set);
            verticalProgressBar_puissance.Maximum = trackBar_puissance.Maximum;
        }

        /// <summary>
        /// Shows and hides groups for one flag combination. When unfolded, the full groups are
        /// visible; when folded, only the compact toggle shows. None, the serial case, uses the
        /// default branch.
        /// </summary>
        private void fonctionnement_interface(bool unfolding)
        {
            // The cosine and sine buttons are reset to their default positions first, because only
            // the Mpa case moves them.
            button_cosine.Location = new System.Drawing.Point(36, 90);
            button_cosine.Visible = false;
            button_sinus.Location = new System.Drawing.Point(36, 120);

            switch (interface_type)
            {
                case DisplayFlags.Lncc:
                    {
                        groupBox_one_off.Visible = true;
                        groupBox_power.Visible = unfolding;
                        groupBox4.Visible = unfolding;
                        groupBox_Q_swithed.Visible = unfolding;
                        groupBox_on_off.Visible = unfolding;
                        toggle_switch_ON_OFF.Visible = !unfolding;
                        power_target_switch.Visible = false;
                        button_sinus.Visible = false;
                        label_consigne_3B.Visible = unfolding;
                        label_puissance_3B.Visible = unfolding;
                        button_cosine.Visible = false;
                        checkBox_direct_mode.Visible = false;
                        break;
                    }

                case DisplayFlags.Lncc | DisplayFlags.Aom:
                    {
                        groupBox_one_off.Visible = true;
                        groupBox_power.Visible = unfolding;
                        groupBox4.Visible = unfolding;
                        groupBox_Q_swithed.Visible = unfolding;
                        groupBox_on_off.Visible = unfolding;
                        toggle_switch_ON_OFF.Visible = !unfolding;
                        power_target_switch.Visible = false;
                        button_sinus.Visible = false;
                        label_consigne_3B.Visible = unfolding;
                        label_puissance_3B.Visible = unfolding;
                        button_cosine.Visible = false;
                        break;
                    }

                // Hub with an MPA: there is no on/off group, the power target switch replaces the
                // toggle, and the toggle's handler is detached.
                case DisplayFlags.Lncc | DisplayFlags.Mpa:
                    {
                        button_cosine.Location = new System.Drawing.Point(36, 133);
                        button_sinus.Location = new System.Drawing.Point(345, 153);

                        groupBox_power.Visible = unfolding;
                        groupBox4.Visible = unfolding;
                        groupBox_one_off.Visible = false;
                        groupBox_Q_swithed.Visible = unfolding;
                        groupBox_on_off.Visible = false;
                        toggle_switch_ON_OFF.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(toggle_switch_ON_OFF_CheckedChanged);
                        power_target_switch.Visible = !unfolding;
                        toggle_switch_ON_OFF.Visible = false;
                        button_sinus.Visible = unfolding;
                        label_consigne_3B.Visible = false;
                        label_puissance_3B.Visible = false;
                        checkBox_direct_mode.Visible = false;

                        int navire = 0;

                        // The Q group stays visible only if the hub returns a number for this
                        // switch; a non-numeric reply hides it and returns at once, which skips
                        // nothing else here.
                        if (numero_switch == 1)
                        {
                            if (!int.TryParse(parent_lncc.Send(StringTable.qb(-414995284)), out navire))
                            {
                                groupBox_Q_swithed.Visible = false;
                                return;
                            }
                        }
                        else if (numero_switch == 2)
                        {
                            if (!int.TryParse(parent_lncc.Send(StringTable.qb(-414995105)), out navire))
                            {
                                groupBox_Q_swithed.Visible = false;
                                return;
                            }
                        }
                        else
                        {
                            groupBox_Q_swithed.Visible = false;
                        }
                        break;
                    }

                default:
                    {
                        groupBox_power.Visible = unfolding;
                        groupBox4.Visible = unfolding;
                        groupBox_one_off.Visible = unfolding;
                        groupBox_Q_swithed.Visible = unfolding;
                        groupBox_on_off.Visible = unfolding;
                        toggle_switch_ON_OFF.Visible = !unfolding;
                        power_target_switch.Visible = false;
                        button_sinus.Visible = false;
                        label_consigne_3B.Visible = unfolding;
                        label_puissance_3B.Visible = unfolding;
                        button_cosine.Visible = false;
                        checkBox_direct_mode.Visible = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Parses the argument as an integer and returns the colour of the first band whose upper
        /// limit is above it, checked in ascending order. For example, 488 passes the 400, 420, 470
        /// and 480 tests and stops at the 500 band, giving (0, 146, 188). Any value of 665 or more
        /// gets the last colour; text that is not an integer, such as 488.5, gets Gray.
        /// </summary>
        private System.Drawing.Color couleur_longueur_onde(string ki)
        {
            int value = 0;

            if (int.TryParse(ki, out value))
            {
                if (value < 400)
                { return Color.FromArgb(205, 182, 213); }
                else if (value < 420)
                { return Color.FromArgb(86, 147, 201); }
                else if (value < 470)
                { return Color.FromArgb(0, 123, 192); }
                else if ((value < 480))
                { return Color.FromArgb(0, 160, 209); }
                else if ((value < 500))
                { return Color.FromArgb(0, 146, 188); }
                else if ((value < 525))
                { return Color.FromArgb(0, 146, 123); }
                else if ((value < 535))
                { return Color.FromArgb(0, 143, 79); }
                else if ((value < 555))
                { return Color.FromArgb(125, 185, 86); }
                else if ((value < 565))
                { return Color.FromArgb(232, 226, 56); }
                else if ((value < 600))
                {
                    return Color.FromArgb(250, 187, 0);
                }
                else if ((value < 645))
                {
                    return Color.FromArgb(229, 53, 23);
                }
                else if ((value < 665))
                {
                    return Color.FromArgb(189, 44, 22);
                }
                else
                {
                    return Color.FromArgb(102, 26, 13);
                }
            }
            else
            {
                return Color.Gray;
            }
        }

        /// <summary>
        /// Sends one command and returns its trimmed reply. On Boxx an empty reply closes the
        /// window; on the hub, a reply containing a marker string closes it but is still returned.
        /// On serial the reply of a poll already in progress must be read first, or the two replies
        /// would swap places. Whenever the failure path runs, it returns the failure string, the
        /// same one the watchdog counts.
        /// </summary>
        private string envoyer(string val)
        {
            try
            {
                if (connection_kind == ConnectionKind.Boxx)
                {
                    string reponse_esclave = Boxx.Send(val);
                    if (reponse_esclave != string.Empty)
                    {
                        return reponse_esclave;
                    }
                    Close();
                    return string.Empty;
                }
                if (connection_kind == ConnectionKind.Lncc)
                {
                    string reponse_esclave = parent_lncc.Send(entete_lncc + val);
                    if (reponse_esclave.Contains(StringTable.qb(-414996836)))
                    {
                        Close();
                    }
                    return reponse_esclave;
                }
                // Serial path. If a polling cycle is mid-flight, the timer has already written a
                // command whose reply is waiting; it is read and stored here first so this
                // command's reply lines up with this command.
                if (port_ouvert)
                {
                    if (query_phase != QueryPhase.Idle)
                    {
                        if (query_phase == QueryPhase.StatusSerial)
                        {
                            table_reponses[test_cmdes] = port.ReadLine().Trim();
                            port.ReadLine();
                            if (table_reponses[test_cmdes] == StringTable.qb(-414996850))
                            {
                                index_watchdog++;
                            }
                            else
                            {
                                index_watchdog = 0;
                            }
                        }
                        else
                        {
                            tab_reponses_extra[test_cmdes] = port.ReadLine().Trim();
                            port.ReadLine();
                            // Replies to the serial number command are kept whole; other extra
                            // replies are cut down by split2.
                            if (tab_commandes_extra[test_cmdes].ToLower() != @"sn?")
                            {
                                tab_reponses_extra[test_cmdes] = split2(tab_reponses_extra[test_cmdes]);
                            }
                            if (tab_reponses_extra[test_cmdes] == StringTable.qb(-414996850))
                            {
                                index_watchdog++;
                            }
                            else
                            {
                                index_watchdog = 0;
                            }
                        }
                    }
                    // An empty command is replaced with a fixed string, so every write still
                    // produces a reply to read back.
                    if (val != string.Empty)
                    {
                        port.WriteLine(val);
                    }
                    else
                    {
                        port.WriteLine(StringTable.qb(-414996778));
                    }
                    string retour = port.ReadLine().Trim();
                    port.ReadLine();
                    if (retour == StringTable.qb(-414996850))
                    {
                        index_watchdog++;
                    }
                    // After this command, the interrupted poll continues: the next polled command
                    // is written now, or the cycle ends with maj_statut for a status cycle and
                    // ecrire_log for an extra cycle.
                    if (query_phase != QueryPhase.Idle)
                    {
                        if (query_phase == QueryPhase.StatusSerial)
                        {
                            if (test_cmdes < table_reponses.Length - 1)
                            {
                                test_cmdes++;
                                port.WriteLine(table_commandes[test_cmdes]);
                            }
                            else
                            {
                                query_phase = QueryPhase.Idle;
                                maj_statut();
                            }
                        }
                        else if (test_cmdes < tab_commandes_extra.Length - 1)
                        {
                            test_cmdes++;
                            port.WriteLine(tab_commandes_extra[test_cmdes]);
                        }
                        else
                        {
                            query_phase = QueryPhase.Idle;
                            ecrire_log();
                        }
                    }
                    return retour;
                }
                // Neither the Lncc branch nor an open port applies, so the watchdog is set past
                // its threshold and the window closes below.
                index_watchdog = 5;
            }
            catch
            {
                // Each exception adds 1, so three failures in a row with no good reply in between
                // give 3 > 2 and close the window.
                index_watchdog++;
            }
            // Before closing, a running routine and log are stopped so the file is closed and the
            // routine's stop commands are sent while the link may still answer.
            if (index_watchdog > 2)
            {
                if (slim_started)
                {
                    stop_surveillance();
                }
                if (log_started)
                {
                    stop_log();
                }
                try
                {
                    this.Close();
                }
                catch
                {
                }
            }
            return StringTable.qb(-414996850);
        }

        private string envoyer_valeur(string val)
        {
            string str = envoyer(val);
            if (str.Contains("(@"))
            {
                str = str.Split(new string[] { "(@" }, StringSplitOptions.None)[1];
            }
            str = str.Split(' ')[0];

            return str;
        }

        /// <summary>
        /// Same extraction as envoyer_valeur, but it also cuts at ")\r" before the space, and a
        /// null reply gives an empty string.
        /// </summary>
        private string split2(string val)
        {
            if (val != null)
            {
                if (val.Contains("(@"))
                {
                    val = val.Split(new string[] { "(@" }, StringSplitOptions.None)[1];
                }
                if (val.Contains(")\r"))
                {
                    val = val.Split(new string[] { ")\r" }, StringSplitOptions.None)[0];
                }
                val = val.Split(' ')[0];
            }
            else
            {
                return string.Empty;
            }

            return val;
        }

        /// <summary>
        /// Handles the command box. A text containing one marker stores everything after its first
        /// six characters as the unlock setting, two prefixes load a parameter file or start a
        /// sequence, and any other text is sent as typed, unless the parameter routine is running.
        /// Direct commands are also recorded for the log.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (textBox_commande.Text.Contains(StringTable.qb(-414995128)))
            {
                Properties.Settings.Default.unlock = textBox_commande.Text.Substring(6);
                Properties.Settings.Default.Save();
            }
            else if (textBox_commande.Text.StartsWith(StringTable.qb(-414995188)))
            {
                charger_slim();
            }
            else if (textBox_commande.Text.StartsWith(StringTable.qb(-414995199)))
            {
                lancer_sequence(string.Empty);
            }
            else if (!slim_started)
            {
                textBox_reponse.Text = envoyer(textBox_commande.Text);
                ajouter_commande_log(textBox_commande.Text);
                maj_interface();
            }
        }

        /// <summary>
        /// Records a command for the next log line, only while a plain log is open; entries are
        /// joined with a separator.
        /// </summary>
        private void ajouter_commande_log(string commande)
        {
            if (log_started)
            {
                if (commandes_envoyees != string.Empty)
                {
                    commandes_envoyees += StringTable.qb(-414996815);
                }
                commandes_envoyees += commande;
            }
        }

        /// <summary>
        /// Builds the sequence output file name from the month, day, hour and minute, the port name
        /// and an infix chosen by type_log. Non-serial links use a fixed string in place of the
        /// port. It starts the sequence only when a log directory is configured, and does nothing
        /// while one is already running.
        /// </summary>
        private void lancer_sequence(string fichier_sequence)
        {
            if (!sequence_running)
            {
                string date = string.Concat(new object[] { DateTime.Now.Month, StringTable.qb(-414994992), DateTime.Now.Day, StringTable.qb(-414994992), DateTime.Now.Hour, StringTable.qb(-414995000), DateTime.Now.Minute });
                string nom_fichier;
                if (connection_kind != ConnectionKind.Serial)
                {
                    PortRS232 = StringTable.qb(-414994747);
                }
                if (type_log == StringTable.qb(-414994703) || type_log == StringTable.qb(-414994713))
                {
                    nom_fichier = PortRS232 + StringTable.qb(-414994783) + date + StringTable.qb(-414994630);
                }
                else if (type_log == StringTable.qb(-414994789))
                {
                    nom_fichier = PortRS232 + StringTable.qb(-414994603) + date + StringTable.qb(-414994630);
                    masquer_temperature = true;
                }
                else if (type_log == StringTable.qb(-414994799))
                {
                    nom_fichier = PortRS232 + StringTable.qb(-414994615) + date + StringTable.qb(-414994630);
                    masquer_temperature = true;
                }
                else if (type_log == StringTable.qb(-414994809))
                {
                    nom_fichier = PortRS232 + StringTable.qb(-414994563) + date + StringTable.qb(-414994630);
                }
                else
                {
                    nom_fichier = PortRS232 + StringTable.qb(-414994755) + date + StringTable.qb(-414994630);
                }
                // Serial numbers with a given prefix are put in front of the file name.
                if (serial_number.StartsWith(StringTable.qb(-414994963)))
                {
                    nom_fichier = serial_number + StringTable.qb(-414994992) + nom_fichier;
                }
                if (file_name != string.Empty)
                {
                    demarrer_sequence(file_name + StringTable.qb(-414994648) + nom_fichier, fichier_sequence);
                    textBox_reponse.Text = StringTable.qb(-414994656);
                    button1.Focus();
                    return;
                }
                textBox_reponse.Text = StringTable.qb(-414994489);
            }
        }

        /// <summary>
        /// Loads an encoded parameter file and replays it. Line i is decoded with offset i,
        /// matching encode's running index. If the first decoded line is this laser's serial number
        /// or a fixed wildcard string, the remaining lines are sent between two framing commands;
        /// otherwise nothing is sent and a message is shown.
        /// </summary>
        private void charger_slim()
        {
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog1.FileName.Length > 0)
            {
                // Splitting on both CR and LF with empty entries removed keeps the line count, and
                // so the decode offsets, the same for CRLF and LF files.
                string[] buffer = System.IO.File.ReadAllText(openFileDialog1.FileName).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                string[] buffer2 = new string[buffer.Length];
                for (int i = 0; i < buffer.Length; i++)
                {
                    buffer2[i] = decode(buffer[i], i).Trim().Replace(StringTable.qb(-414994447), StringTable.qb(-414996778));
                }
                if (buffer2[0] == serial_number || buffer2[0] == StringTable.qb(-414994456))
                {
                    envoyer(StringTable.qb(-414995247));

                    for (int i = 1; i < buffer2.Length; i++)
                    {
                        envoyer(buffer2[i]);
                    }

                    envoyer(StringTable.qb(-414994936));

                    textBox_reponse.Text = StringTable.qb(-414994883);
                }
                else
                {
                    textBox_reponse.Text = StringTable.qb(-414994730);
                }
                button1.Focus();
            }
        }

        /// <summary>
        /// Wired to the command box's KeyUp event by InitializeComponent. Enter runs the command,
        /// and the Ctrl shortcuts act on the command box.
        /// </summary>
        private void button1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                button1_Click(sender, e);
            }
            if (e.Control && e.KeyCode == Keys.V)
            {
                textBox_commande.Paste();
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                textBox_commande.Copy();
            }
            if (e.Control && e.KeyCode == Keys.X)
            {
                textBox_commande.Cut();
            }
        }

        /// <summary>
        /// The hub link counts as connected; the other links report their own open state.
        /// </summary>
        private bool interface_connected()
        {
            if (connection_kind == ConnectionKind.Boxx)
                return Boxx.IsOpen;
            if (connection_kind == ConnectionKind.Lncc)
                return true;
            return port_ouvert;
        }

        /// <summary>
        /// Refreshes the power controls and mode radios from the laser or the hub. Radio handlers
        /// are detached while the radios are set, so showing the current state does not send a
        /// command back. Setting an off radio unchecks its on partner and would raise the on
        /// handler, which is why that handler is detached even when only the off radio is set.
        /// </summary>
        public void maj_interface()
        {
            label_puissance.Text = StringTable.qb(-414997854);

            if (interface_connected())
            {
                toolStripStatusLabel7.Text = string.Empty;
                label_puissance.Text = StringTable.qb(-414997854);

                // AOM and MPA windows read power from the hub for this position. The integer part
                // before '.', ' ' or '%' becomes the slider value; for example, "45.0 %" gives 45.
                // A value that will not parse, or falls outside 0 to nominal_power_set, throws and
                // shows nominal_power_set instead.
                if ((interface_type & DisplayFlags.Aom) == DisplayFlags.Aom ||
                     (interface_type & DisplayFlags.Mpa) == DisplayFlags.Mpa)
                {
                    string message = parent_lncc.Send(StringTable.qb(-414996668) + position_lncc.ToString());
                    trackBar_puissance.Enabled = true;
                    textBox_power.Enabled = true;

                    trackBar_puissance.Minimum = 0;
                    trackBar_puissance.Maximum = nominal_power_set;

                    try
                    {
                        trackBar_puissance.Value = System.Convert.ToInt32(message.Split('.', ' ', '%')[0]);
                    }
                    catch
                    {
                        trackBar_puissance.Value = nominal_power_set;
                    }

                    textBox_power.Text = message;

                    verticalProgressBar_puissance.Maximum = trackBar_puissance.Maximum;
                }
                else
                {
                    // Direct power: message is the setpoint and message2 a maximum, both scaled by
                    // 1000. For example, with a nominal of 100 and a maximum of 0.120,
                    // rapport_cyclique = 120 - 100 = 20 and the slider runs 0 to 120. A setpoint
                    // of 0.05 then gives 50.
                    string message = envoyer(StringTable.qb(-414974071));

                    string message2 = envoyer(StringTable.qb(-414975750));

                    double MCP = nominal_power_set;
                    try
                    {
                        MCP = System.Convert.ToDouble(message2, number_format);
                    }
                    catch
                    {
                        MCP = nominal_power_set / 1000;
                    }

                    rapport_cyclique = (int)(MCP * 1000) - nominal_power_set;

                    trackBar_puissance.Enabled = true;
                    textBox_power.Enabled = true;

                    trackBar_puissance.Minimum = 0;
                    trackBar_puissance.Maximum = nominal_power_set + rapport_cyclique;

                    try
                    {
                        double val = System.Convert.ToDouble(message, number_format);
                        trackBar_puissance.Value = (int)(val * 1000);

                        // The "#.##" format prints nothing for 0, so a zero setpoint leaves the
                        // box empty.
                        textBox_power.Text = (val * 1000).ToString("#.##", number_format);
                    }
                    catch
                    {
                        // If the setpoint will not parse, power_target percent of the full range
                        // is shown; with a target of 100 and a range of 120, that is 120.
                        trackBar_puissance.Value = (nominal_power_set + rapport_cyclique) * power_target / 100;
                    }

                    verticalProgressBar_puissance.Maximum = trackBar_puissance.Maximum;
                }

                // AOM channel: the hub returns two numbers, from command set 1 or set 2 depending
                // on numero_aom. Anything above 0 checks the matching on radio; a reply that will
                // not parse reads as 0, which means off.
                if (numero_aom != 0)
                {
                    int navire = 0;
                    if (numero_aom == 1)
                    {
                        int.TryParse(parent_lncc.Send(StringTable.qb(-414994557)), out navire);
                    }
                    else
                    {
                        int.TryParse(parent_lncc.Send(StringTable.qb(-414994507)), out navire);
                    }

                    radioButton_Q_swithced_on.CheckedChanged -= new System.EventHandler(this.Mise_a_jour_direct_mode);
                    if (navire > 0)
                    {
                        radioButton_Q_swithced_on.Checked = true;
                    }
                    else
                    {
                        radioButton_Q_swithced_off.Checked = true;
                    }
                    radioButton_Q_swithced_on.CheckedChanged += new System.EventHandler(this.Mise_a_jour_direct_mode);

                    int one = 0;
                    if (numero_aom == 1)
                    {
                        int.TryParse(parent_lncc.Send(StringTable.qb(-414994521)), out one);
                    }
                    else
                    {
                        int.TryParse(parent_lncc.Send(StringTable.qb(-414996392)), out one);
                    }

                    radioButton_one_on.CheckedChanged -= new System.EventHandler(this.Mise_a_jour_one);
                    if (one > 0)
                    {
                        radioButton_one_on.Checked = true;
                    }
                    else
                    {
                        radioButton_one_off.Checked = true;
                    }
                    radioButton_one_on.CheckedChanged += new System.EventHandler(this.Mise_a_jour_one);
                }
                else if ((interface_type & DisplayFlags.Mpa) == 0)
                {
                    radioButton_Q_swithced_on.CheckedChanged -= new System.EventHandler(this.Mise_a_jour_direct_mode);
                    radioButton_one_on.CheckedChanged -= new System.EventHandler(this.Mise_a_jour_one);

                    string mess_direct_one = envoyer(StringTable.qb(-414975845));

                    if (mess_direct_one == StringTable.qb(-414975869))
                    {
                        radioButton_Q_swithced_off.Checked = true;
                        radioButton_one_off.Checked = true;
                        output_mode = OutputMode.Extended;
                    }
                    else if (mess_direct_one == StringTable.qb(-414975815))
                    {
                        radioButton_Q_swithced_off.Checked = true;
                        radioButton_one_off.Checked = true;
                        output_mode = OutputMode.Standard;
                    }
                    else if (mess_direct_one == StringTable.qb(-414975825))
                    {
                        radioButton_Q_swithced_off.Checked = true;
                        radioButton_one_on.Checked = true;
                        output_mode = OutputMode.Standard;
                    }
                    else if (mess_direct_one == StringTable.qb(-414975839))
                    {
                        radioButton_Q_swithced_on.Checked = true;
                        radioButton_one_off.Checked = true;
                        output_mode = OutputMode.Extended;
                    }
                    else if (mess_direct_one == StringTable.qb(-414975660))
                    {
                        radioButton_Q_swithced_on.Checked = true;
                        radioButton_one_on.Checked = true;
                        output_mode = OutputMode.Standard;
                    }
                    else if (mess_direct_one == StringTable.qb(-414975672))
                    {
                        radioButton_Q_swithced_off.Checked = true;
                        radioButton_one_on.Checked = true;
                        output_mode = OutputMode.Extended;
                    }
                    else if (mess_direct_one == StringTable.qb(-414975620))
                    {
                        radioButton_Q_swithced_on.Checked = true;
                        radioButton_one_on.Checked = true;
                        output_mode = OutputMode.Extended;
                    }

                    radioButton_Q_swithced_on.CheckedChanged += new System.EventHandler(this.Mise_a_jour_direct_mode);
                    radioButton_one_on.CheckedChanged += new System.EventHandler(this.Mise_a_jour_one);
                }
                else if (numero_switch != 0)
                {
                    int navire = 0;
                    if (numero_switch == 1)
                    {
                        if (!int.TryParse(parent_lncc.Send(StringTable.qb(-414995284)), out navire))
                        {
                            groupBox_Q_swithed.Visible = false;
                        }
                    }
                    else if (numero_switch == 2)
                    {
                        if (!int.TryParse(parent_lncc.Send(StringTable.qb(-414995105)), out navire))
                        {
                            groupBox_Q_swithed.Visible = false;
                        }
                    }
                    else
                    {
                        groupBox_Q_swithed.Visible = false;
                    }
                    radioButton_Q_swithced_on.CheckedChanged -= new System.EventHandler(this.Mise_a_jour_direct_mode);
                    if (navire > 0)
                    {
                        radioButton_Q_swithced_on.Checked = true;
                    }
                    else
                    {
                        radioButton_Q_swithced_off.Checked = true;
                    }
                    radioButton_Q_swithced_on.CheckedChanged += new System.EventHandler(this.Mise_a_jour_direct_mode);
                }
            }
        }

        /// <summary>
        /// Paints the status from a completed status cycle. Reply 6 is an error code, and above 0
        /// it wins over everything else. The on/off state comes from reply 4 or reply 2 depending
        /// on laser_variant, unless the toggle has just forced it. Reply 1 is the setting and reply
        /// 4 the measured power, shown scaled by 1000.
        /// </summary>
        private void maj_statut()
        {
            int valeur = 0;
            string puissance;
            int erreur = 0;
            int.TryParse(table_reponses[6], out erreur);
            if (erreur > 0)
            {
                button_log.Text = StringTable.qb(-414996353);
                toolStripStatusLabel_state.Text = button_log.Text;
                panel_warning.Visible = false;
                toolStripStatusLabel_state.BackColor = Color.OrangeRed;
                maj_toggle(false);
                button_ON.Visible = false;
                button_OFF.Visible = false;
                button_on_off.Visible = true;
                laser_allume = false;
            }
            else
            {
                if (!etat_force)
                {
                    bool allume;
                    if (laser_variant == LaserVariant.Standard)
                    {
                        allume = table_reponses[4] != StringTable.qb(-414975632);
                    }
                    else
                    {
                        allume = table_reponses[2] == StringTable.qb(-414975646);
                    }
                    if (allume)
                    {
                        button_log.Text = StringTable.qb(-414996371);
                        toolStripStatusLabel_state.Text = button_log.Text;
                        panel_warning.Visible = true;
                        toolStripStatusLabel_state.BackColor = Color.LightGreen;
                        button_ON.Visible = true;
                        button_OFF.Visible = true;
                        button_on_off.Visible = false;
                        button_OFF.BackColor = SystemColors.Control;
                        button_ON.BackColor = Color.LightGreen;
                        maj_toggle(true);
                        laser_allume = true;
                    }
                    else
                    {
                        button_log.Text = StringTable.qb(-414996468);
                        toolStripStatusLabel_state.Text = button_log.Text;
                        panel_warning.Visible = false;
                        toolStripStatusLabel_state.BackColor = Color.Orange;
                        button_ON.Visible = true;
                        button_OFF.Visible = true;
                        button_OFF.BackColor = Color.OrangeRed;
                        button_ON.BackColor = SystemColors.Control;
                        maj_toggle(false);
                        button_on_off.Visible = false;
                        laser_allume = false;
                    }
                }
                // etat_force lasts one status cycle, so the display follows the laser again from
                // the next one.
                etat_force = false;
            }
            toolStripStatusLabel_error_code.Text = string.Empty;
            label_consigne_3B.Text = split2(table_reponses[1]).Split(' ')[0];
            toolStripStatusLabel_power_setting.Text = label_consigne_3B.Text;
            if (!laser_allume)
            {
                puissance = StringTable.qb(-414996442);
            }
            else
            {
                puissance = table_reponses[4].Split(' ')[0];
            }
            // For example, a reply of "0.0453 X" gives the token "0.0453", and × 1000 gives
            // "45.3". When parsing fails, the previous text is kept.
            try
            {
                float valeur_puissance = float.Parse(puissance, number_format);
                valeur_puissance *= 1000f;
                label_tension.Text = valeur_puissance.ToString("#.##", number_format);
                toolStripStatusLabel_power_given.Text = label_tension.Text + StringTable.qb(-414997854);
            }
            catch
            {
            }
            valeur = 0;
            try
            {
                // The integer part of the label feeds the vertical bar: "45.3" gives 45. The bar
                // is updated only when that value is within its maximum.
                valeur = System.Convert.ToInt32(label_tension.Text.Split('.')[0]);
            }
            catch
            {
            }
            if (valeur <= verticalProgressBar_puissance.Maximum)
            {
                verticalProgressBar_puissance.Value = valeur;
            }
            // The slider follows the setpoint in reply 3 only for direct power control, while the
            // user is not editing the slider or the box, and when the reply lacks a marker string.
            // A setpoint that will not parse shows 0.
            if ((interface_type & DisplayFlags.Aom) != DisplayFlags.Aom && (interface_type & DisplayFlags.Mpa) != DisplayFlags.Mpa
                && !trackBar_puissance.Focused && !textBox_power.Focused && !table_reponses[3].Contains(StringTable.qb(-414996244)) && textBox_power.Enabled)
            {
                float consigne;
                try
                {
                    consigne = float.Parse(table_reponses[3], number_format);
                    consigne *= 1000f;
                    trackBar_puissance.Value = (int)consigne;
                }
                catch
                {
                    trackBar_puissance.Value = 0;
                    consigne = 0f;
                }
                textBox_power.Text = consigne.ToString("#.##", number_format);
            }
            // The unit suffix is added after the number has been read back, so the integer parse
            // above sees only the number.
            label_tension.Text += StringTable.qb(-414996329);
        }

        /// <summary>
        /// Moves the compact toggle only when it differs from the state; its handler is detached
        /// meanwhile, so mirroring the laser's state sends no on/off command.
        /// </summary>
        private void maj_toggle(bool etat)
        {
            if (etat && !toggle_switch_ON_OFF.Checked || !etat && toggle_switch_ON_OFF.Checked)
            {
                toggle_switch_ON_OFF.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(toggle_switch_ON_OFF_CheckedChanged);
                toggle_switch_ON_OFF.Checked = etat;
                toggle_switch_ON_OFF.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(toggle_switch_ON_OFF_CheckedChanged);
            }
        }

        /// <summary>
        /// Once-a-second driver. It requests a status cycle unless a sequence or measurement is
        /// running, then advances the parameter routine and the sequence by one step each.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (interface_connected())
            {
                demandee = !sequence_running && !mesure_en_cours;
            }
            date_debut_maj = DateTime.Now;
            if (slim_started)
            {
                etape_slim();
            }
            if (sequence_running)
            {
                etape_sequence();
            }
        }

        /// <summary>
        /// Parameter routine state machine, one step per timer1 tick. It dumps parameters, waits
        /// for readiness, reads four values, runs three ±2 sweeps around slim_temperature, applies
        /// temperature + offset and then monitors. Every line it writes to the file is encoded with
        /// the running indice_ligne.
        /// </summary>
        private void etape_slim()
        {
            TimeSpan duree;
            switch (etat_slim)
            {
                case LaserParams.Dump:
                    {
                        string ligne = string.Empty;
                        foreach (string parametre in new string[] {
                            StringTable.qb(-414996339), StringTable.qb(-414996349), StringTable.qb(-414996295), StringTable.qb(-414996305), StringTable.qb(-414996314), StringTable.qb(-414996131), StringTable.qb(-414996142), StringTable.qb(-414996153), StringTable.qb(-414996098), StringTable.qb(-414996111),
                            StringTable.qb(-414996124), StringTable.qb(-414996201), StringTable.qb(-414996214), StringTable.qb(-414996163), StringTable.qb(-414996176), StringTable.qb(-414996189), StringTable.qb(-414996010), StringTable.qb(-414996023), StringTable.qb(-414995972), StringTable.qb(-414995986),
                            StringTable.qb(-414996000), StringTable.qb(-414996078), StringTable.qb(-414996092), StringTable.qb(-414996042), StringTable.qb(-414996056), StringTable.qb(-414995875), StringTable.qb(-414995886), StringTable.qb(-414995897), StringTable.qb(-414995844), StringTable.qb(-414995855),
                            StringTable.qb(-414995866), StringTable.qb(-414995941), StringTable.qb(-414995952), StringTable.qb(-414995963), StringTable.qb(-414995910), StringTable.qb(-414995921), StringTable.qb(-414995932), StringTable.qb(-414995751), StringTable.qb(-414995762), StringTable.qb(-414995773),
                            StringTable.qb(-414995720), StringTable.qb(-414995731), StringTable.qb(-414995742), StringTable.qb(-414995818), StringTable.qb(-414995830), StringTable.qb(-414995778), StringTable.qb(-414995790), StringTable.qb(-414995802), StringTable.qb(-414995622), StringTable.qb(-414995634),
                            StringTable.qb(-414995646), StringTable.qb(-414995594), StringTable.qb(-414995606), StringTable.qb(-414995683), StringTable.qb(-414995696), StringTable.qb(-414995708), StringTable.qb(-414995655), StringTable.qb(-414995666), StringTable.qb(-414995677), StringTable.qb(-414995496),
                            StringTable.qb(-414995507), StringTable.qb(-414995518), StringTable.qb(-414995465), StringTable.qb(-414995476), StringTable.qb(-414995487), StringTable.qb(-414995562), StringTable.qb(-414995574), StringTable.qb(-414995522), StringTable.qb(-414995534), StringTable.qb(-414995546),
                            StringTable.qb(-414993318), StringTable.qb(-414993330), StringTable.qb(-414993339), StringTable.qb(-414993284), StringTable.qb(-414993296), StringTable.qb(-414993307), StringTable.qb(-414993382), StringTable.qb(-414993393), StringTable.qb(-414993404), StringTable.qb(-414993351),
                            StringTable.qb(-414993362), StringTable.qb(-414993373), StringTable.qb(-414993192), StringTable.qb(-414993203), StringTable.qb(-414993214), StringTable.qb(-414993161), StringTable.qb(-414993172), StringTable.qb(-414993183), StringTable.qb(-414993258), StringTable.qb(-414993269),
                            StringTable.qb(-414993280), StringTable.qb(-414993227), StringTable.qb(-414993238), StringTable.qb(-414993057), StringTable.qb(-414993068), StringTable.qb(-414993079), StringTable.qb(-414993088), StringTable.qb(-414993033), StringTable.qb(-414993044), StringTable.qb(-414993055),
                            StringTable.qb(-414993130), StringTable.qb(-414993141), StringTable.qb(-414993152), StringTable.qb(-414993099), StringTable.qb(-414993111), StringTable.qb(-414992931), StringTable.qb(-414992943), StringTable.qb(-414992955), StringTable.qb(-414992903), StringTable.qb(-414992915),
                            StringTable.qb(-414992927), StringTable.qb(-414993002), StringTable.qb(-414993013), StringTable.qb(-414993024), StringTable.qb(-414992971), StringTable.qb(-414992982), StringTable.qb(-414992801), StringTable.qb(-414992812), StringTable.qb(-414992823), StringTable.qb(-414992770),
                            StringTable.qb(-414992781), StringTable.qb(-414992790), StringTable.qb(-414992799), StringTable.qb(-414992872), StringTable.qb(-414992881), StringTable.qb(-414992891), StringTable.qb(-414992841), StringTable.qb(-414992855), StringTable.qb(-414992864), StringTable.qb(-414992681),
                            StringTable.qb(-414992691), StringTable.qb(-414992700), StringTable.qb(-414992649), StringTable.qb(-414992664), StringTable.qb(-414992741), StringTable.qb(-414992755), StringTable.qb(-414992764), StringTable.qb(-414992709), StringTable.qb(-414992718), StringTable.qb(-414992730),
                            StringTable.qb(-414992550), StringTable.qb(-414992562), StringTable.qb(-414992574), StringTable.qb(-414992522), StringTable.qb(-414992534), StringTable.qb(-414992610), StringTable.qb(-414992622), StringTable.qb(-414992634), StringTable.qb(-414992582), StringTable.qb(-414992594),
                            StringTable.qb(-414992606), StringTable.qb(-414992426), StringTable.qb(-414992435), StringTable.qb(-414992444), StringTable.qb(-414992390), StringTable.qb(-414992399), StringTable.qb(-414992409), StringTable.qb(-414992483), StringTable.qb(-414992494), StringTable.qb(-414992505),
                            StringTable.qb(-414992452), StringTable.qb(-414992463), StringTable.qb(-414992474), StringTable.qb(-414994342), StringTable.qb(-414994354), StringTable.qb(-414994366), StringTable.qb(-414994311), StringTable.qb(-414994320), StringTable.qb(-414994329), StringTable.qb(-414994402),
                            StringTable.qb(-414994416), StringTable.qb(-414994430), StringTable.qb(-414994379), StringTable.qb(-414994392), StringTable.qb(-414994213), StringTable.qb(-414994226), StringTable.qb(-414994239), StringTable.qb(-414994188), StringTable.qb(-414994201), StringTable.qb(-414994278),
                            StringTable.qb(-414994291), StringTable.qb(-414994304), StringTable.qb(-414994253), StringTable.qb(-414994266), StringTable.qb(-414994087), StringTable.qb(-414994101), StringTable.qb(-414994051), StringTable.qb(-414994064), StringTable.qb(-414994077), StringTable.qb(-414994154),
                            StringTable.qb(-414994167), StringTable.qb(-414994116), StringTable.qb(-414994129), StringTable.qb(-414994142), StringTable.qb(-414993963), StringTable.qb(-414993976), StringTable.qb(-414993925), StringTable.qb(-414993938), StringTable.qb(-414993951), StringTable.qb(-414994028),
                            StringTable.qb(-414994042), StringTable.qb(-414993992), StringTable.qb(-414994005), StringTable.qb(-414993826), StringTable.qb(-414993839), StringTable.qb(-414993852), StringTable.qb(-414993801), StringTable.qb(-414993814), StringTable.qb(-414993891), StringTable.qb(-414993904),
                            StringTable.qb(-414993917), StringTable.qb(-414993866), StringTable.qb(-414993879), StringTable.qb(-414993700), StringTable.qb(-414993713), StringTable.qb(-414993727), StringTable.qb(-414993677), StringTable.qb(-414993690), StringTable.qb(-414993767), StringTable.qb(-414993780),
                            StringTable.qb(-414993729), StringTable.qb(-414993742), StringTable.qb(-414993755), StringTable.qb(-414993576), StringTable.qb(-414993589), StringTable.qb(-414993538), StringTable.qb(-414993551), StringTable.qb(-414993564), StringTable.qb(-414993641), StringTable.qb(-414993654),
                            StringTable.qb(-414993663), StringTable.qb(-414993609), StringTable.qb(-414993619), StringTable.qb(-414993631), StringTable.qb(-414993452), StringTable.qb(-414993466), StringTable.qb(-414993415), StringTable.qb(-414993429), StringTable.qb(-414993506), StringTable.qb(-414993520),
                            StringTable.qb(-414993533), StringTable.qb(-414993483), StringTable.qb(-414993497), StringTable.qb(-414991270), StringTable.qb(-414991283), StringTable.qb(-414991296), StringTable.qb(-414991247), StringTable.qb(-414991262), StringTable.qb(-414991339), StringTable.qb(-414991353),
                            StringTable.qb(-414991303), StringTable.qb(-414991317), StringTable.qb(-414991138), StringTable.qb(-414991152), StringTable.qb(-414991167), StringTable.qb(-414991117), StringTable.qb(-414991130), StringTable.qb(-414991207), StringTable.qb(-414991221), StringTable.qb(-414991171),
                            StringTable.qb(-414991182), StringTable.qb(-414991193), StringTable.qb(-414991012), StringTable.qb(-414991025), StringTable.qb(-414991036), StringTable.qb(-414990985), StringTable.qb(-414990996), StringTable.qb(-414991073), StringTable.qb(-414991084), StringTable.qb(-414991097),
                            StringTable.qb(-414991044), StringTable.qb(-414991057), StringTable.qb(-414991068), StringTable.qb(-414990889), StringTable.qb(-414990900), StringTable.qb(-414990849), StringTable.qb(-414990860), StringTable.qb(-414990873), StringTable.qb(-414990948), StringTable.qb(-414990961),
                            StringTable.qb(-414990972), StringTable.qb(-414990921), StringTable.qb(-414990933), StringTable.qb(-414990755), StringTable.qb(-414990767), StringTable.qb(-414990781), StringTable.qb(-414990729), StringTable.qb(-414990743), StringTable.qb(-414990819), StringTable.qb(-414990833),
                            StringTable.qb(-414990845), StringTable.qb(-414990795), StringTable.qb(-414990807), StringTable.qb(-414990629), StringTable.qb(-414990641), StringTable.qb(-414990655), StringTable.qb(-414990603), StringTable.qb(-414990617), StringTable.qb(-414990693), StringTable.qb(-414990707),
                            StringTable.qb(-414990719), StringTable.qb(-414990669), StringTable.qb(-414990681), StringTable.qb(-414990503), StringTable.qb(-414990515), StringTable.qb(-414990465), StringTable.qb(-414990477), StringTable.qb(-414990491), StringTable.qb(-414990567), StringTable.qb(-414990581),
                            StringTable.qb(-414990529), StringTable.qb(-414990543), StringTable.qb(-414990555), StringTable.qb(-414990377), StringTable.qb(-414990389), StringTable.qb(-414990339), StringTable.qb(-414990351), StringTable.qb(-414990365), StringTable.qb(-414990441), StringTable.qb(-414990455),
                            StringTable.qb(-414990403), StringTable.qb(-414990417), StringTable.qb(-414990429), StringTable.qb(-414992299), StringTable.qb(-414992311), StringTable.qb(-414992261), StringTable.qb(-414992273), StringTable.qb(-414992287), StringTable.qb(-414992363), StringTable.qb(-414992377),
                            StringTable.qb(-414992325), StringTable.qb(-414992339), StringTable.qb(-414992351), StringTable.qb(-414992173), StringTable.qb(-414992185), StringTable.qb(-414992135), StringTable.qb(-414992147), StringTable.qb(-414992225), StringTable.qb(-414992237), StringTable.qb(-414992251),
                            StringTable.qb(-414992199), StringTable.qb(-414992213), StringTable.qb(-414992033), StringTable.qb(-414992047), StringTable.qb(-414992059), StringTable.qb(-414992009), StringTable.qb(-414992021), StringTable.qb(-414992099), StringTable.qb(-414992111), StringTable.qb(-414992125),
                            StringTable.qb(-414992073), StringTable.qb(-414992087), StringTable.qb(-414991907), StringTable.qb(-414991921), StringTable.qb(-414991933), StringTable.qb(-414991883), StringTable.qb(-414991894), StringTable.qb(-414991969), StringTable.qb(-414991980), StringTable.qb(-414991991),
                            StringTable.qb(-414991938), StringTable.qb(-414991949), StringTable.qb(-414991960), StringTable.qb(-414991779), StringTable.qb(-414991790), StringTable.qb(-414991801), StringTable.qb(-414991749), StringTable.qb(-414991761), StringTable.qb(-414991773), StringTable.qb(-414991849),
                            StringTable.qb(-414991861), StringTable.qb(-414991809), StringTable.qb(-414991821), StringTable.qb(-414991833), StringTable.qb(-414991653), StringTable.qb(-414991665), StringTable.qb(-414991677), StringTable.qb(-414991625), StringTable.qb(-414991637), StringTable.qb(-414991713),
                            StringTable.qb(-414991725), StringTable.qb(-414991737), StringTable.qb(-414991685), StringTable.qb(-414991697), StringTable.qb(-414991709), StringTable.qb(-414991529), StringTable.qb(-414991541), StringTable.qb(-414991489), StringTable.qb(-414991501), StringTable.qb(-414991513),
                            StringTable.qb(-414991589), StringTable.qb(-414991601), StringTable.qb(-414991613), StringTable.qb(-414991561), StringTable.qb(-414991573), StringTable.qb(-414991393), StringTable.qb(-414991405), StringTable.qb(-414991417), StringTable.qb(-414991365), StringTable.qb(-414991377),
                            StringTable.qb(-414991389), StringTable.qb(-414991465), StringTable.qb(-414991477), StringTable.qb(-414991425), StringTable.qb(-414991437), StringTable.qb(-414991449), StringTable.qb(-415005605), StringTable.qb(-415005617), StringTable.qb(-415005629), StringTable.qb(-415005577),
                            StringTable.qb(-415005589), StringTable.qb(-415005665), StringTable.qb(-415005677), StringTable.qb(-415005689), StringTable.qb(-415005637), StringTable.qb(-415005649), StringTable.qb(-415005661), StringTable.qb(-415005481), StringTable.qb(-415005493), StringTable.qb(-415005441),
                            StringTable.qb(-415005453), StringTable.qb(-415005465), StringTable.qb(-415005541), StringTable.qb(-415005553), StringTable.qb(-415005565), StringTable.qb(-415005513), StringTable.qb(-415005525), StringTable.qb(-415005345), StringTable.qb(-415005357), StringTable.qb(-415005369),
                            StringTable.qb(-415005317), StringTable.qb(-415005329), StringTable.qb(-415005341), StringTable.qb(-415005417), StringTable.qb(-415005429), StringTable.qb(-415005377), StringTable.qb(-415005389), StringTable.qb(-415005401), StringTable.qb(-415005221), StringTable.qb(-415005233),
                            StringTable.qb(-415005245), StringTable.qb(-415005193), StringTable.qb(-415005205), StringTable.qb(-415005281), StringTable.qb(-415005293), StringTable.qb(-415005305), StringTable.qb(-415005253), StringTable.qb(-415005265), StringTable.qb(-415005277), StringTable.qb(-415005097),
                            StringTable.qb(-415005109), StringTable.qb(-415005057), StringTable.qb(-415005069), StringTable.qb(-415005081), StringTable.qb(-415005157), StringTable.qb(-415005169) })
                        {
                            // Each dump line is the parameter name, a separator and the laser's
                            // reply, encoded with the next line index.
                            ligne = parametre;
                            ligne = ligne + StringTable.qb(-414994862) + envoyer(ligne);
                            file.WriteLine(encode(ligne, indice_ligne));
                            indice_ligne++;
                        }
                        // Mode 4 ends after the dump. Other modes write the encoded column header
                        // for the extra commands, then go to Init.
                        if (slim_automatique == 4)
                        {
                            stop_surveillance();
                            textBox_reponse.Text = StringTable.qb(-415005182);
                        }
                        else
                        {
                            ligne = StringTable.qb(-415005145);
                            for (int i = 0; i < tab_commandes_extra.Length; i++)
                            {
                                ligne += tab_commandes_extra[i];
                                ligne += StringTable.qb(-414994862);
                            }
                            file.WriteLine(encode(ligne, indice_ligne));
                            indice_ligne++;
                            etat_slim = LaserParams.Init;
                        }
                        break;
                    }
                // The reply with its first four characters removed is read as a code; a reply that
                // cannot be read counts as 253, which fails the routine. Codes other than 251 and
                // 252 go back to Init, while 251 and 252 keep waiting until 15 s have passed since
                // slim_date_debut and then fail.
                case LaserParams.WaitReady:
                    {
                        string reponse = envoyer(StringTable.qb(-415004965));
                        int code;
                        try
                        {
                            reponse = reponse.Substring(4);
                            code = System.Convert.ToInt32(reponse);
                        }
                        catch
                        {
                            code = 253;
                        }
                        if (code == 253)
                        {
                            etat_slim = LaserParams.Failed;
                        }
                        else if (code != 251 && code != 252)
                        {
                            etat_slim = LaserParams.Init;
                        }
                        else
                        {
                            TimeSpan attente = DateTime.Now.Subtract(slim_date_debut);
                            if (attente.TotalSeconds > 15d)
                            {
                                etat_slim = LaserParams.Failed;
                            }
                        }
                        break;
                    }
                // If the state reply contains the string that maj_statut shows on the error
                // button, a command is sent and the routine waits in WaitReady. Otherwise it reads
                // current, value, temperature and offset, and any value that will not convert goes
                // to ReadError.
                case LaserParams.Init:
                    {
                        slim_date_debut = DateTime.Now;
                        if (envoyer(StringTable.qb(-415004974)).Contains(StringTable.qb(-414996353)))
                        {
                            envoyer(StringTable.qb(-415004984));
                            etat_slim = LaserParams.WaitReady;
                        }
                        else
                        {
                            envoyer(StringTable.qb(-415004932));
                            try
                            {
                                slim_courant = System.Convert.ToInt32(envoyer_valeur(StringTable.qb(-415004943)), number_format);
                                slim_valeur = System.Convert.ToDouble(envoyer_valeur(StringTable.qb(-415004952)), number_format);
                                slim_temperature = System.Convert.ToDouble(envoyer_valeur(StringTable.qb(-415005028)), number_format);
                                slim_decalage = System.Convert.ToDouble(envoyer_valeur(StringTable.qb(-415005040)), number_format);
                            }
                            catch
                            {
                                etat_slim = LaserParams.ReadError;
                                break;
                            }
                            // Modes 1 and 3 skip straight to Monitoring. The others write back the
                            // current and the value, start the sweep at temperature - 2 (for 25.00
                            // that is 23.00) and wait for stabilisation.
                            if (slim_automatique == 1 || slim_automatique == 3)
                            {
                                envoyer(StringTable.qb(-415005051));
                                etat_slim = LaserParams.Monitoring;
                            }
                            else
                            {
                                envoyer(StringTable.qb(-415004998) + slim_courant.ToString());
                                envoyer(StringTable.qb(-415005008) + slim_valeur.ToString());
                                slim_consigne = slim_temperature - 2d;
                                envoyer(StringTable.qb(-415005020) + slim_consigne.ToString());
                                etat_slim = LaserParams.Stabilisation;
                            }
                        }
                        break;
                    }
                // One state reply keeps waiting, another aborts, and a third starts Sweep1 with
                // the progress span set to the elapsed time + 3600 s. The 5-minute timeout is
                // checked last, so after 5 minutes Sweep1 starts even if Abort was set above.
                case LaserParams.Stabilisation:
                    {
                        duree = DateTime.Now.Subtract(slim_date_debut);
                        string etat_laser = envoyer_valeur(StringTable.qb(-415004965));
                        if (etat_laser == StringTable.qb(-415004840))
                        {
                        }
                        else if (etat_laser == StringTable.qb(-415004850))
                        {
                            etat_slim = LaserParams.Abort;
                        }
                        else if (etat_laser == StringTable.qb(-415004860))
                        {
                            slim_add = true;
                            etat_slim = LaserParams.Sweep1;
                            temps_stabilisation_max = (int)(duree.TotalSeconds + 2400d + 1200d);
                        }
                        else
                        {
                            etat_slim = LaserParams.Abort;
                        }
                        if (duree > new TimeSpan(0, 5, 0))
                        {
                            slim_add = true;
                            etat_slim = LaserParams.Sweep1;
                        }
                        break;
                    }
                // Ramps up by 0.01 per tick to temperature + 2, then down to temperature - 2. At
                // one tick per second, 23.00 to 27.00 takes about 400 ticks and the way back
                // another 400. Reaching the bottom moves on to Sweep2.
                case LaserParams.Sweep1:
                    {
                        if (slim_add)
                        {
                            slim_consigne += 0.01;
                            slim_add = slim_consigne < slim_temperature + 2d;
                        }
                        else
                        {
                            slim_consigne -= 0.01;
                            if (slim_consigne <= slim_temperature - 2d)
                            {
                                slim_add = true;
                                etat_slim = LaserParams.Sweep2;
                            }
                        }
                        envoyer(StringTable.qb(-415005020) + slim_consigne.ToString(StringTable.qb(-415004806), number_format));
                        break;
                    }
                // Same ramp as Sweep1. At the bottom it raises the current by 2 percent using
                // integer maths (1000 gives 1020, 75 gives 76), sends a command and goes to
                // Sweep3.
                case LaserParams.Sweep2:
                    {
                        if (slim_add)
                        {
                            slim_consigne += 0.01;
                            slim_add = slim_consigne < slim_temperature + 2d;
                        }
                        else
                        {
                            slim_consigne -= 0.01;
                            if (slim_consigne <= slim_temperature - 2d)
                            {
                                slim_add = true;
                                envoyer(StringTable.qb(-415004998) + (slim_courant * 102 / 100).ToString());
                                envoyer(StringTable.qb(-415004815));
                                etat_slim = LaserParams.Sweep3;
                            }
                        }
                        envoyer(StringTable.qb(-415005020) + slim_consigne.ToString(StringTable.qb(-415004806), number_format));
                        break;
                    }
                case LaserParams.Sweep3:
                    {
                        if (slim_add)
                        {
                            slim_consigne += 0.01;
                            slim_add = slim_consigne < slim_temperature + 2d;
                        }
                        else
                        {
                            slim_consigne -= 0.01;
                            if (slim_consigne <= slim_temperature - 2d)
                            {
                                slim_add = true;
                                etat_slim = LaserParams.Apply;
                            }
                        }
                        envoyer(StringTable.qb(-415005020) + slim_consigne.ToString(StringTable.qb(-415004806), number_format));
                        break;
                    }
                // After the last sweep, sends two commands, applies temperature + offset and one
                // more command, then monitors from a fresh start time.
                case LaserParams.Apply:
                    {
                        envoyer(StringTable.qb(-415004828));
                        envoyer(StringTable.qb(-415004932));
                        slim_consigne = slim_temperature + slim_decalage;
                        envoyer(StringTable.qb(-415005020) + slim_consigne.ToString(StringTable.qb(-415004806), number_format));
                        envoyer(StringTable.qb(-415005051));
                        etat_slim = LaserParams.Monitoring;
                        slim_date_debut = DateTime.Now;
                        break;
                    }
                // Monitoring ends after 20 minutes, except in mode 3, which keeps monitoring until
                // stopped some other way.
                case LaserParams.Monitoring:
                    {
                        duree = DateTime.Now.Subtract(slim_date_debut);
                        if (duree > new TimeSpan(0, 20, 0) && slim_automatique != 3)
                        {
                            stop_surveillance();
                            textBox_reponse.Text = StringTable.qb(-415005182);
                        }
                        break;
                    }
                case LaserParams.Failed:
                    {
                        stop_surveillance();
                        textBox_reponse.Text = StringTable.qb(-414996353);
                        break;
                    }
                case LaserParams.ReadError:
                    {
                        stop_surveillance();
                        textBox_reponse.Text = StringTable.qb(-415005182);
                        break;
                    }
                // Before stopping, puts the value back to temperature + offset, so an aborted
                // sweep does not leave the last ramp value in place.
                case LaserParams.Abort:
                    {
                        slim_consigne = slim_temperature + slim_decalage;
                        envoyer(StringTable.qb(-415005020) + slim_consigne.ToString(StringTable.qb(-415004806), number_format));
                        stop_surveillance();
                        textBox_reponse.Text = StringTable.qb(-415005182);
                        break;
                    }
            }
            // Progress is elapsed seconds × 100 / temps_stabilisation_max; for example, 1800 s of
            // 3600 gives 50. Values over 100 or a zero divisor throw and are ignored, leaving the
            // bar as it was.
            duree = DateTime.Now.Subtract(date_debut);
            try
            {
                progressBar_log.Value = (int)duree.TotalSeconds * 100 / temps_stabilisation_max;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts or stops the plain log. Exceptions are swallowed, so if the file cannot be
        /// created, log_started stays false.
        /// </summary>
        private void button_log_select_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!log_started)
                {
                    lancer_sauvegarde();
                }
                else
                {
                    stop_log();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a new log named after the window title, with spaces turned into underscores, plus
        /// the date. If that name exists, it tries numbers from 2 upward until a free name is
        /// found. Without a usable directory, it uses the current directory. It writes the column
        /// header of extra commands and sets log_started last, so a failure leaves logging off.
        /// </summary>
        private void lancer_sauvegarde()
        {
            date_debut = DateTime.Now;
            string date = DateTime.Now.Month.ToString(StringTable.qb(-415004903)) + StringTable.qb(-414994992) + DateTime.Now.Day.ToString(StringTable.qb(-415004903)) + StringTable.qb(-414994992) + DateTime.Now.Hour.ToString(StringTable.qb(-415004903)) + StringTable.qb(-414995000) + DateTime.Now.Minute.ToString(StringTable.qb(-415004903));
            string nom = this.Text.Replace(StringTable.qb(-414995273), StringTable.qb(-414996778)).Replace(' ', '_') + StringTable.qb(-414994992) + date + StringTable.qb(-415004912);
            string entete;
            if (Directory.Exists(file_name) && file_name != string.Empty)
            {
                if (File.Exists(file_name + StringTable.qb(-414994648) + nom + StringTable.qb(-415004923)))
                {
                    int numero = 2;
                    for (; File.Exists(file_name + StringTable.qb(-414994648) + nom + StringTable.qb(-414994992) + numero.ToString() + StringTable.qb(-415004923)); numero++)
                    {
                    }
                    nom = nom + StringTable.qb(-414994992) + numero.ToString();
                }
                file = new StreamWriter(file_name + StringTable.qb(-414994648) + nom + StringTable.qb(-415004923));
            }
            else
            {
                if (File.Exists(Directory.GetCurrentDirectory() + StringTable.qb(-414994648) + nom + StringTable.qb(-415004923)))
                {
                    int numero = 2;
                    for (; File.Exists(Directory.GetCurrentDirectory() + StringTable.qb(-414994648) + nom + StringTable.qb(-414994992) + numero.ToString() + StringTable.qb(-415004923)); numero++)
                    {
                    }
                    nom = nom + StringTable.qb(-414994992) + numero.ToString();
                }
                // The path is relative, so it resolves against the current directory that the
                // existence check above used.
                file = new StreamWriter(nom + StringTable.qb(-415004923));
            }
            entete = StringTable.qb(-415005145);
            for (int i = 0; i < tab_commandes_extra.Length; i++)
            {
                entete += tab_commandes_extra[i];
                entete += StringTable.qb(-414994862);
            }
            file.WriteLine(entete);
            file.Flush();
            button_log_select.Text = StringTable.qb(-415004870);
            log_started = true;
        }

        private void demarrer_sequence(string chemin, string fichier_sequence)
        {
            int attente_totale = 0;
            // The log must stop first because the sequence reuses the same `file` writer.
            if (log_started)
            {
                stop_log();
            }
            this.Height = 170;
            groupBox_power.Visible = false;
            groupBox_Q_swithed.Visible = false;
            button_cosine.Visible = false;
            groupBox_on_off.Visible = false;
            toolStripStatusLabel_error_code.Visible = false;
            toolStripStatusLabel7.Visible = false;
            toolStripStatusLabel_on_off.Visible = false;
            toolStripStatusLabel_power_given.Visible = false;
            toolStripStatusLabel_power_setting.Visible = false;
            label_consigne_3B.Visible = false;
            label_puissance_3B.Visible = false;
            button_sinus.Visible = false;
            toolStripStatusLabel_power.Visible = false;
            progressBar_log.Location = new System.Drawing.Point(10, 130);
            progressBar_log.Size = new System.Drawing.Size(225, 12);
            groupBox4.Location = new System.Drawing.Point(10, 30);
            textBox_reponse.Location = new System.Drawing.Point(9, 55);
            groupBox4.Size = new System.Drawing.Size(225, 80);
            button1.Location = new System.Drawing.Point(140, 30);
            envoyer(StringTable.qb(-415004883));
            file = new StreamWriter(chemin);
            string[] attentes;
            string contenu = string.Empty;
            if (fichier_sequence == string.Empty)
            {
                openFileDialog1.FileName = string.Empty;
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog1.FileName.Length > 0)
                {
                    contenu = File.ReadAllText(openFileDialog1.FileName);
                }
            }
            else
            {
                contenu = File.ReadAllText(fichier_sequence);
            }
            // Windows line endings are used when present, otherwise bare LF; comment-prefixed and
            // empty lines are then dropped, so they take no step.
            if (contenu.Contains(Environment.NewLine))
            {
                slim_params = contenu.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            }
            else
            {
                slim_params = contenu.Split(new char[] { '\n' });
            }
            slim_params = slim_params.Where(ligne => !ligne.StartsWith(StringTable.qb(-414995355))).ToArray();
            slim_params = slim_params.Where(ligne => ligne != string.Empty).ToArray();
            if (slim_params.Length < 2)
            {
                file.Close();
                return;
            }
            tab_commandes_extra = slim_params[0].Split(',');
            attentes = slim_params.Where(ligne => ligne.StartsWith(StringTable.qb(-414995427))).ToArray();
            string entete;
            for (int i = 0; i < attentes.Length; i++)
            {
                attente_totale += System.Convert.ToInt32(attentes[i].Split('=')[1]);
            }
            entete = StringTable.qb(-415005145);
            for (int i = 0; i < tab_commandes_extra.Length; i++)
            {
                entete += tab_commandes_extra[i];
                entete += StringTable.qb(-414994862);
            }
            file.WriteLine(entete);
            date_debut = DateTime.Now;
            timer2.Interval = 1000d;
            progressBar_log.Visible = true;
            progressBar_log.Value = 0;
            slim_i = 1;
            slim_attente = -1;
            // Estimated duration is one second per line plus each wait, less the header. For
            // example, 5 lines with one 30 s wait gives 5 + 30 - 1 = 34.
            slim_i_max = slim_params.Length + attente_totale - 1;
            sequence_running = true;
        }

        /// <summary>
        /// Ends the parameter routine: closes the file, sends two closing commands, hides the
        /// progress bar, and restores the extra commands and the log period from settings.
        /// </summary>
        private void stop_surveillance()
        {
            slim_started = false;
            file.Close();
            envoyer(StringTable.qb(-415004932));
            envoyer(StringTable.qb(-415004705));
            progressBar_log.Visible = false;
            string parametres = Properties.Settings.Default.slim_parameters;
            tab_commandes_extra = parametres.Split(',');
            timer2.Interval = (double)log_interval;
        }

        /// <summary>
        /// Ends a sequence the same way, with one closing command and without hiding the progress
        /// bar.
        /// </summary>
        private void stop_sequence()
        {
            sequence_running = false;
            file.Close();
            envoyer(StringTable.qb(-415004705));
            string parametres = Properties.Settings.Default.slim_parameters;
            tab_commandes_extra = parametres.Split(',');
            timer2.Interval = (double)log_interval;
        }

        private void stop_log()
        {
            log_started = false;
            file.Close();
            button_log_select.Text = StringTable.qb(-415004716);
        }

        /// <summary>
        /// The button's text, set by maj_statut, picks the command: the off, on and error states
        /// each have one. The text shared with button_on_off sends nothing, and any other text
        /// sends the same command as the on state.
        /// </summary>
        private void button_log_Click(object sender, System.EventArgs e)
        {
            string etat = button_log.Text;
            if (etat == StringTable.qb(-414996468))
            {
                envoyer(StringTable.qb(-414996623));
                return;
            }
            if (etat == StringTable.qb(-414996371))
            {
                envoyer(StringTable.qb(-414996634));
                return;
            }
            if (etat == StringTable.qb(-414996353))
            {
                envoyer(StringTable.qb(-415004984));
                return;
            }
            if (etat == StringTable.qb(-415004771))
            {
                return;
            }
            envoyer(StringTable.qb(-414996634));
        }

        /// <summary>
        /// Shows one of two messages depending on whether a log is open; no command is sent.
        /// </summary>
        private void button_cosine_Click(object sender, System.EventArgs e)
        {
            if (!log_started)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.qb(-415004783), StringTable.qb(-414996850), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            System.Windows.Forms.MessageBox.Show(StringTable.qb(-415004757), StringTable.qb(-414996850), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// The log, parameter routine and sequence are stopped before the link closes, because
        /// stopping them sends commands and closes the shared file. Other child windows whose
        /// title contains this one and whose name matches are closed with it.
        /// </summary>
        private void ObisInterface_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Clearing the requests and the phase stops the polling timer from starting a new
            // cycle while the window closes.
            demandee = false;
            sauvegarde_demandee = false;
            query_phase = QueryPhase.Idle;
            if (log_started)
            {
                stop_log();
            }
            if (slim_started)
            {
                stop_surveillance();
            }
            if (sequence_running)
            {
                stop_sequence();
            }
            if (connection_kind == ConnectionKind.Boxx)
            {
                Boxx.Close();
            }
            else if (port_ouvert)
            {
                try
                {
                    port_ouvert = false;
                    port.Dispose();
                }
                catch
                {
                }
            }
            // The child count is taken once before the loop; matching windows are closed one by
            // one.
            int nombre = MdiParent.MdiChildren.Length;
            System.Windows.Forms.Form[] enfants = MdiParent.MdiChildren;
            for (int i = 0; i < nombre; i++)
            {
                if (enfants[i] != this && enfants[i].Text.Contains(this.Text) && enfants[i].Name == StringTable.qb(-415006632))
                {
                    enfants[i].Close();
                }
            }
            epingle = false;
            ((MainWindow)MdiParent).StackPinnedChildren();
        }

        /// <summary>
        /// Hub windows and direct links use different on commands; either one is recorded for the
        /// log.
        /// </summary>
        private void button_ON_Click(object sender, System.EventArgs e)
        {
            if (entete_lncc != string.Empty)
            {
                envoyer(StringTable.qb(-414996623));
                ajouter_commande_log(StringTable.qb(-414996623));
                return;
            }
            envoyer(StringTable.qb(-414975719));
            ajouter_commande_log(StringTable.qb(-414975719));
        }

        /// <summary>
        /// While the parameter routine runs, OFF stops the routine, with the same steps as
        /// stop_surveillance plus a message, and does not send the off command.
        /// </summary>
        private void button_OFF_Click(object sender, System.EventArgs e)
        {
            if (slim_started)
            {
                slim_started = false;
                file.Close();
                envoyer(StringTable.qb(-415004932));
                envoyer(StringTable.qb(-415004705));
                progressBar_log.Visible = false;
                string parametres = Properties.Settings.Default.slim_parameters;
                tab_commandes_extra = parametres.Split(',');
                timer2.Interval = (double)log_interval;
                textBox_reponse.Text = StringTable.qb(-414994668);
                return;
            }
            if (entete_lncc != string.Empty)
            {
                envoyer(StringTable.qb(-414996634));
                ajouter_commande_log(StringTable.qb(-414996634));
                return;
            }
            envoyer(StringTable.qb(-414975744));
            ajouter_commande_log(StringTable.qb(-414975744));
        }

        /// <summary>
        /// Shown by maj_statut in the error state. It sends one command, waits 100 ms, sends the on
        /// command, then restores the ON and OFF buttons.
        /// </summary>
        private void button_on_off_Click(object sender, System.EventArgs e)
        {
            envoyer(StringTable.qb(-414975706));
            System.Threading.Thread.Sleep(100);
            envoyer(StringTable.qb(-414975719));
            button_ON.Visible = true;
            button_OFF.Visible = true;
            button_on_off.Visible = false;
            button_ON.BackColor = SystemColors.Control;
            button_OFF.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Mirrors the slider into the power box while it moves; nothing is sent until the mouse is
        /// released.
        /// </summary>
        private void trackBar_puissance_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                textBox_power.Text = trackBar_puissance.Value.ToString("#.##", number_format);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter sends the typed power. Hub AOM and MPA windows send the raw text with this
        /// position; otherwise the value is divided by 1000, so "50" becomes 0.05 before
        /// formatting. Text that does not parse sends 0. The display is refreshed afterwards.
        /// </summary>
        private void textBox_power_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (entete_lncc != string.Empty)
                {
                    if ((interface_type & DisplayFlags.Mpa) == DisplayFlags.Mpa || (interface_type & DisplayFlags.Aom) == DisplayFlags.Aom)
                    {
                        parent_lncc.Send(string.Concat(new object[] { StringTable.qb(-414996691), position_lncc, StringTable.qb(-414996778), textBox_power.Text }));
                        ajouter_commande_log(string.Concat(new object[] { StringTable.qb(-414996691), position_lncc, StringTable.qb(-414996778), textBox_power.Text }));
                    }
                    else
                    {
                        string consigne;
                        float valeur = 0f;
                        try
                        {
                            valeur = float.Parse(textBox_power.Text, number_format);
                        }
                        catch
                        {
                        }
                        consigne = (valeur / 1000f).ToString(StringTable.qb(-415006564), number_format);
                        envoyer(StringTable.qb(-414975525) + consigne);
                    }
                }
                else
                {
                    string consigne;
                    float valeur = 0f;
                    try
                    {
                        valeur = float.Parse(textBox_power.Text, number_format);
                    }
                    catch
                    {
                    }
                    consigne = (valeur / 1000f).ToString(StringTable.qb(-415006564), number_format);
                    envoyer(StringTable.qb(-414975525) + consigne);
                }
                maj_interface();
            }
        }

        /// <summary>
        /// Sends the slider value on release, divided by 1000 for the laser or as is to the hub.
        /// The log entry uses the box text, which the ValueChanged handler keeps equal to the
        /// slider.
        /// </summary>
        private void trackBar_puissance_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (entete_lncc != string.Empty)
            {
                if ((interface_type & DisplayFlags.Mpa) == DisplayFlags.Mpa || (interface_type & DisplayFlags.Aom) == DisplayFlags.Aom)
                {
                    parent_lncc.Send(string.Concat(new object[] { StringTable.qb(-414996691), position_lncc, StringTable.qb(-414996778), trackBar_puissance.Value.ToString() }));
                    ajouter_commande_log(string.Concat(new object[] { StringTable.qb(-414996691), position_lncc, StringTable.qb(-414996778), textBox_power.Text }));
                }
                else
                {
                    string consigne = (trackBar_puissance.Value / 1000f).ToString(StringTable.qb(-415006564), number_format);
                    envoyer(StringTable.qb(-414975525) + consigne);
                }
            }
            else
            {
                string consigne = (trackBar_puissance.Value / 1000f).ToString(StringTable.qb(-415006564), number_format);
                envoyer(StringTable.qb(-414975525) + consigne);
            }
            maj_interface();
        }

        /// <summary>
        /// The order matters: the timers start first, then interface_config reads the limits and
        /// builds interface_type, which maj_interface needs.
        /// </summary>
        private void ObisInterface_Shown(object sender, System.EventArgs e)
        {
            demarrage_timers();
            interface_config();
            maj_interface();
        }

        /// <summary>
        /// Raises the log request only while a log, a sequence, a measurement or a non-Dump routine
        /// step is active; the polling timer does the actual write.
        /// </summary>
        private void timer2_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (interface_connected())
            {
                if (log_started || (slim_started && etat_slim != LaserParams.Dump || (sequence_running || mesure_en_cours)))
                {
                    sauvegarde_demandee = true;
                }
            }
        }

        private void textBox_reponse_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                textBox_reponse.Copy();
            }
        }

        private void textBox_commande_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Writes one line: elapsed time as total hours, minutes and seconds (1 day 2 h 3 min 4 s
        /// gives hours 26), then every status reply, then any commands sent since the last line.
        /// The plain line is skipped when the last status reply is the failure string, while the
        /// routine also gets an encoded copy.
        /// </summary>
        private void ecrire_log()
        {
            string ligne = string.Empty;
            TimeSpan duree = DateTime.Now.Subtract(date_debut);
            ligne = ligne + (duree.Days * 24 + duree.Hours).ToString(StringTable.qb(-415004903)) + StringTable.qb(-415006583) + duree.Minutes.ToString(StringTable.qb(-415004903)) + StringTable.qb(-415006583) + duree.Seconds.ToString(StringTable.qb(-415004903)) + StringTable.qb(-414994862);
            int i = 0;
            for (; i < table_commandes.Length; i++)
            {
                ligne += table_reponses[i];
                ligne += StringTable.qb(-414994862);
            }
            if (commandes_envoyees != string.Empty)
            {
                ligne = ligne + commandes_envoyees + StringTable.qb(-414994862);
                commandes_envoyees = string.Empty;
            }
            if (i > 0 && StringTable.qb(-414996850) != table_reponses[i - 1])
            {
                if (log_started || sequence_running)
                {
                    file.WriteLine(ligne);
                    file.Flush();
                }
            }
            if (slim_started && etat_slim != LaserParams.Dump)
            {
                file.WriteLine(encode(ligne, indice_ligne));
                indice_ligne++;
                file.Flush();
            }
        }

        private void test_timer_Tick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs every 10 ms on the UI thread, since its SynchronizingObject is the form, so it
        /// shares state with the handlers without locking. Each tick moves the current cycle on by
        /// one command. The watchdog check at the end closes the window after repeated failures.
        /// </summary>
        private void STOP_tiroir_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            switch (query_phase)
            {
                // Boxx or hub status cycle: one command and reply per tick. At the end, the
                // display is refreshed, and the log line is written in the same pass when a log is
                // pending.
                case QueryPhase.StatusSync:
                    {
                        if (connection_kind == ConnectionKind.Boxx)
                        {
                            table_reponses[test_cmdes] = Boxx.Send(table_commandes[test_cmdes]);
                        }
                        else
                        {
                            table_reponses[test_cmdes] = parent_lncc.Send(entete_lncc + table_commandes[test_cmdes]);
                        }
                        if (table_reponses[test_cmdes] == string.Empty || table_reponses[test_cmdes].Contains(StringTable.qb(-414996836)))
                        {
                            Close();
                        }
                        test_cmdes++;
                        if (test_cmdes >= table_commandes.Length)
                        {
                            query_phase = QueryPhase.Idle;
                            demandee = false;
                            maj_statut();
                            if (sauvegarde_demandee)
                            {
                                ecrire_log();
                            }
                        }
                        break;
                    }
                // A particular extra command is not sent and gets a fixed reply instead. Replies
                // other than the serial number are trimmed by split2, and an empty reply or one
                // with the marker closes the window.
                case QueryPhase.ExtraSync:
                    {
                        if (tab_commandes_extra[test_cmdes] != StringTable.qb(-415006591))
                        {
                            if (connection_kind == ConnectionKind.Boxx)
                            {
                                tab_reponses_extra[test_cmdes] = Boxx.Send(tab_commandes_extra[test_cmdes]);
                            }
                            else
                            {
                                tab_reponses_extra[test_cmdes] = parent_lncc.Send(entete_lncc + tab_commandes_extra[test_cmdes]);
                            }
                        }
                        else
                        {
                            tab_reponses_extra[test_cmdes] = StringTable.qb(-414995451);
                        }
                        if (tab_commandes_extra[test_cmdes].ToLower() != @"sn?")
                        {
                            tab_reponses_extra[test_cmdes] = split2(tab_reponses_extra[test_cmdes]);
                        }
                        if (tab_reponses_extra[test_cmdes] == string.Empty || tab_reponses_extra[test_cmdes].Contains(StringTable.qb(-414996836)))
                        {
                            Close();
                        }
                        test_cmdes++;
                        if (test_cmdes >= tab_commandes_extra.Length)
                        {
                            query_phase = QueryPhase.Idle;
                            sauvegarde_demandee = false;
                            ecrire_log();
                        }
                        break;
                    }
                // Serial status cycle: it reads the reply to the command written on the previous
                // tick, then writes the next one. A read failure adds 1 to the watchdog and a
                // write failure adds 2.
                case QueryPhase.StatusSerial:
                    {
                        if (connection_kind != ConnectionKind.Serial)
                        {
                            break;
                        }
                        try
                        {
                            table_reponses[test_cmdes] = port.ReadLine().Trim();
                            port.ReadLine();
                            if (table_reponses[test_cmdes] == StringTable.qb(-414996850))
                            {
                                index_watchdog++;
                            }
                            else
                            {
                                index_watchdog = 0;
                            }
                        }
                        catch
                        {
                            index_watchdog++;
                        }
                        if (test_cmdes < table_reponses.Length - 1)
                        {
                            test_cmdes++;
                            try
                            {
                                port.WriteLine(table_commandes[test_cmdes]);
                            }
                            catch
                            {
                                index_watchdog += 2;
                            }
                        }
                        else
                        {
                            query_phase = QueryPhase.Idle;
                            demandee = false;
                            maj_statut();
                        }
                        break;
                    }
                // Serial extra cycle: same read-then-write pattern; the last reply finishes the
                // cycle with a log line.
                case QueryPhase.ExtraSerial:
                    {
                        if (connection_kind == ConnectionKind.Serial)
                        {
                            try
                            {
                                tab_reponses_extra[test_cmdes] = port.ReadLine().Trim();
                                port.ReadLine();
                                if (tab_commandes_extra[test_cmdes].ToLower() != @"sn?")
                                {
                                    tab_reponses_extra[test_cmdes] = split2(tab_reponses_extra[test_cmdes]);
                                }
                                if (tab_reponses_extra[test_cmdes] == StringTable.qb(-414996850))
                                {
                                    index_watchdog++;
                                }
                                else
                                {
                                    index_watchdog = 0;
                                }
                            }
                            catch
                            {
                                index_watchdog++;
                            }
                            if (test_cmdes < tab_commandes_extra.Length - 1)
                            {
                                test_cmdes++;
                                try
                                {
                                    port.WriteLine(tab_commandes_extra[test_cmdes]);
                                }
                                catch
                                {
                                    index_watchdog += 2;
                                }
                            }
                            else
                            {
                                query_phase = QueryPhase.Idle;
                                sauvegarde_demandee = false;
                                ecrire_log();
                            }
                        }
                        break;
                    }
                // Idle starts a new status cycle when timer1 has set demandee, else an extra cycle
                // when timer2 has set sauvegarde_demandee. test_cmdes restarts at 0 and the first
                // command is sent here; later commands follow in the phase cases above.
                case QueryPhase.Idle:
                default:
                    {
                        if (!demandee && !sauvegarde_demandee)
                        {
                            break;
                        }
                        test_cmdes = 0;
                        if (connection_kind == ConnectionKind.Boxx)
                        {
                            // A status request is served before a log request when both are
                            // pending.
                            if (demandee)
                            {
                                table_reponses[test_cmdes] = Boxx.Send(table_commandes[test_cmdes]);
                                if (table_reponses[test_cmdes] == string.Empty)
                                {
                                    Close();
                                }
                                query_phase = QueryPhase.StatusSync;
                            }
                            else if (tab_commandes_extra.Length != 0)
                            {
                                if (tab_commandes_extra[test_cmdes] != StringTable.qb(-415006591))
                                {
                                    tab_reponses_extra[test_cmdes] = Boxx.Send(tab_commandes_extra[test_cmdes]);
                                }
                                else
                                {
                                    tab_reponses_extra[test_cmdes] = StringTable.qb(-414995451);
                                }
                                if (tab_commandes_extra[test_cmdes].ToLower() != @"sn?")
                                {
                                    tab_reponses_extra[test_cmdes] = split2(tab_reponses_extra[test_cmdes]);
                                }
                                if (tab_reponses_extra[test_cmdes] == string.Empty)
                                {
                                    Close();
                                }
                                // With a single extra command the cycle is already complete, so
                                // the log line is written here.
                                if (tab_commandes_extra.Length > 1)
                                {
                                    query_phase = QueryPhase.ExtraSync;
                                }
                                else
                                {
                                    sauvegarde_demandee = false;
                                    ecrire_log();
                                }
                            }
                            else
                            {
                                sauvegarde_demandee = false;
                            }
                            test_cmdes++;
                        }
                        else if (connection_kind == ConnectionKind.Lncc)
                        {
                            if (demandee)
                            {
                                table_reponses[test_cmdes] = parent_lncc.Send(entete_lncc + table_commandes[test_cmdes]);
                                if (table_reponses[test_cmdes] == string.Empty || table_reponses[test_cmdes].Contains(StringTable.qb(-414996836)))
                                {
                                    Close();
                                }
                                query_phase = QueryPhase.StatusSync;
                            }
                            test_cmdes++;
                        }
                        else if (port_ouvert)
                        {
                            if (demandee)
                            {
                                try
                                {
                                    port.WriteLine(table_commandes[test_cmdes]);
                                }
                                catch
                                {
                                    // A failed first write adds 3, which alone passes the
                                    // threshold of 2 and closes the window at the end of this
                                    // tick.
                                    index_watchdog += 3;
                                }
                                query_phase = QueryPhase.StatusSerial;
                            }
                            else if (tab_commandes_extra.Length != 0)
                            {
                                try
                                {
                                    port.WriteLine(tab_commandes_extra[test_cmdes]);
                                }
                                catch
                                {
                                    index_watchdog += 3;
                                }
                                query_phase = QueryPhase.ExtraSerial;
                            }
                            else
                            {
                                sauvegarde_demandee = false;
                            }
                        }
                        else
                        {
                            index_watchdog = 5;
                        }
                        break;
                    }
            }
            if (index_watchdog > 2)
            {
                if (slim_started)
                {
                    stop_surveillance();
                }
                if (log_started)
                {
                    stop_log();
                }
                try
                {
                    Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs one sequence line per timer1 tick. A period line sets timer2 in seconds, so 5 gives
        /// 5000 ms. A wait line counts down ticks, and any other line is sent as a command. It then
        /// updates the progress and the state label from the first extra reply.
        /// </summary>
        private void etape_sequence()
        {
            TimeSpan duree;
            string ligne = slim_params[slim_i];
            if (ligne.StartsWith(StringTable.qb(-415006538)))
            {
                timer2.Interval = (double)(System.Convert.ToInt32(ligne.Split('=')[1]) * 1000);
                slim_i++;
            }
            else if (ligne.StartsWith(StringTable.qb(-414995427)))
            {
                // A wait of 3 loads 3 on the first tick, counts 2, 1, 0 on the next three and
                // moves on, so it takes 4 ticks; the count is then back at -1 for the next wait.
                if (slim_attente == -1)
                {
                    slim_attente = System.Convert.ToInt32(ligne.Split('=')[1]);
                }
                else
                {
                    slim_attente--;
                    if (slim_attente == 0)
                    {
                        slim_i++;
                        slim_attente--;
                    }
                }
            }
            else
            {
                envoyer(ligne);
                slim_i++;
            }
            duree = DateTime.Now.Subtract(date_debut);
            if (duree.TotalSeconds <= slim_i_max)
            {
                progressBar_log.Value = System.Convert.ToInt32(duree.TotalSeconds * 100d / slim_i_max);
            }
            else
            {
                progressBar_log.Value = 100;
            }
            // Past the last line, the bar is set to full and the sequence stops; the state label
            // below is still updated once.
            if (slim_i >= slim_params.Length)
            {
                textBox_reponse.Text = StringTable.qb(-415006551);
                progressBar_log.Value = 100;
                stop_sequence();
            }
            string etat = tab_reponses_extra[0];
            if (etat == @"")
            {
                toolStripStatusLabel_state.Text = StringTable.qb(-414996468);
                toolStripStatusLabel_state.BackColor = Color.Orange;
            }
            else if (etat == StringTable.qb(-415006382) || etat == StringTable.qb(-415006391) || etat == StringTable.qb(-415006400)
                || etat == StringTable.qb(-415006345) || etat == StringTable.qb(-415006354) || etat == StringTable.qb(-415006363)
                || etat == StringTable.qb(-415006436))
            {
                toolStripStatusLabel_state.Text = StringTable.qb(-415006325);
                toolStripStatusLabel_state.BackColor = Color.Orange;
            }
            else if (etat == StringTable.qb(-415006445) || etat == StringTable.qb(-415006454) || etat == StringTable.qb(-415006463))
            {
                toolStripStatusLabel_state.Text = StringTable.qb(-414996371);
                toolStripStatusLabel_state.BackColor = Color.LightGreen;
            }
            else if (etat == StringTable.qb(-415004850))
            {
                toolStripStatusLabel_state.Text = StringTable.qb(-414996353);
                toolStripStatusLabel_state.BackColor = Color.OrangeRed;
            }
            else if (etat == StringTable.qb(-415006408))
            {
                toolStripStatusLabel_state.Text = StringTable.qb(-415006293);
                toolStripStatusLabel_state.BackColor = Color.LightGreen;
            }
            else
            {
                toolStripStatusLabel_state.Text = StringTable.qb(-414996450);
                toolStripStatusLabel_state.BackColor = Color.Orange;
            }
        }

        private void ObisInterface_ResizeEnd(object sender, System.EventArgs e)
        {
        }

        private void ObisInterface_Resize(object sender, System.EventArgs e)
        {
        }

        private void button_close_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Toggles pinning; an unpinned window is centred in the main window before the pinned
        /// windows are restacked.
        /// </summary>
        private void button_info_Click(object sender, System.EventArgs e)
        {
            MainWindow fenetre = (MainWindow)MdiParent;
            epingle = !epingle;
            if (!epingle)
            {
                Location = new System.Drawing.Point((fenetre.Width - this.Width) / 2, (fenetre.Height - this.Height) / 2);
            }
            fenetre.StackPinnedChildren();
            label_couleur.Focus();
        }

        /// <summary>
        /// Switches between folded (48) and unfolded (258) heights, using 150 as the limit. It is
        /// disabled while a sequence runs, so the 170-pixel sequence layout is kept.
        /// </summary>
        private void button_laser_Click(object sender, System.EventArgs e)
        {
            if (!sequence_running)
            {
                bool deplie = false;
                if (this.Height > 150)
                {
                    this.Height = 48;
                    this.Width = 481;
                    button_laser.Text = "▼";
                    deplie = false;
                }
                else
                {
                    this.Height = 258;
                    this.Width = 481;
                    button_laser.Text = "▲";
                    deplie = true;
                }
                this.Invalidate();
                ((MainWindow)MdiParent).StackPinnedChildren();
                fonctionnement_interface(deplie);
                label_couleur.Focus();
            }
        }

        /// <summary>
        /// Draws a 2-pixel border in the colour from couleur_longueur_onde and matches the title
        /// label to it.
        /// </summary>
        private void ObisInterface_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            System.Drawing.Rectangle cadre = new System.Drawing.Rectangle(1, 1, this.Width - 2, this.Height - 2);
            System.Drawing.Pen crayon = new System.Drawing.Pen(couleur, 2f);
            e.Graphics.DrawRectangle(crayon, cadre);
            label_couleur.BackColor = couleur;
        }

        private void label_couleur_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            glisser = false;
        }

        /// <summary>
        /// Moves the window by the mouse's offset from the grab point, only while the window is
        /// unpinned.
        /// </summary>
        private void label_couleur_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (glisser && !epingle)
            {
                int haut = this.Top + (e.Y - souris_y);
                int gauche = this.Left + (e.X - souris_x);
                Location = new System.Drawing.Point(gauche, haut);
            }
        }

        private void label_couleur_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            glisser = true;
            souris_x = e.X;
            souris_y = e.Y;
        }

        /// <summary>
        /// Flips the power target switch according to the button's current text; the switch handler
        /// then changes the text and colour.
        /// </summary>
        private void button_sinus_Click(object sender, System.EventArgs e)
        {
            if (button_sinus.Text.Contains(StringTable.qb(-415006119)))
            {
                power_target_switch.Checked = false;
                return;
            }
            power_target_switch.Checked = true;
        }

        /// <summary>
        /// Stores the direct mode on the hub for AOM 1 or for the other AOM. With Q on, it sends
        /// one of two commands depending on direct mode; with Q off, it sends a third.
        /// </summary>
        private void checkBox_direct_mode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (numero_aom == 1)
            {
                parent_lncc.aom1_direct_mode = checkBox_direct_mode.Checked;
                if (radioButton_Q_swithced_on.Checked)
                {
                    if (checkBox_direct_mode.Checked)
                    {
                        parent_lncc.Send(StringTable.qb(-415006130));
                        return;
                    }
                    parent_lncc.Send(StringTable.qb(-415006082));
                    return;
                }
                parent_lncc.Send(StringTable.qb(-415006098));
                return;
            }
            parent_lncc.aom2_direct_mode = checkBox_direct_mode.Checked;
            if (radioButton_Q_swithced_on.Checked)
            {
                if (checkBox_direct_mode.Checked)
                {
                    parent_lncc.Send(StringTable.qb(-415006178));
                    return;
                }
                parent_lncc.Send(StringTable.qb(-415006194));
                return;
            }
            parent_lncc.Send(StringTable.qb(-415006146));
        }

        /// <summary>
        /// Applies the Q and "one" radios. AOM windows use the hub commands, and MPA windows build
        /// a command with the switch number. The Modulated variant reads the mode and then picks a
        /// command by output_mode and the two radios. The Standard variant sends its command
        /// between two framing commands 100 ms apart. It then waits 1 s and refreshes this window
        /// and the hub.
        /// </summary>
        private void Mise_a_jour_direct_mode(object sender, System.EventArgs e)
        {
            if ((interface_type & DisplayFlags.Aom) == DisplayFlags.Aom)
            {
                if (numero_aom == 1)
                {
                    if (radioButton_Q_swithced_on.Checked)
                    {
                        if (checkBox_direct_mode.Checked)
                        {
                            parent_lncc.Send(StringTable.qb(-415006130));
                        }
                        else
                        {
                            parent_lncc.Send(StringTable.qb(-415006082));
                        }
                    }
                    else
                    {
                        parent_lncc.Send(StringTable.qb(-415006098));
                    }
                }
                else if (radioButton_Q_swithced_on.Checked)
                {
                    if (checkBox_direct_mode.Checked)
                    {
                        parent_lncc.Send(StringTable.qb(-415006178));
                    }
                    else
                    {
                        parent_lncc.Send(StringTable.qb(-415006194));
                    }
                }
                else
                {
                    parent_lncc.Send(StringTable.qb(-415006146));
                }
            }
            else if ((interface_type & DisplayFlags.Mpa) == DisplayFlags.Mpa)
            {
                if (numero_switch == 1 || numero_switch == 2)
                {
                    if (radioButton_Q_swithced_on.Checked)
                    {
                        parent_lncc.Send(StringTable.qb(-415005992) + numero_switch.ToString() + StringTable.qb(-415006001));
                    }
                    else
                    {
                        parent_lncc.Send(StringTable.qb(-415005992) + numero_switch.ToString() + StringTable.qb(-415006013));
                    }
                }
            }
            else if (laser_variant == LaserVariant.Modulated)
            {
                string mode = envoyer(StringTable.qb(-414975845));
                if (mode == StringTable.qb(-414975869))
                {
                    output_mode = OutputMode.Extended;
                }
                else if (mode == StringTable.qb(-414975815))
                {
                    output_mode = OutputMode.Standard;
                }
                else if (mode == StringTable.qb(-414975825))
                {
                    output_mode = OutputMode.Standard;
                }
                else if (mode == StringTable.qb(-414975839))
                {
                    output_mode = OutputMode.Extended;
                }
                else if (mode == StringTable.qb(-414975660))
                {
                    output_mode = OutputMode.Standard;
                }
                else if (mode == StringTable.qb(-414975672))
                {
                    output_mode = OutputMode.Extended;
                }
                else if (mode == StringTable.qb(-414975620))
                {
                    output_mode = OutputMode.Extended;
                }
                // Standard mode with Q on and "one" off sends nothing and only refreshes the
                // display.
                if (output_mode == OutputMode.Standard)
                {
                    if (radioButton_Q_swithced_on.Checked)
                    {
                        if (radioButton_one_on.Checked)
                        {
                            envoyer(StringTable.qb(-414975507));
                        }
                        else
                        {
                            maj_interface();
                        }
                    }
                    else if (radioButton_one_on.Checked)
                    {
                        envoyer(StringTable.qb(-414975602));
                    }
                    else
                    {
                        envoyer(StringTable.qb(-414975571));
                    }
                }
                else if (output_mode == OutputMode.Extended)
                {
                    if (radioButton_Q_swithced_on.Checked)
                    {
                        if (radioButton_one_on.Checked)
                        {
                            envoyer(StringTable.qb(-414975408));
                        }
                        else
                        {
                            envoyer(StringTable.qb(-414975375));
                        }
                    }
                    else if (radioButton_one_on.Checked)
                    {
                        envoyer(StringTable.qb(-414975471));
                    }
                    else
                    {
                        envoyer(StringTable.qb(-414975438));
                    }
                }
            }
            else
            {
                // The Standard variant mixes the command strings of both Modulated tables: the
                // Standard-mode ones when "one" is on, and the Extended-mode ones when it is off.
                envoyer(StringTable.qb(-414975275));
                System.Threading.Thread.Sleep(100);
                if (radioButton_Q_swithced_on.Checked)
                {
                    if (radioButton_one_on.Checked)
                    {
                        envoyer(StringTable.qb(-414975507));
                    }
                    else
                    {
                        envoyer(StringTable.qb(-414975375));
                    }
                }
                else if (radioButton_one_on.Checked)
                {
                    envoyer(StringTable.qb(-414975602));
                }
                else
                {
                    envoyer(StringTable.qb(-414975438));
                }
                System.Threading.Thread.Sleep(100);
                envoyer(StringTable.qb(-414975237));
            }
            // This 1 s sleep blocks the UI thread, so the refresh reads the laser after it has had
            // time to change.
            System.Threading.Thread.Sleep(1000);
            maj_interface();
            if (entete_lncc != string.Empty)
            {
                parent_lncc.maj_interface();
            }
        }

        /// <summary>
        /// Same command choice as Mise_a_jour_direct_mode for AOM windows and both variants; it has
        /// no MPA branch and no final delay, and it refreshes only the hub window.
        /// </summary>
        private void Mise_a_jour_one(object sender, System.EventArgs e)
        {
            if ((interface_type & DisplayFlags.Aom) == DisplayFlags.Aom)
            {
                if (numero_aom == 1)
                {
                    if (radioButton_one_on.Checked)
                    {
                        parent_lncc.Send(StringTable.qb(-415005961));
                    }
                    else
                    {
                        parent_lncc.Send(StringTable.qb(-415005978));
                    }
                }
                else if (radioButton_one_on.Checked)
                {
                    parent_lncc.Send(StringTable.qb(-415006059));
                }
                else
                {
                    parent_lncc.Send(StringTable.qb(-415006076));
                }
            }
            else if (laser_variant == LaserVariant.Modulated)
            {
                string mode = envoyer(StringTable.qb(-414975845));
                if (mode == StringTable.qb(-414975869))
                {
                    output_mode = OutputMode.Extended;
                }
                else if (mode == StringTable.qb(-414975815))
                {
                    output_mode = OutputMode.Standard;
                }
                else if (mode == StringTable.qb(-414975825))
                {
                    output_mode = OutputMode.Standard;
                }
                else if (mode == StringTable.qb(-414975839))
                {
                    output_mode = OutputMode.Extended;
                }
                else if (mode == StringTable.qb(-414975660))
                {
                    output_mode = OutputMode.Standard;
                }
                else if (mode == StringTable.qb(-414975672))
                {
                    output_mode = OutputMode.Extended;
                }
                else if (mode == StringTable.qb(-414975620))
                {
                    output_mode = OutputMode.Extended;
                }
                if (output_mode == OutputMode.Standard)
                {
                    if (radioButton_Q_swithced_on.Checked)
                    {
                        if (radioButton_one_on.Checked)
                        {
                            envoyer(StringTable.qb(-414975507));
                        }
                        else
                        {
                            maj_interface();
                        }
                    }
                    else if (radioButton_one_on.Checked)
                    {
                        envoyer(StringTable.qb(-414975602));
                    }
                    else
                    {
                        envoyer(StringTable.qb(-414975571));
                    }
                }
                else if (output_mode == OutputMode.Extended)
                {
                    if (radioButton_Q_swithced_on.Checked)
                    {
                        if (radioButton_one_on.Checked)
                        {
                            envoyer(StringTable.qb(-414975408));
                        }
                        else
                        {
                            envoyer(StringTable.qb(-414975375));
                        }
                    }
                    else if (radioButton_one_on.Checked)
                    {
                        envoyer(StringTable.qb(-414975471));
                    }
                    else
                    {
                        envoyer(StringTable.qb(-414975438));
                    }
                }
            }
            else
            {
                envoyer(StringTable.qb(-414975275));
                System.Threading.Thread.Sleep(100);
                if (radioButton_Q_swithced_on.Checked)
                {
                    if (radioButton_one_on.Checked)
                    {
                        envoyer(StringTable.qb(-414975507));
                    }
                    else
                    {
                        envoyer(StringTable.qb(-414975375));
                    }
                }
                else if (radioButton_one_on.Checked)
                {
                    envoyer(StringTable.qb(-414975602));
                }
                else
                {
                    envoyer(StringTable.qb(-414975438));
                }
                System.Threading.Thread.Sleep(100);
                envoyer(StringTable.qb(-414975237));
            }
            if (entete_lncc != string.Empty)
            {
                parent_lncc.maj_interface();
            }
        }

        private void ObisInterface_Deactivate(object sender, System.EventArgs e)
        {
            textBox_commande.Focus();
        }

        /// <summary>
        /// On, it sends one command and shows the on text; off, it sends another and shows the off
        /// text. panel_mode is always Sequence, so both commands are sent.
        /// </summary>
        private void power_target_switch_CheckedChanged(object sender, System.EventArgs e)
        {
            if (power_target_switch.Checked)
            {
                if (panel_mode == PanelMode.Sequence)
                {
                    envoyer(StringTable.qb(-415005051));
                }
                button_sinus.Text = StringTable.qb(-414996225);
                button_sinus.BackColor = Color.LightGreen;
                return;
            }
            if (panel_mode == PanelMode.Sequence)
            {
                envoyer(StringTable.qb(-415004932));
            }
            button_sinus.Text = StringTable.qb(-414996268);
            button_sinus.BackColor = Color.Orange;
        }

        /// <summary>
        /// Sends the on or off command for the link and records it for the log. It writes the
        /// matching value into reply 2 and sets etat_force, so the next status cycle does not flip
        /// the display back before the laser reports the change.
        /// </summary>
        private void toggle_switch_ON_OFF_CheckedChanged(object sender, System.EventArgs e)
        {
            if (toggle_switch_ON_OFF.Checked)
            {
                if (entete_lncc != string.Empty)
                {
                    envoyer(StringTable.qb(-414996623));
                    ajouter_commande_log(StringTable.qb(-414996623));
                }
                else
                {
                    envoyer(StringTable.qb(-414975719));
                    ajouter_commande_log(StringTable.qb(-414975719));
                }
                table_reponses[2] = StringTable.qb(-414975646);
                etat_force = true;
                return;
            }
            if (entete_lncc != string.Empty)
            {
                envoyer(StringTable.qb(-414996634));
                ajouter_commande_log(StringTable.qb(-414996634));
            }
            else
            {
                envoyer(StringTable.qb(-414975744));
                ajouter_commande_log(StringTable.qb(-414975744));
            }
            table_reponses[2] = StringTable.qb(-414975262);
            etat_force = true;
        }

        /// <summary>
        /// Disposes the designer components, which include timer1 and test_timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the event handlers, including the command box's KeyUp to
        /// button1_KeyDown, and sets timer1 to 1000 ms, timer2 to 1000 ms until lecture_params
        /// changes it, and STOP_tiroir_timer to 10 ms, with both System.Timers timers synchronised
        /// to the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObisInterface));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_commande = new System.Windows.Forms.TextBox();
            this.textBox_reponse = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button_log = new System.Windows.Forms.Button();
            this.button_log_select = new System.Windows.Forms.Button();
            this.label_tension = new System.Windows.Forms.Label();
            this.progressBar_temperature = new System.Windows.Forms.ProgressBar();
            this.label_version = new System.Windows.Forms.Label();
            this.label_3 = new System.Windows.Forms.Label();
            this.label_LD_Ethermistor = new System.Windows.Forms.Label();
            this.label_TEC_Th = new System.Windows.Forms.Label();
            this.button_cosine = new System.Windows.Forms.Button();
            this.textBox_status = new System.Windows.Forms.TextBox();
            this.label_intensity = new System.Windows.Forms.Label();
            this.statusStrip_state = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_state = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_error_code = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_on_off = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_power_given = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_power = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_power_setting = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox_on_off = new System.Windows.Forms.GroupBox();
            this.panel_warning = new System.Windows.Forms.Panel();
            this.button_on_off = new System.Windows.Forms.Button();
            this.button_OFF = new System.Windows.Forms.Button();
            this.button_ON = new System.Windows.Forms.Button();
            this.verticalProgressBar_temp = new VerticalProgressBar.VerticalProgressBar();
            this.label_hmin = new System.Windows.Forms.Label();
            this.label_section = new System.Windows.Forms.Label();
            this.label_hmax = new System.Windows.Forms.Label();
            this.label_Mfh = new System.Windows.Forms.Label();
            this.groupBox_power = new System.Windows.Forms.GroupBox();
            this.textBox_power = new System.Windows.Forms.TextBox();
            this.verticalProgressBar_puissance = new VerticalProgressBar.VerticalProgressBar();
            this.label_puissance = new System.Windows.Forms.Label();
            this.trackBar_puissance = new System.Windows.Forms.TrackBar();
            this.textBox_consigne = new System.Windows.Forms.TextBox();
            this.textBox_puissance = new System.Windows.Forms.TextBox();
            this.timer2 = new System.Timers.Timer();
            this.timer3 = new System.Timers.Timer();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.progressBar_log = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.test_timer = new System.Windows.Forms.Timer(this.components);
            this.STOP_tiroir_timer = new System.Timers.Timer();
            this.label_couleur = new System.Windows.Forms.Label();
            this.button_laser = new System.Windows.Forms.Button();
            this.button_info = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.button_sinus = new System.Windows.Forms.Button();
            this.groupBox_Q_swithed = new System.Windows.Forms.GroupBox();
            this.checkBox_direct_mode = new System.Windows.Forms.CheckBox();
            this.radioButton_Q_swithced_off = new System.Windows.Forms.RadioButton();
            this.radioButton_Q_swithced_on = new System.Windows.Forms.RadioButton();
            this.groupBox_one_off = new System.Windows.Forms.GroupBox();
            this.radioButton_one_off = new System.Windows.Forms.RadioButton();
            this.radioButton_one_on = new System.Windows.Forms.RadioButton();
            this.label_consigne_3B = new System.Windows.Forms.Label();
            this.label_puissance_3B = new System.Windows.Forms.Label();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.toggle_switch_ON_OFF = new JCS.ToggleSwitch();
            this.power_target_switch = new JCS.ToggleSwitch();
            this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox4.SuspendLayout();
            this.statusStrip_state.SuspendLayout();
            this.groupBox_on_off.SuspendLayout();
            this.groupBox_power.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_puissance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.STOP_tiroir_timer)).BeginInit();
            this.groupBox_Q_swithed.SuspendLayout();
            this.groupBox_one_off.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.textBox_commande);
            this.groupBox4.Controls.Add(this.textBox_reponse);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(319, 32);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.groupBox4.Name = StringTable.qb(-415006029);
            this.groupBox4.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.groupBox4.Size = new System.Drawing.Size(147, 121);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = StringTable.qb(-415006045);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label4.Name = StringTable.qb(-415005875);
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = StringTable.qb(-415005888);
            // 
            // textBox_commande
            // 
            this.textBox_commande.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox_commande.Location = new System.Drawing.Point(9, 32);
            this.textBox_commande.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBox_commande.Name = StringTable.qb(-415005888);
            this.textBox_commande.Size = new System.Drawing.Size(126, 20);
            this.textBox_commande.TabIndex = 0;
            this.textBox_commande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_commande_KeyDown);
            this.textBox_commande.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button1_KeyDown);
            // 
            // textBox_reponse
            // 
            this.textBox_reponse.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_reponse.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox_reponse.Location = new System.Drawing.Point(9, 87);
            this.textBox_reponse.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBox_reponse.Name = StringTable.qb(-415005838);
            this.textBox_reponse.ReadOnly = true;
            this.textBox_reponse.Size = new System.Drawing.Size(126, 20);
            this.textBox_reponse.TabIndex = 2;
            this.textBox_reponse.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_reponse_KeyUp);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(9, 58);
            this.button1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.button1.Name = StringTable.qb(-415005851);
            this.button1.Size = new System.Drawing.Size(83, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = StringTable.qb(-415005933);
            this.button1.UseMnemonic = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_log
            // 
            this.button_log.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_log.Location = new System.Drawing.Point(181, 403);
            this.button_log.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.button_log.Name = StringTable.qb(-415005944);
            this.button_log.Size = new System.Drawing.Size(198, 46);
            this.button_log.TabIndex = 13;
            this.button_log.Text = StringTable.qb(-415005900);
            this.button_log.UseVisualStyleBackColor = true;
            this.button_log.Click += new System.EventHandler(this.button_log_Click);
            // 
            // button_log_select
            // 
            this.button_log_select.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_log_select.Location = new System.Drawing.Point(470, 378);
            this.button_log_select.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.button_log_select.Name = StringTable.qb(-415005908);
            this.button_log_select.Size = new System.Drawing.Size(73, 23);
            this.button_log_select.TabIndex = 15;
            this.button_log_select.Text = StringTable.qb(-415004716);
            this.button_log_select.UseVisualStyleBackColor = true;
            this.button_log_select.Click += new System.EventHandler(this.button_log_select_Click);
            // 
            // label_tension
            // 
            this.label_tension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_tension.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_tension.Location = new System.Drawing.Point(29, 15);
            this.label_tension.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_tension.Name = StringTable.qb(-415005803);
            this.label_tension.Size = new System.Drawing.Size(72, 13);
            this.label_tension.TabIndex = 21;
            this.label_tension.Text = StringTable.qb(-415005765);
            this.label_tension.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label_tension.Visible = false;
            // 
            // progressBar_temperature
            // 
            this.progressBar_temperature.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.progressBar_temperature.Location = new System.Drawing.Point(107, 516);
            this.progressBar_temperature.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.progressBar_temperature.MarqueeAnimationSpeed = 0;
            this.progressBar_temperature.Maximum = 60;
            this.progressBar_temperature.Name = StringTable.qb(-415005776);
            this.progressBar_temperature.Size = new System.Drawing.Size(349, 13);
            this.progressBar_temperature.Step = 1;
            this.progressBar_temperature.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_temperature.TabIndex = 16;
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_version.Location = new System.Drawing.Point(23, 516);
            this.label_version.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_version.Name = StringTable.qb(-415003566);
            this.label_version.Size = new System.Drawing.Size(64, 13);
            this.label_version.TabIndex = 17;
            this.label_version.Text = StringTable.qb(-415003526);
            this.label_version.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_3
            // 
            this.label_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_3.Location = new System.Drawing.Point(423, 471);
            this.label_3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_3.Name = StringTable.qb(-415003545);
            this.label_3.Size = new System.Drawing.Size(54, 13);
            this.label_3.TabIndex = 18;
            this.label_3.Text = StringTable.qb(-415003641);
            this.label_3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_LD_Ethermistor
            // 
            this.label_LD_Ethermistor.AutoSize = true;
            this.label_LD_Ethermistor.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_LD_Ethermistor.Location = new System.Drawing.Point(23, 558);
            this.label_LD_Ethermistor.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_LD_Ethermistor.Name = StringTable.qb(-415003612);
            this.label_LD_Ethermistor.Size = new System.Drawing.Size(80, 13);
            this.label_LD_Ethermistor.TabIndex = 23;
            this.label_LD_Ethermistor.Text = StringTable.qb(-415003452);
            // 
            // label_TEC_Th
            // 
            this.label_TEC_Th.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_TEC_Th.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_TEC_Th.Location = new System.Drawing.Point(418, 494);
            this.label_TEC_Th.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_TEC_Th.Name = StringTable.qb(-415003410);
            this.label_TEC_Th.Size = new System.Drawing.Size(59, 13);
            this.label_TEC_Th.TabIndex = 24;
            this.label_TEC_Th.Text = StringTable.qb(-415005765);
            this.label_TEC_Th.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button_cosine
            // 
            this.button_cosine.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_cosine.Location = new System.Drawing.Point(527, 122);
            this.button_cosine.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.button_cosine.Name = StringTable.qb(-415003500);
            this.button_cosine.Size = new System.Drawing.Size(95, 23);
            this.button_cosine.TabIndex = 25;
            this.button_cosine.Text = StringTable.qb(-415006632);
            this.button_cosine.UseVisualStyleBackColor = true;
            this.button_cosine.Click += new System.EventHandler(this.button_cosine_Click);
            // 
            // textBox_status
            // 
            this.textBox_status.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox_status.Location = new System.Drawing.Point(537, 464);
            this.textBox_status.Name = StringTable.qb(-415003519);
            this.textBox_status.Size = new System.Drawing.Size(44, 20);
            this.textBox_status.TabIndex = 27;
            this.textBox_status.Text = @"";
            this.textBox_status.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_intensity
            // 
            this.label_intensity.AutoSize = true;
            this.label_intensity.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_intensity.Location = new System.Drawing.Point(524, 445);
            this.label_intensity.Name = StringTable.qb(-415003470);
            this.label_intensity.Size = new System.Drawing.Size(57, 13);
            this.label_intensity.TabIndex = 28;
            this.label_intensity.Text = StringTable.qb(-415003486);
            // 
            // statusStrip_state
            // 
            this.statusStrip_state.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusStrip_state.AutoSize = false;
            this.statusStrip_state.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip_state.Font = new System.Drawing.Font(StringTable.qb(-414996483), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.statusStrip_state.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_state,
            this.toolStripStatusLabel_error_code,
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel_on_off,
            this.toolStripStatusLabel_power_given,
            this.toolStripStatusLabel_power,
            this.toolStripStatusLabel_power_setting});
            this.statusStrip_state.Location = new System.Drawing.Point(2, 234);
            this.statusStrip_state.Name = StringTable.qb(-414996498);
            this.statusStrip_state.Size = new System.Drawing.Size(476, 22);
            this.statusStrip_state.TabIndex = 29;
            this.statusStrip_state.Text = StringTable.qb(-414996498);
            // 
            // toolStripStatusLabel_state
            // 
            this.toolStripStatusLabel_state.Name = StringTable.qb(-415003310);
            this.toolStripStatusLabel_state.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel_state.Text = StringTable.qb(-415003269);
            // 
            // toolStripStatusLabel_error_code
            // 
            this.toolStripStatusLabel_error_code.Name = StringTable.qb(-415003282);
            this.toolStripStatusLabel_error_code.Size = new System.Drawing.Size(53, 17);
            this.toolStripStatusLabel_error_code.Text = StringTable.qb(-415003373);
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = StringTable.qb(-415003389);
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel7.Text = StringTable.qb(-415003347);
            this.toolStripStatusLabel7.Visible = false;
            // 
            // toolStripStatusLabel_on_off
            // 
            this.toolStripStatusLabel_on_off.Name = StringTable.qb(-415003358);
            this.toolStripStatusLabel_on_off.Size = new System.Drawing.Size(43, 17);
            this.toolStripStatusLabel_on_off.Text = StringTable.qb(-415003188);
            // 
            // toolStripStatusLabel_power_given
            // 
            this.toolStripStatusLabel_power_given.Name = StringTable.qb(-415003137);
            this.toolStripStatusLabel_power_given.Size = new System.Drawing.Size(35, 17);
            this.toolStripStatusLabel_power_given.Text = StringTable.qb(-415003154);
            // 
            // toolStripStatusLabel_power
            // 
            this.toolStripStatusLabel_power.Name = StringTable.qb(-415003164);
            this.toolStripStatusLabel_power.Size = new System.Drawing.Size(42, 17);
            this.toolStripStatusLabel_power.Text = StringTable.qb(-415003250);
            this.toolStripStatusLabel_power.Visible = false;
            // 
            // toolStripStatusLabel_power_setting
            // 
            this.toolStripStatusLabel_power_setting.Name = StringTable.qb(-415003263);
            this.toolStripStatusLabel_power_setting.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabel_power_setting.Text = @"";
            this.toolStripStatusLabel_power_setting.Visible = false;
            // 
            // groupBox_on_off
            // 
            this.groupBox_on_off.Controls.Add(this.panel_warning);
            this.groupBox_on_off.Controls.Add(this.button_on_off);
            this.groupBox_on_off.Controls.Add(this.button_OFF);
            this.groupBox_on_off.Controls.Add(this.button_ON);
            this.groupBox_on_off.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBox_on_off.Location = new System.Drawing.Point(15, 32);
            this.groupBox_on_off.Name = StringTable.qb(-414996581);
            this.groupBox_on_off.Size = new System.Drawing.Size(147, 52);
            this.groupBox_on_off.TabIndex = 30;
            this.groupBox_on_off.TabStop = false;
            this.groupBox_on_off.Text = StringTable.qb(-414996545);
            // 
            // panel_warning
            // 
            this.panel_warning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.qb(-414996566))));
            this.panel_warning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_warning.Location = new System.Drawing.Point(104, 15);
            this.panel_warning.Name = StringTable.qb(-414998456);
            this.panel_warning.Size = new System.Drawing.Size(37, 35);
            this.panel_warning.TabIndex = 1;
            this.panel_warning.Visible = false;
            // 
            // button_on_off
            // 
            this.button_on_off.BackColor = System.Drawing.SystemColors.Control;
            this.button_on_off.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_on_off.Location = new System.Drawing.Point(21, 19);
            this.button_on_off.Name = StringTable.qb(-415003216);
            this.button_on_off.Size = new System.Drawing.Size(92, 22);
            this.button_on_off.TabIndex = 0;
            this.button_on_off.Tag = StringTable.qb(-415003043);
            this.button_on_off.Text = StringTable.qb(-415004771);
            this.button_on_off.UseVisualStyleBackColor = false;
            this.button_on_off.Visible = false;
            this.button_on_off.Click += new System.EventHandler(this.button_on_off_Click);
            // 
            // button_OFF
            // 
            this.button_OFF.BackColor = System.Drawing.SystemColors.Control;
            this.button_OFF.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_OFF.Location = new System.Drawing.Point(55, 19);
            this.button_OFF.Name = StringTable.qb(-414998410);
            this.button_OFF.Size = new System.Drawing.Size(43, 22);
            this.button_OFF.TabIndex = 0;
            this.button_OFF.Text = StringTable.qb(-414998427);
            this.button_OFF.UseVisualStyleBackColor = false;
            this.button_OFF.Click += new System.EventHandler(this.button_OFF_Click);
            // 
            // button_ON
            // 
            this.button_ON.BackColor = System.Drawing.SystemColors.Control;
            this.button_ON.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_ON.Location = new System.Drawing.Point(6, 19);
            this.button_ON.Name = StringTable.qb(-414998501);
            this.button_ON.Size = new System.Drawing.Size(43, 22);
            this.button_ON.TabIndex = 0;
            this.button_ON.Text = StringTable.qb(-414998517);
            this.button_ON.UseVisualStyleBackColor = false;
            this.button_ON.Click += new System.EventHandler(this.button_ON_Click);
            // 
            // verticalProgressBar_temp
            // 
            this.verticalProgressBar_temp.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
            this.verticalProgressBar_temp.Color = System.Drawing.Color.RoyalBlue;
            this.verticalProgressBar_temp.Location = new System.Drawing.Point(78, 31);
            this.verticalProgressBar_temp.Maximum = 60;
            this.verticalProgressBar_temp.Minimum = 0;
            this.verticalProgressBar_temp.Name = StringTable.qb(-414998526);
            this.verticalProgressBar_temp.Size = new System.Drawing.Size(10, 110);
            this.verticalProgressBar_temp.Step = 1;
            this.verticalProgressBar_temp.Style = VerticalProgressBar.Styles.Solid;
            this.verticalProgressBar_temp.TabIndex = 21;
            this.verticalProgressBar_temp.Value = 0;
            // 
            // label_hmin
            // 
            this.label_hmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_hmin.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_hmin.Location = new System.Drawing.Point(28, 137);
            this.label_hmin.Name = StringTable.qb(-414998488);
            this.label_hmin.Size = new System.Drawing.Size(35, 18);
            this.label_hmin.TabIndex = 8;
            this.label_hmin.Text = StringTable.qb(-414998309);
            this.label_hmin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_section
            // 
            this.label_section.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_section.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_section.Location = new System.Drawing.Point(37, 28);
            this.label_section.Name = StringTable.qb(-414998319);
            this.label_section.Size = new System.Drawing.Size(35, 18);
            this.label_section.TabIndex = 8;
            this.label_section.Text = StringTable.qb(-414998332);
            this.label_section.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_hmax
            // 
            this.label_hmax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_hmax.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_hmax.Location = new System.Drawing.Point(50, 163);
            this.label_hmax.Name = StringTable.qb(-414998279);
            this.label_hmax.Size = new System.Drawing.Size(53, 18);
            this.label_hmax.TabIndex = 8;
            this.label_hmax.Text = StringTable.qb(-414998292);
            this.label_hmax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_Mfh
            // 
            this.label_Mfh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Mfh.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_Mfh.Location = new System.Drawing.Point(37, 149);
            this.label_Mfh.Name = StringTable.qb(-414998373);
            this.label_Mfh.Size = new System.Drawing.Size(63, 15);
            this.label_Mfh.TabIndex = 5;
            this.label_Mfh.Text = StringTable.qb(-415003641);
            this.label_Mfh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox_power
            // 
            this.groupBox_power.Controls.Add(this.textBox_power);
            this.groupBox_power.Controls.Add(this.verticalProgressBar_puissance);
            this.groupBox_power.Controls.Add(this.label_puissance);
            this.groupBox_power.Controls.Add(this.trackBar_puissance);
            this.groupBox_power.Controls.Add(this.label_tension);
            this.groupBox_power.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBox_power.Location = new System.Drawing.Point(172, 32);
            this.groupBox_power.Name = StringTable.qb(-414997765);
            this.groupBox_power.Size = new System.Drawing.Size(137, 190);
            this.groupBox_power.TabIndex = 32;
            this.groupBox_power.TabStop = false;
            this.groupBox_power.Text = StringTable.qb(-414997787);
            // 
            // textBox_power
            // 
            this.textBox_power.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox_power.Location = new System.Drawing.Point(57, 164);
            this.textBox_power.Name = StringTable.qb(-414997863);
            this.textBox_power.Size = new System.Drawing.Size(45, 20);
            this.textBox_power.TabIndex = 9;
            this.textBox_power.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_power_KeyUp);
            // 
            // verticalProgressBar_puissance
            // 
            this.verticalProgressBar_puissance.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
            this.verticalProgressBar_puissance.Color = System.Drawing.Color.RoyalBlue;
            this.verticalProgressBar_puissance.Location = new System.Drawing.Point(41, 32);
            this.verticalProgressBar_puissance.Maximum = 100;
            this.verticalProgressBar_puissance.Minimum = 0;
            this.verticalProgressBar_puissance.Name = StringTable.qb(-415003060);
            this.verticalProgressBar_puissance.Size = new System.Drawing.Size(10, 145);
            this.verticalProgressBar_puissance.Step = 1;
            this.verticalProgressBar_puissance.Style = VerticalProgressBar.Styles.Solid;
            this.verticalProgressBar_puissance.TabIndex = 20;
            this.verticalProgressBar_puissance.Value = 0;
            // 
            // label_puissance
            // 
            this.label_puissance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_puissance.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_puissance.Location = new System.Drawing.Point(102, 167);
            this.label_puissance.Name = StringTable.qb(-414997826);
            this.label_puissance.Size = new System.Drawing.Size(29, 17);
            this.label_puissance.TabIndex = 8;
            this.label_puissance.Text = StringTable.qb(-414997854);
            this.label_puissance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar_puissance
            // 
            this.trackBar_puissance.Location = new System.Drawing.Point(6, 19);
            this.trackBar_puissance.Maximum = 100;
            this.trackBar_puissance.Name = StringTable.qb(-414997671);
            this.trackBar_puissance.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_puissance.Size = new System.Drawing.Size(45, 168);
            this.trackBar_puissance.TabIndex = 6;
            this.trackBar_puissance.TickFrequency = 25;
            this.trackBar_puissance.ValueChanged += new System.EventHandler(this.trackBar_puissance_ValueChanged);
            this.trackBar_puissance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_puissance_MouseUp);
            // 
            // textBox_consigne
            // 
            this.textBox_consigne.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox_consigne.Location = new System.Drawing.Point(496, 187);
            this.textBox_consigne.Name = StringTable.qb(-415003023);
            this.textBox_consigne.Size = new System.Drawing.Size(71, 20);
            this.textBox_consigne.TabIndex = 27;
            this.textBox_consigne.Text = @"";
            this.textBox_consigne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_puissance
            // 
            this.textBox_puissance.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox_puissance.Location = new System.Drawing.Point(573, 187);
            this.textBox_puissance.Name = StringTable.qb(-415003110);
            this.textBox_puissance.Size = new System.Drawing.Size(103, 20);
            this.textBox_puissance.TabIndex = 27;
            this.textBox_puissance.Text = @"";
            this.textBox_puissance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // timer2
            // 
            this.timer2.Interval = 1000D;
            this.timer2.SynchronizingObject = this;
            this.timer2.Elapsed += new System.Timers.ElapsedEventHandler(this.timer2_Elapsed);
            // 
            // timer3
            // 
            this.timer3.SynchronizingObject = this;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = StringTable.qb(-414998337);
            this.saveFileDialog1.Filter = StringTable.qb(-414998347);
            // 
            // progressBar_log
            // 
            this.progressBar_log.Location = new System.Drawing.Point(322, 162);
            this.progressBar_log.Name = StringTable.qb(-415003124);
            this.progressBar_log.Size = new System.Drawing.Size(141, 10);
            this.progressBar_log.TabIndex = 38;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringTable.qb(-414998194);
            // 
            // test_timer
            // 
            this.test_timer.Interval = 5;
            this.test_timer.Tick += new System.EventHandler(this.test_timer_Tick);
            // 
            // STOP_tiroir_timer
            // 
            this.STOP_tiroir_timer.Interval = 10D;
            this.STOP_tiroir_timer.SynchronizingObject = this;
            this.STOP_tiroir_timer.Elapsed += new System.Timers.ElapsedEventHandler(this.STOP_tiroir_timer_Elapsed);
            // 
            // label_couleur
            // 
            this.label_couleur.Font = new System.Drawing.Font(StringTable.qb(-414997499), 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_couleur.Location = new System.Drawing.Point(2, 2);
            this.label_couleur.Name = StringTable.qb(-414998156);
            this.label_couleur.Size = new System.Drawing.Size(28, 13);
            this.label_couleur.TabIndex = 39;
            this.label_couleur.Text = StringTable.qb(-414998168);
            this.label_couleur.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_couleur_MouseDown);
            this.label_couleur.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_couleur_MouseMove);
            this.label_couleur.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_couleur_MouseUp);
            // 
            // button_laser
            // 
            this.button_laser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_laser.Font = new System.Drawing.Font(StringTable.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_laser.Location = new System.Drawing.Point(383, 1);
            this.button_laser.Name = StringTable.qb(-414998244);
            this.button_laser.Size = new System.Drawing.Size(31, 21);
            this.button_laser.TabIndex = 40;
            this.button_laser.Text = StringTable.qb(-414998267);
            this.button_laser.UseVisualStyleBackColor = true;
            this.button_laser.Click += new System.EventHandler(this.button_laser_Click);
            // 
            // button_info
            // 
            this.button_info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_info.Font = new System.Drawing.Font(StringTable.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_info.Location = new System.Drawing.Point(415, 1);
            this.button_info.Name = StringTable.qb(-414998212);
            this.button_info.Size = new System.Drawing.Size(31, 21);
            this.button_info.TabIndex = 40;
            this.button_info.Text = StringTable.qb(-414998233);
            this.button_info.UseVisualStyleBackColor = true;
            this.button_info.Click += new System.EventHandler(this.button_info_Click);
            // 
            // button_close
            // 
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_close.Font = new System.Drawing.Font(StringTable.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_close.Location = new System.Drawing.Point(447, 1);
            this.button_close.Name = StringTable.qb(-414998050);
            this.button_close.Size = new System.Drawing.Size(31, 21);
            this.button_close.TabIndex = 40;
            this.button_close.Text = StringTable.qb(-414998069);
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_sinus
            // 
            this.button_sinus.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_sinus.Location = new System.Drawing.Point(527, 151);
            this.button_sinus.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.button_sinus.Name = StringTable.qb(-415003083);
            this.button_sinus.Size = new System.Drawing.Size(95, 23);
            this.button_sinus.TabIndex = 25;
            this.button_sinus.Text = StringTable.qb(-415003104);
            this.button_sinus.UseVisualStyleBackColor = true;
            this.button_sinus.Click += new System.EventHandler(this.button_sinus_Click);
            // 
            // groupBox_Q_swithed
            // 
            this.groupBox_Q_swithed.Controls.Add(this.checkBox_direct_mode);
            this.groupBox_Q_swithed.Controls.Add(this.radioButton_Q_swithced_off);
            this.groupBox_Q_swithed.Controls.Add(this.radioButton_Q_swithced_on);
            this.groupBox_Q_swithed.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBox_Q_swithed.Location = new System.Drawing.Point(15, 90);
            this.groupBox_Q_swithed.Name = StringTable.qb(-414997929);
            this.groupBox_Q_swithed.Size = new System.Drawing.Size(147, 63);
            this.groupBox_Q_swithed.TabIndex = 41;
            this.groupBox_Q_swithed.TabStop = false;
            this.groupBox_Q_swithed.Text = StringTable.qb(-414997948);
            // 
            // checkBox_direct_mode
            // 
            this.checkBox_direct_mode.AutoSize = true;
            this.checkBox_direct_mode.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkBox_direct_mode.Location = new System.Drawing.Point(63, 20);
            this.checkBox_direct_mode.Name = StringTable.qb(-414997908);
            this.checkBox_direct_mode.Size = new System.Drawing.Size(83, 17);
            this.checkBox_direct_mode.TabIndex = 1;
            this.checkBox_direct_mode.Text = StringTable.qb(-414997999);
            this.checkBox_direct_mode.UseVisualStyleBackColor = true;
            this.checkBox_direct_mode.CheckedChanged += new System.EventHandler(this.checkBox_direct_mode_CheckedChanged);
            // 
            // radioButton_Q_swithced_off
            // 
            this.radioButton_Q_swithced_off.AutoSize = true;
            this.radioButton_Q_swithced_off.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton_Q_swithced_off.Location = new System.Drawing.Point(6, 40);
            this.radioButton_Q_swithced_off.Name = StringTable.qb(-414997953);
            this.radioButton_Q_swithced_off.Size = new System.Drawing.Size(60, 17);
            this.radioButton_Q_swithced_off.TabIndex = 0;
            this.radioButton_Q_swithced_off.TabStop = true;
            this.radioButton_Q_swithced_off.Text = StringTable.qb(-414997974);
            this.radioButton_Q_swithced_off.UseVisualStyleBackColor = true;
            // 
            // radioButton_Q_swithced_on
            // 
            this.radioButton_Q_swithced_on.AutoSize = true;
            this.radioButton_Q_swithced_on.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton_Q_swithced_on.Location = new System.Drawing.Point(6, 19);
            this.radioButton_Q_swithced_on.Name = StringTable.qb(-414997796);
            this.radioButton_Q_swithced_on.Size = new System.Drawing.Size(58, 17);
            this.radioButton_Q_swithced_on.TabIndex = 0;
            this.radioButton_Q_swithced_on.TabStop = true;
            this.radioButton_Q_swithced_on.Text = StringTable.qb(-414997816);
            this.radioButton_Q_swithced_on.UseVisualStyleBackColor = true;
            this.radioButton_Q_swithced_on.CheckedChanged += new System.EventHandler(this.Mise_a_jour_direct_mode);
            // 
            // groupBox_one_off
            // 
            this.groupBox_one_off.Controls.Add(this.radioButton_one_off);
            this.groupBox_one_off.Controls.Add(this.radioButton_one_on);
            this.groupBox_one_off.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBox_one_off.Location = new System.Drawing.Point(15, 159);
            this.groupBox_one_off.Name = StringTable.qb(-414997633);
            this.groupBox_one_off.Size = new System.Drawing.Size(147, 63);
            this.groupBox_one_off.TabIndex = 42;
            this.groupBox_one_off.TabStop = false;
            this.groupBox_one_off.Text = StringTable.qb(-414997649);
            // 
            // radioButton_one_off
            // 
            this.radioButton_one_off.AutoSize = true;
            this.radioButton_one_off.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton_one_off.Location = new System.Drawing.Point(6, 40);
            this.radioButton_one_off.Name = StringTable.qb(-414997738);
            this.radioButton_one_off.Size = new System.Drawing.Size(60, 17);
            this.radioButton_one_off.TabIndex = 0;
            this.radioButton_one_off.TabStop = true;
            this.radioButton_one_off.Text = StringTable.qb(-414997974);
            this.radioButton_one_off.UseVisualStyleBackColor = true;
            // 
            // radioButton_one_on
            // 
            this.radioButton_one_on.AutoSize = true;
            this.radioButton_one_on.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButton_one_on.Location = new System.Drawing.Point(6, 19);
            this.radioButton_one_on.Name = StringTable.qb(-414997756);
            this.radioButton_one_on.Size = new System.Drawing.Size(58, 17);
            this.radioButton_one_on.TabIndex = 0;
            this.radioButton_one_on.TabStop = true;
            this.radioButton_one_on.Text = StringTable.qb(-414997816);
            this.radioButton_one_on.UseVisualStyleBackColor = true;
            this.radioButton_one_on.CheckedChanged += new System.EventHandler(this.Mise_a_jour_one);
            // 
            // label_consigne_3B
            // 
            this.label_consigne_3B.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_consigne_3B.Location = new System.Drawing.Point(380, 196);
            this.label_consigne_3B.Name = StringTable.qb(-415002926);
            this.label_consigne_3B.Size = new System.Drawing.Size(46, 15);
            this.label_consigne_3B.TabIndex = 5;
            this.label_consigne_3B.Text = StringTable.qb(-415003641);
            // 
            // label_puissance_3B
            // 
            this.label_puissance_3B.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label_puissance_3B.Location = new System.Drawing.Point(325, 196);
            this.label_puissance_3B.Name = StringTable.qb(-415002944);
            this.label_puissance_3B.Size = new System.Drawing.Size(113, 18);
            this.label_puissance_3B.TabIndex = 8;
            this.label_puissance_3B.Text = StringTable.qb(-415002903);
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = StringTable.qb(-414998077);
            // 
            // toggle_switch_ON_OFF
            // 
            this.toggle_switch_ON_OFF.BackColor = System.Drawing.SystemColors.Control;
            this.toggle_switch_ON_OFF.Location = new System.Drawing.Point(314, 2);
            this.toggle_switch_ON_OFF.Name = StringTable.qb(-414998023);
            this.toggle_switch_ON_OFF.OffFont = new System.Drawing.Font(StringTable.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toggle_switch_ON_OFF.OffForeColor = System.Drawing.Color.White;
            this.toggle_switch_ON_OFF.OffText = StringTable.qb(-414998427);
            this.toggle_switch_ON_OFF.OnFont = new System.Drawing.Font(StringTable.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toggle_switch_ON_OFF.OnForeColor = System.Drawing.Color.White;
            this.toggle_switch_ON_OFF.OnText = StringTable.qb(-414998517);
            this.toggle_switch_ON_OFF.Size = new System.Drawing.Size(63, 19);
            this.toggle_switch_ON_OFF.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.toggle_switch_ON_OFF.TabIndex = 49;
            this.toggle_switch_ON_OFF.UseAnimation = false;
            this.toggle_switch_ON_OFF.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.toggle_switch_ON_OFF_CheckedChanged);
            // 
            // power_target_switch
            // 
            this.power_target_switch.Location = new System.Drawing.Point(294, 2);
            this.power_target_switch.Name = StringTable.qb(-415002982);
            this.power_target_switch.OffFont = new System.Drawing.Font(StringTable.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.power_target_switch.OffForeColor = System.Drawing.Color.White;
            this.power_target_switch.OffText = StringTable.qb(-415002945);
            this.power_target_switch.OnFont = new System.Drawing.Font(StringTable.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.power_target_switch.OnForeColor = System.Drawing.Color.White;
            this.power_target_switch.OnText = StringTable.qb(-415002958);
            this.power_target_switch.Size = new System.Drawing.Size(82, 18);
            this.power_target_switch.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.power_target_switch.TabIndex = 50;
            this.power_target_switch.UseAnimation = false;
            this.power_target_switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.power_target_switch_CheckedChanged);
            // 
            // saveFileDialog3
            // 
            this.saveFileDialog3.DefaultExt = StringTable.qb(-414998337);
            this.saveFileDialog3.Filter = StringTable.qb(-414998048);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = StringTable.qb(-414998088);
            this.openFileDialog2.Filter = StringTable.qb(-414998048);
            // 
            // ObisInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(490, 259);
            this.Controls.Add(this.power_target_switch);
            this.Controls.Add(this.toggle_switch_ON_OFF);
            this.Controls.Add(this.groupBox_one_off);
            this.Controls.Add(this.label_consigne_3B);
            this.Controls.Add(this.label_puissance_3B);
            this.Controls.Add(this.button_sinus);
            this.Controls.Add(this.groupBox_Q_swithed);
            this.Controls.Add(this.statusStrip_state);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_info);
            this.Controls.Add(this.button_laser);
            this.Controls.Add(this.progressBar_log);
            this.Controls.Add(this.groupBox_power);
            this.Controls.Add(this.groupBox_on_off);
            this.Controls.Add(this.label_intensity);
            this.Controls.Add(this.textBox_puissance);
            this.Controls.Add(this.textBox_consigne);
            this.Controls.Add(this.textBox_status);
            this.Controls.Add(this.button_cosine);
            this.Controls.Add(this.label_LD_Ethermistor);
            this.Controls.Add(this.label_TEC_Th);
            this.Controls.Add(this.label_3);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.progressBar_temperature);
            this.Controls.Add(this.button_log_select);
            this.Controls.Add(this.button_log);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label_couleur);
            this.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.qb(-414997599))));
            this.Location = new System.Drawing.Point(200, 0);
            this.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 700);
            this.Name = StringTable.qb(-414981978);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = StringTable.qb(-414995334);
            this.Deactivate += new System.EventHandler(this.ObisInterface_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObisInterface_FormClosing);
            this.Shown += new System.EventHandler(this.ObisInterface_Shown);
            this.ResizeEnd += new System.EventHandler(this.ObisInterface_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ObisInterface_Paint);
            this.Resize += new System.EventHandler(this.ObisInterface_Resize);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.statusStrip_state.ResumeLayout(false);
            this.statusStrip_state.PerformLayout();
            this.groupBox_on_off.ResumeLayout(false);
            this.groupBox_power.ResumeLayout(false);
            this.groupBox_power.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_puissance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.STOP_tiroir_timer)).EndInit();
            this.groupBox_Q_swithed.ResumeLayout(false);
            this.groupBox_Q_swithed.PerformLayout();
            this.groupBox_one_off.ResumeLayout(false);
            this.groupBox_one_off.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
