/*
 * Runs one laser head in a borderless child window and talks to it over one of three routes: its
 * own serial port (second constructor), parent_lncc.Send with the entete_lncc prefix (first
 * constructor), or Boxx.Send. The constructors identify the head and call interface_init. On
 * Shown, the timers start, interface_config picks a PanelFlags layout, and maj_interface reads the
 * setpoint and mode. The 15 ms maj_read_pool timer steps a QueryPhase state machine one command
 * per tick, filling tab_reponses for maj_affichage and tab_reponses_extra for the CSV rows of
 * sequence_log_timer; Serial_Communication shares the serial line with that cycle by draining it
 * first and resuming it afterwards. The 1 s controle_pool timer advances either the memorization
 * (sequence_slim) or the command list (sequence_loglist), and both write through the single
 * fichierMemo writer. nb_err_port counts failed exchanges; once it passes 2, the recorders stop
 * and the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MelvoRia;

namespace BelsaTia
{
    /// <summary>
    /// One window per head; all polling, recording and display state lives in the instance fields
    /// below, and the timer handlers read and write those fields on the UI thread.
    /// </summary>
    public class CoboltInterface : Form
    {
        /// <summary>
        /// States of sequence_slim, one state handled per controle_pool tick. The normal path is
        /// Sauvegarde, Debut, Verrouillage, Balayage1 to Balayage3, Restitution, Surveillance.
        /// Debut can branch to AttenteAlarme, or go straight to Surveillance for programme_eeprom 1
        /// and 3. Defaut, ErreurLecture and Echec each stop the run on the tick they are reached.
        /// </summary>
        private enum LaserParams { Sauvegarde, Debut, AttenteAlarme, Verrouillage, Balayage1, Balayage2, Balayage3, Restitution, Surveillance, Defaut, ErreurLecture, Echec }

        /// <summary>
        /// Attente means no cycle is open, so the next tick may start one. The Spi phases send and
        /// read a command within one tick. The Serie phases write on one tick and read the reply on
        /// the next. Rapide phases walk tab_commandes and Extra phases walk tab_commandes_extra.
        /// </summary>
        private enum QueryPhase { Attente = 0, LectureRapideSpi = 1, LectureRapideSerie = 2, LectureExtraSpi = 3, LectureExtraSerie = 4 }

        /// <summary>
        /// Chosen once per constructor: the first sets LNCC_CBI_8Bits_SPI and the second sets
        /// SERIAL_RS232. Serial_Communication, port_ouvert, maj_read_pool_Elapsed and fermeture_log
        /// all branch on it.
        /// </summary>
        private enum ConnectionKind { SERIAL_RS232 = 0, ORPHEUS_SPI = 1, LNCC_CBI_8Bits_SPI = 2 }

        /// <summary>
        /// interface_config sets Modulaser when entete_lncc is not empty and Seule otherwise.
        /// Modulaser makes maj_affichage query ?LS and makes the run toggle send slm:set and
        /// slm:reset.
        /// </summary>
        private enum LinkKind { Seule = 0, Boxx = 1, Modulaser = 2 }

        /// <summary>
        /// Bits are OR-ed into PreInitType, and Aspect_fenetre switches on the exact combination,
        /// so any combination it does not list gets the default layout. For example, ModulaserType
        /// | ReglageOrderMafac is 4 | 8 = 12.
        /// </summary>
        [Flags]
        private enum PanelFlags
        {
            aucune = 0,
            ReglagePower = 1,
            ReglageM = 2,
            ModulaserType = 4,
            ReglageOrderMafac = 8,
            ReglageOrderMpa = 16,
            ReglageMAM = 32,
            ReglageMPA = 64
        }

        /// <summary>
        /// The Sauvegarde step walks every entry, sends it as a command, and writes one scrambled
        /// "entry,reply" row per entry. The array length therefore sets how many rows come before
        /// the memorization header.
        /// </summary>
        private static readonly string[] liste_parametres_memo = Enumerable.Repeat(string.Empty, 456).ToArray();

        /// <summary>
        /// Used only when type_interface_actuelle is ORPHEUS_SPI, and must be assigned before any
        /// exchange on that route; fermeture_log closes it.
        /// </summary>
        public LaserBoxx Boxx;

        /// <summary>
        /// Set by the first constructor only. Every LNCC-route command, and every aom and CBH
        /// query, goes through its Send, so code on those routes expects it to be non-null.
        /// </summary>
        public LNCCInterface parent_lncc;

        public bool IsUSB;

        private ConnectionKind type_interface_actuelle;

        /// <summary>
        /// Position passed as the CBH:order?, CBH:power? and CBH:power arguments.
        /// </summary>
        public int position_lncc;

        /// <summary>
        /// True while lance_log's plain CSV is open. fichierMemo is shared by the plain log, the
        /// memorization and the log list, so debut_slim and debut_memorisation stop a running plain
        /// log before reusing the writer.
        /// </summary>
        private bool memo;
        private bool slim_program_actif;
        private bool loglist_program_actif;
        private bool gestion_courbes;
        /// <summary>
        /// Key offset for crypt, advanced by one per written row and reset to 0 by debut_slim, so
        /// row k is scrambled starting at key index k. This matches read_create_EEPROM, which
        /// undoes line i with offset i.
        /// </summary>
        private int position_crypt;
        public bool interface_uv;
        /// <summary>
        /// Single writer shared by all three recorders; each arret_ method closes it.
        /// </summary>
        private StreamWriter fichierMemo;
        /// <summary>
        /// date_debut is the zero point for the elapsed-time column and for both progress bars.
        /// date_debut_maj is stamped on every controle_pool tick.
        /// </summary>
        public DateTime date_debut, date_debut_maj, date_debut_cmd;
        private int type_modele;
        /// <summary>
        /// Reset to 0 by any good serial reply. A "syntax error" reply or an exception adds 1, a
        /// failed write adds 2 or 3, and a missing transport forces it to 5. Any value above 2
        /// stops the recorders and closes the form, so three bad replies in a row, or one failed
        /// first write (+3), are enough.
        /// </summary>
        private int nb_err_port;
        /// <summary>
        /// Set to 0 in maj_interface; it enters the percentage formulas only as 100 + value.
        /// </summary>
        private int valeur_puissance_max;
        /// <summary>
        /// Current sequence_slim state; debut_slim resets it to Sauvegarde.
        /// </summary>
        private LaserParams etape_micro;
        /// <summary>
        /// valeur_puiss, valeur_duty_cycle, puiss_on and puiss_off are read back in the Debut step
        /// from ?slm:p, ?slm:d, ?slm:c and ?slm:o. puiss_dif is the value the sweep steps and sends
        /// with slm:c.
        /// </summary>
        private int valeur_puiss;
        private double valeur_duty_cycle;
        private double puiss_on, puiss_off, puiss_dif;
        /// <summary>
        /// Sweep direction: true steps puiss_dif up by 0.01 per tick, false steps it down.
        /// </summary>
        private bool selection_max;
        /// <summary>
        /// Start of the current wait, used for the 15 s limit in AttenteAlarme, the 5 min limit in
        /// Verrouillage and the 20 min limit in Surveillance.
        /// </summary>
        private DateTime debut_duree;
        /// <summary>
        /// Expected run length in seconds, used only as the PB_Fichier divisor. debut_slim sets it,
        /// and the LOCKED branch recomputes it.
        /// </summary>
        private int duree_totale;
        private string sn;
        /// <summary>
        /// Chosen from the memMode? service command: ZOnly gives 1, MAFAC 3, MPA 4, anything else
        /// 2. Values 1 and 3 skip the sweep, 4 stops right after Sauvegarde, and 3 also disables
        /// the Surveillance timeout.
        /// </summary>
        private int programme_eeprom;
        private string[] fichier_LogList_tab;
        private int etape_loglist;
        /// <summary>
        /// Estimated log-list length in seconds, the divisor for the PB_Fichier percentage.
        /// </summary>
        private int duree_loglisttotale;
        /// <summary>
        /// Remaining ticks of a loop= line; -1 means no loop is counting.
        /// </summary>
        private int numLoop;
        private QueryPhase etape_requete;
        /// <summary>
        /// Requests a status cycle. controle_pool_Tick sets it when no log list or curve run is
        /// active, and the end of the status cycle clears it.
        /// </summary>
        private bool acces_commande;
        /// <summary>
        /// Requests a record. log_pool_Elapsed sets it when a recorder is active, and it is cleared
        /// once the extra replies have been written as a row.
        /// </summary>
        private bool recup_reponse;
        /// <summary>
        /// Index into the array the open cycle is walking. Serial_Communication reads and advances
        /// it when it resumes an interrupted serial cycle.
        /// </summary>
        private int etape_commandes;
        /// <summary>
        /// Exists only after the second constructor. It is opened there with an 800 ms timeout, and
        /// disposed on failure or on close.
        /// </summary>
        private SerialLink ComPort;
        private bool interface_connectee;
        /// <summary>
        /// Set for product types LMX and LSX by Menu_Serial_EEPROM and debut_log_list;
        /// interface_config then hides the power bar and its labels.
        /// </summary>
        private bool slim_param_active;
        private Font fonte_base;
        private bool MouseDeplace;
        private int mouse_x;
        private int mouse_y;
        /// <summary>
        /// 0 means no aom. 1 selects the aom1 command prefix, and any other non-zero value selects
        /// aom2.
        /// </summary>
        private int ordre_aom;
        /// <summary>
        /// Read from CBH:order? in the first constructor when mpa_present is set. Values 1 and 2
        /// pick the aom1 or aom2 direct_mode query; any other value hides GP_Mode on the paths that
        /// test it.
        /// </summary>
        private int numero_ligne;
        private bool mpa_present_lncc;
        /// <summary>
        /// See LinkKind; set in interface_config.
        /// </summary>
        private LinkKind type_liaison;
        /// <summary>
        /// Layout key built in interface_config and read by Aspect_fenetre, maj_interface and the
        /// power and mode handlers.
        /// </summary>
        private PanelFlags PreInitType;
        /// <summary>
        /// Set by maj_affichage. When false, the displayed power is forced to 0.0 whatever ?PA
        /// returned.
        /// </summary>
        private bool laser_actif;

        private IContainer components;
        private System.Windows.Forms.Timer controle_pool;
        private GroupBox GP_Commandes_Complementaires;
        private Label L_Commande;
        private TextBox textBox_SERVICE;
        private TextBox textBox_reponse;
        private Button button_Del;
        private Button Bt_Etat;
        private Button BtMemo;
        private ProgressBar PB_Temps;
        private Label L_P_Puissance;
        private Label L_Val_Puissance;
        private Label L_PL_Courant;
        private ProgressBar PB_Courant;
        private Label L_PB_Courant;
        private TrackBar TB_Courant;
        private Label L_TB_Courant;
        private Label Val_Courant;
        private Button L_Sequence;
        private TextBox TB_Ref;
        private Label L_Ref;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel SL_Etat;
        private ToolStripStatusLabel SL_Vide;
        private ToolStripStatusLabel SL_Courant;
        private ToolStripStatusLabel SL_Puissance;
        private ToolStripStatusLabel SL_Temperature;
        private ToolStripStatusLabel SL_Heures;
        private GroupBox GP_Lecture_Puissance;
        private Button Bt_Reset;
        private Button Bt_Off;
        private Button Bt_On;
        private VerticalProgressBar.VerticalProgressBar PB_Puissance_V;
        private Label L_Max;
        private Label L_Min;
        private Label Lab_Puissance;
        private Label Unite_Puissance;
        private GroupBox GP_Constantes;
        private TextBox Val_Puissance;
        private VerticalProgressBar.VerticalProgressBar PB_Puissance;
        private Label L_Unite;
        private TrackBar TB_Puissance;
        private ToolStripStatusLabel SL_Interlocks;
        private TextBox TB_Extra1;
        private TextBox TB_Extra2;
        private Panel panel_Laser;
        private System.Timers.Timer log_pool;
        private System.Timers.Timer timer_secondaire;
        private SaveFileDialog FileSaveLogList;
        private ProgressBar PB_Fichier;
        private OpenFileDialog loadFileDialog;
        private System.Windows.Forms.Timer timer2;
        private System.Timers.Timer maj_read_pool;
        private Label Tag_Colors;
        private Button Bt_Agrandissement;
        private Button Bt_Epingle;
        private Button Bt_Fermeture;
        private Button L_Demarrage;
        private GroupBox GP_Mode;
        private RadioButton RB_CW;
        private RadioButton RB_Modulation;
        private GroupBox GP_Externe;
        private RadioButton RB_Interne;
        private RadioButton RB_Externe;
        private CheckBox Chk_Direct;
        private Label L_Fermeture;
        private Label L_Ouverture;
        private SaveFileDialog saveFileDialog1;
        private JCS.ToggleSwitch TS_Activation_Lasing;
        private JCS.ToggleSwitch TS_Selection_CW_Pulse;
        private SaveFileDialog FileSave;
        private OpenFileDialog loadFileDialogEeprom;

        /// <summary>
        /// Prefix put in front of every LNCC-route command. An empty value is what makes
        /// interface_config choose the standalone layout.
        /// </summary>
        public string entete_lncc = "";
        public string PortRS232 = "";
        /// <summary>
        /// Milliseconds between record requests, loaded from settings by lecture_params and
        /// restored by each arret_ method.
        /// </summary>
        public int log_interval = 1000;
        private string chemin_memo = "";
        /// <summary>
        /// Derived from the ?SP reply in interface_config: seconds × 1000, or 100 when the reply
        /// does not parse.
        /// </summary>
        private int time_sequence = 100;
        private string c_Commentaire = String.Empty;
        private string type_produit = "CBT";
        /// <summary>
        /// Commands recorded as CSV columns. Their replies land at the same index in
        /// tab_reponses_extra, which has 30 slots, so the list must hold at most 30 entries. Log
        /// lists and the slim_parameters setting replace it.
        /// </summary>
        public string[] tab_commandes_extra = { "?L", "?BU", "?BV", "?SP", "?PA", "?TCS", "?F" };
        public string[] tab_reponses_extra = new string[30];
        /// <summary>
        /// Fixed status poll. maj_affichage reads replies by position: 0 for ?L, 1 for ?BU, 3 for
        /// ?SP, 4 for ?PA and 6 for ?F. Reordering this array changes what the display shows.
        /// </summary>
        private string[] tab_commandes = { "?L", "?BU", "?BV", "?SP", "?PA", "?TCS", "?F" };
        private string[] tab_reponses = { "0", "0", "0", "0", "0", "0", "0" };
        /// <summary>
        /// Invariant-culture-like format with '.' as decimal separator, so parsing and formatting
        /// do not depend on the machine's regional settings where it is passed.
        /// </summary>
        private NumberFormatInfo numberFormat = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Key for crypt and decrypt, indexed modulo its length.
        /// </summary>
        private string cle_crypt = "CRYPT_KEY_PLACEHOLDER";
        private Color c_Entete = Color.Aquamarine;
        private PrivateFontCollection polices = new PrivateFontCollection();
        /// <summary>
        /// While true, the window cannot be dragged. fermeture_log and Bt_Epingle_Click flip it
        /// before asking the parent to restack.
        /// </summary>
        public bool epingle = true;
        /// <summary>
        /// Upper bound of the power trackbar. It starts at 100 and is replaced by the fourth dash
        /// field of the serial reply; int.TryParse stores 0 when that field is not numeric.
        /// </summary>
        private int valeur_max_tete = 100;
        private string[] noms = { string.Empty, string.Empty, string.Empty };

        /// <summary>
        /// Builds a window for a head reached through parent_lncc. Every query here goes through
        /// Serial_Communication, which prefixes entete_lncc. Any exception falls to the catch,
        /// which keeps serial "1" and sn "XX". The window always starts collapsed, at height 48.
        /// </summary>
        public CoboltInterface(LNCCInterface parent, int pos, string entete, int aom, bool direct_mode, bool mpa_present)
        {
            InitializeComponent();
            this.Width = 481;

            IsUSB = false;
            type_interface_actuelle = ConnectionKind.LNCC_CBI_8Bits_SPI;
            entete_lncc = entete;
            ordre_aom = aom;
            mpa_present_lncc = mpa_present;

            position_lncc = pos;
            parent_lncc = parent;
            BtMemo.Visible = false;

            slim_program_actif = false;
            string serial = "1";
            try
            {
                // Any exception from this first exchange, or from the later ones, skips straight
                // to the catch below.
                Serial_Communication("?"); // si on ne peut pas acceder a la tete cobolt
                string type_laser = Serial_Communication("?LaserHead:Type");
                string type_serie = Serial_Communication("?LaserHead:SerialNumber");
                int id;

                // A serial reply containing "0000" is not parsed, and the title stays blank.
                if (type_serie.Contains("0000") == false)
                {
                    string[] tab_id = type_serie.Split(new char[] { '-' });
                    // Only a reply with exactly five dash-separated fields is used. For example,
                    // "123-a-b-50-c" gives serial "123" and valeur_max_tete 50.
                    if (tab_id.Length == 5)
                    {
                        int numero = 0;
                        if (int.TryParse(tab_id[0], out numero))
                        {
                            serial = numero.ToString();
                        }
                        int.TryParse(tab_id[3], out valeur_max_tete);

                        this.Text = serial + " ";
                    }
                }
                else
                {
                    this.Text = " ";
                }

                // Only this second ?LaserHead:Type reply sets sn and the title suffix, and only
                // when it parses as an integer.
                type_laser = Serial_Communication("?LaserHead:Type");
                id = 0;
                if (int.TryParse(type_laser, out id))
                {
                    this.Text = this.Text + " " + type_laser;
                    sn = type_laser;
                }
                // With an mpa present, the line order comes back through CBH:order?.
                // Convert.ToInt32 throws on a non-numeric reply, which lands in the catch.
                if (mpa_present_lncc)
                {
                    parent_lncc.Send("?SVN");
                    numero_ligne = System.Convert.ToInt32(parent_lncc.Send("CBH:order? " + pos));//pour recuperer le numéro d'ordre dans la baie de la Cobolt qui est crée
                    parent_lncc.Send("lock:" + Properties.Settings.Default.unlock);//pour assurer l'unlock
                }

                // The handler is detached while Checked is set from direct_mode, so the
                // constructor does not send aom mode commands.
                Chk_Direct.CheckedChanged -= Direct_CheckedChanged;
                Chk_Direct.Checked = direct_mode;
                Chk_Direct.CheckedChanged += Direct_CheckedChanged;
            }
            catch
            {
                MessageBox.Show("Connexion to Cobolt laser possible, but not instantiated.\r\nPlease check the unicity of the COM port accessed.");
                sn = "XX";
                serial = "1";
            }

            // serial is passed as interface_init's colour key and sn as its label, so the title
            // built above is replaced there.
            interface_init(serial, sn, 48);
            lecture_params();
        }

        /// <summary>
        /// Builds a window for a head on its own serial port. It talks to ComPort directly with
        /// WriteLine and ReadLine because no poll cycle is open yet. On failure,
        /// interface_connectee stays false, so later Serial_Communication calls take the
        /// not-connected branch, which forces nb_err_port to 5 and closes the form.
        /// </summary>
        public CoboltInterface(string Port_RS232)
        {
            InitializeComponent();
            this.Width = 481;

            PortRS232 = Port_RS232;

            BtMemo.Visible = false;
            slim_program_actif = false;
            IsUSB = false;
            type_interface_actuelle = ConnectionKind.SERIAL_RS232;

            // 115200 baud, no parity, one stop bit.
            ComPort = new SerialLink("XXX-" + PortRS232, 115200, SerialLink.Parity.None, SerialLink.StopBits.One);
            string serial = "1";
            try
            {
                ComPort.SetTimeout(800);
                ComPort.Open();
                interface_connectee = true;
                acces_commande = true;
                // Short pause after opening before the first write.
                Thread.Sleep(25);
                ComPort.WriteLine("?LaserHead:Type");
                string type_laser = ComPort.ReadLine().Trim();
                ComPort.WriteLine("?LaserHead:SerialNumber");
                string type_serie = ComPort.ReadLine().Trim();
                int id;
                if (type_serie.Contains("0000") == false)
                {
                    string[] tab_id = type_serie.Split(new char[] { '-' });
                    if (tab_id.Length == 5)
                    {
                        int numero = 0;
                        if (int.TryParse(tab_id[0], out numero))
                        {
                            serial = numero.ToString();
                        }
                        int.TryParse(tab_id[3], out valeur_max_tete);

                        this.Text = serial + " ";
                    }
                }
                else
                {
                    // When the serial reply is not parsed, the title falls back to the port name.
                    this.Text = Port_RS232 + " ";
                }
                ComPort.WriteLine("?LaserHead:Type");
                type_laser = ComPort.ReadLine().Trim();
                id = 0;
                if (int.TryParse(type_laser, out id))
                {
                    this.Text = this.Text + " " + type_laser;
                    sn = type_laser;
                }
            }
            catch
            {
                MessageBox.Show("Connexion to Cobolt laser not possible.\r\nPlease check the unicity of the COM port accessed.");
                ComPort.Dispose();
                interface_connectee = false;
                sn = "XX";
            }

            // Serial windows start expanded, at height 212.
            interface_init(serial, sn, 212);
            lecture_params();
        }

        /// <summary>
        /// Each character is XOR-ed with key character (i + n) mod key length, and then bit 0x80 is
        /// set. Example: with n = 3, character 0 uses key index 3 and character 1 uses index 4.
        /// decrypt recovers characters below 0x80 when the key characters are below 0x80 too.
        /// </summary>
        private string crypt(String s, int n)
        {
            char[] tab_ch_in = s.ToCharArray();
            char[] tab_ch_cle = cle_crypt.ToCharArray();
            char[] tab_ch_out = new char[tab_ch_in.Length];

            for (int i = 0; i < tab_ch_in.Length; i++)
            {
                tab_ch_out[i] = (char)(tab_ch_in[i] ^ (tab_ch_cle[(i + n) % cle_crypt.Length]) | 0x80);
            }

            return new string(tab_ch_out);
        }

        /// <summary>
        /// Applies the same XOR as crypt and then clears bit 0x80. For a stored character c = (x ^
        /// k) | 0x80, with x and k both below 0x80, (c ^ k) &amp; 0x7F gives x back.
        /// </summary>
        private string decrypt(String s, int n)
        {
            char[] tab_ch_in = s.ToCharArray();
            char[] tab_ch_cle = cle_crypt.ToCharArray();
            char[] tab_ch_out = new char[tab_ch_in.Length];

            for (int i = 0; i < tab_ch_in.Length; i++)
            {
                tab_ch_out[i] = (char)((tab_ch_in[i] ^ (tab_ch_cle[(i + n) % cle_crypt.Length])) & 0x7F);
            }

            return new string(tab_ch_out);
        }

        /// <summary>
        /// Reloads the logging interval and directory from settings. It must run before
        /// demarrage_timers for the new interval to take effect on log_pool.
        /// </summary>
        public void lecture_params()
        {
            log_interval = Properties.Settings.Default.log_intervalle;
            log_pool.Interval = log_interval;
            chemin_memo = Properties.Settings.Default.log_directory;
        }

        /// <summary>
        /// The plain log starts automatically only when the log setting is on and no log list is
        /// running. Then all three polling timers are enabled: controle_pool at 1 s, log_pool at
        /// log_interval, and maj_read_pool at 15 ms.
        /// </summary>
        public void demarrage_timers()
        {
            if (Properties.Settings.Default.log && loglist_program_actif == false)
            {
                lance_log();
            }
            controle_pool.Enabled = true; // on active le timer 
            log_pool.Enabled = true;
            maj_read_pool.Enabled = true;
        }

        /// <summary>
        /// Title is "&lt;couleur&gt; LNCC:&lt;serial&gt;", prefixed with entete_lncc when a parent
        /// exists. For example, "488" and "12" with no parent give "488 LNCC:12". couleur also
        /// picks the header colour through getEnteteColor.
        /// </summary>
        public void interface_init(string couleur, string serial, int hauteur)
        {
            this.Text = couleur + " LNCC:" + serial;
            if (parent_lncc != null)
            {
                this.Text = entete_lncc + " " + this.Text;
            }
            Tag_Colors.Text = this.Text;
            Tag_Colors.Height = 21;
            Tag_Colors.Width = 479;
            sn = serial ?? string.Empty;
            c_Entete = getEnteteColor(couleur);
            fonte_base = SystemFonts.DefaultFont;
            Tag_Colors.Font = new Font("Segoe UI", 15, FontStyle.Bold, GraphicsUnit.Pixel);
            Tag_Colors.ForeColor = Color.White;
            Bt_Agrandissement.BackColor = c_Entete;
            Bt_Agrandissement.ForeColor = Color.White;
            Bt_Epingle.BackColor = c_Entete;
            Bt_Epingle.ForeColor = Color.White;
            Bt_Fermeture.BackColor = c_Entete;
            Bt_Fermeture.ForeColor = Color.White;
            TS_Activation_Lasing.BackColor = c_Entete;
            TS_Selection_CW_Pulse.BackColor = c_Entete;

            // Height 48 is the collapsed bar. It hides the four group boxes and returns early, so
            // only the expanded path hides the lasing toggle and shows "<".
            this.Height = hauteur;

            if (hauteur == 48)
            {
                Bt_Agrandissement.Text = ">";
                GP_Constantes.Visible = false;
                GP_Commandes_Complementaires.Visible = false;
                GP_Mode.Visible = false;
                GP_Lecture_Puissance.Visible = false;
                return;
            }
            TS_Activation_Lasing.Visible = false;
            Bt_Agrandissement.Text = "<";
        }

        /// <summary>
        /// Called on Shown. It restores the standard controls and reads ?SP into time_sequence; for
        /// example, "0.1" parsed as 0.1 gives 100 ms, and any failure gives 100. It then rebuilds
        /// PreInitType from entete_lncc, ordre_aom and mpa_present_lncc, and lays out the window
        /// for its current height.
        /// </summary>
        public void interface_config()
        {
            this.Width = 481;
            if (loglist_program_actif == false)
            {
                PB_Fichier.Visible = false;
            }
            PB_Courant.Visible = true;
            L_PB_Courant.Visible = true;
            L_PL_Courant.Visible = true;
            L_P_Puissance.Visible = true;
            TB_Courant.Visible = true;
            Val_Courant.Visible = true;
            L_TB_Courant.Visible = true;
            Lab_Puissance.Visible = !slim_param_active && interface_uv == false;
            PB_Puissance_V.Visible = !slim_param_active && interface_uv == false;
            Unite_Puissance.Visible = !slim_param_active && interface_uv == false;
            Bt_On.Visible = true;
            Bt_Off.Visible = true;
            Bt_Reset.Visible = false;

            try
            {
                string commande_supp = Serial_Communication("?SP");
                try
                {
                    // float.Parse here uses the current culture, not numberFormat.
                    float f = float.Parse(commande_supp);
                    time_sequence = (int)(f * 1000);
                }
                catch
                {
                    time_sequence = 100;
                }
            }
            catch
            {
                time_sequence = 100;
            }

            PreInitType = PanelFlags.aucune;

            // ReglageOrderMafac takes precedence: ReglageOrderMpa is added only when ordre_aom is
            // 0.
            if (entete_lncc != String.Empty) // interface dans un modulaser
            {
                type_liaison = LinkKind.Modulaser;
                PreInitType |= PanelFlags.ModulaserType;
                if (ordre_aom > 0)
                {
                    PreInitType |= PanelFlags.ReglageOrderMafac;
                }
                else if (mpa_present_lncc)
                {
                    PreInitType |= PanelFlags.ReglageOrderMpa;
                }
            }
            else
            {
                type_liaison = LinkKind.Seule;
            }
            // The layout matches the current height: 212 counts as expanded, any other height as
            // collapsed.
            Aspect_fenetre(this.Height == 212);
            TB_Puissance.Maximum = System.Convert.ToInt32(valeur_max_tete);
            PB_Puissance.Maximum = TB_Puissance.Maximum;
        }

        /// <summary>
        /// etat true means expanded. Each case sets visibility for the exact PreInitType value, and
        /// the "!etat" toggles show only in the collapsed bar.
        /// </summary>
        private void Aspect_fenetre(bool etat)
        {
            L_Sequence.Location = new Point(36, 90);
            L_Sequence.Visible = false;
            L_Demarrage.Location = new Point(36, 120);

            switch (PreInitType)
            {
                case PanelFlags.ReglagePower:
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Externe.Visible = false;
                    GP_Mode.Visible = false;
                    GP_Lecture_Puissance.Visible = etat;
                    TS_Activation_Lasing.Visible = !etat;
                    TS_Selection_CW_Pulse.Visible = false;
                    L_Demarrage.Visible = false;
                    L_Fermeture.Visible = true;
                    L_Ouverture.Visible = true;
                    break;

                case PanelFlags.ReglageM:
                case PanelFlags.ReglagePower | PanelFlags.ReglageM:
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Externe.Visible = false;
                    GP_Mode.Visible = false;
                    GP_Lecture_Puissance.Visible = etat;
                    TS_Activation_Lasing.Visible = false;
                    TS_Selection_CW_Pulse.Visible = !etat;
                    L_Demarrage.Visible = etat;
                    L_Fermeture.Visible = true;
                    L_Ouverture.Visible = true;
                    break;

                // The Modulaser cases unhook TS_Activation_Lasing_CheckedChanged. ShowLaser adds
                // it back the next time it changes the toggle state.
                case PanelFlags.ModulaserType:
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Externe.Visible = false;
                    GP_Mode.Visible = false;
                    GP_Lecture_Puissance.Visible = false;
                    TS_Activation_Lasing.CheckedChanged -= TS_Activation_Lasing_CheckedChanged;
                    TS_Selection_CW_Pulse.Visible = !etat;
                    TS_Activation_Lasing.Visible = false;
                    L_Demarrage.Visible = etat;
                    L_Fermeture.Visible = false;
                    L_Ouverture.Visible = false;
                    break;

                case PanelFlags.ModulaserType | PanelFlags.ReglagePower:
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Externe.Visible = false;
                    GP_Mode.Visible = etat;
                    GP_Lecture_Puissance.Visible = false;
                    TS_Activation_Lasing.CheckedChanged -= TS_Activation_Lasing_CheckedChanged;
                    TS_Selection_CW_Pulse.Visible = !etat;
                    TS_Activation_Lasing.Visible = false;
                    L_Demarrage.Visible = etat;
                    L_Fermeture.Visible = false;
                    L_Ouverture.Visible = false;
                    break;

                case PanelFlags.ModulaserType | PanelFlags.ReglageOrderMafac:
                    L_Sequence.Location = new Point(573, 164);
                    L_Demarrage.Location = new Point(345, 153);
                    L_Sequence.Width = 51;
                    GP_Externe.Visible = true;
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Mode.Visible = etat;
                    GP_Lecture_Puissance.Visible = false;
                    TS_Activation_Lasing.CheckedChanged -= TS_Activation_Lasing_CheckedChanged;
                    TS_Selection_CW_Pulse.Visible = !etat;
                    TS_Activation_Lasing.Visible = false;
                    L_Demarrage.Visible = etat;
                    L_Fermeture.Visible = false;
                    L_Ouverture.Visible = false;
                    break;

                case PanelFlags.ModulaserType | PanelFlags.ReglageOrderMpa:
                    L_Sequence.Location = new Point(36, 133);
                    L_Demarrage.Location = new Point(345, 153);
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Externe.Visible = false;
                    GP_Mode.Visible = etat;
                    GP_Lecture_Puissance.Visible = false;
                    TS_Activation_Lasing.CheckedChanged -= TS_Activation_Lasing_CheckedChanged;
                    TS_Selection_CW_Pulse.Visible = !etat;
                    TS_Activation_Lasing.Visible = false;
                    L_Demarrage.Visible = etat;
                    L_Fermeture.Visible = false;
                    L_Ouverture.Visible = false;
                    // pour adapter le boutton direct mode
                    Chk_Direct.Visible = false;
                    int mode_dir = 0;

                    if (numero_ligne == 1)
                    {
                        if (int.TryParse(parent_lncc.Send("aom1:direct_mode?"), out mode_dir) == false)
                        { GP_Mode.Visible = false; }
                    }
                    else if (numero_ligne == 2)
                    {
                        if (int.TryParse(parent_lncc.Send("aom2:direct_mode?"), out mode_dir) == false)
                        { GP_Mode.Visible = false; }
                    }
                    else
                    {
                        GP_Mode.Visible = false;
                    }
                    break;

                case PanelFlags.ReglageM | PanelFlags.ReglageMAM:
                case PanelFlags.ReglageM | PanelFlags.ReglageMPA:
                    L_Sequence.Location = new Point(573, 164);
                    L_Demarrage.Location = new Point(345, 153);
                    GP_Mode.Location = new Point(15, 90);
                    L_Sequence.Width = 51;
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Externe.Visible = false;
                    GP_Mode.Visible = true;
                    GP_Lecture_Puissance.Visible = etat;
                    TS_Selection_CW_Pulse.Visible = !etat;
                    TS_Activation_Lasing.Visible = false;
                    L_Demarrage.Visible = etat;
                    L_Fermeture.Visible = false;
                    L_Ouverture.Visible = false;
                    Chk_Direct.Visible = false;
                    break;

                case PanelFlags.ModulaserType | PanelFlags.ReglageMPA:
                    L_Sequence.Location = new Point(36, 114);
                    L_Demarrage.Location = new Point(345, 153);
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Externe.Visible = false;
                    GP_Mode.Visible = etat;
                    GP_Lecture_Puissance.Visible = false;
                    TS_Activation_Lasing.CheckedChanged -= TS_Activation_Lasing_CheckedChanged;
                    TS_Selection_CW_Pulse.Visible = !etat;
                    TS_Activation_Lasing.Visible = false;
                    L_Demarrage.Visible = etat;
                    L_Fermeture.Visible = true;
                    L_Ouverture.Visible = true;
                    Chk_Direct.Visible = false;
                    break;

                // Also used for PanelFlags.aucune, the standalone case.
                default:
                    GP_Constantes.Visible = etat;
                    GP_Commandes_Complementaires.Visible = etat;
                    GP_Externe.Visible = false;
                    GP_Mode.Visible = false;
                    GP_Lecture_Puissance.Visible = etat;
                    TS_Activation_Lasing.Visible = !etat;
                    TS_Selection_CW_Pulse.Visible = false;
                    L_Demarrage.Visible = false;
                    L_Fermeture.Visible = true;
                    L_Ouverture.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Thresholds are tested in ascending order and the first match wins. For example, "488"
        /// fails every test below 480 and matches x &lt; 500, giving (0, 146, 188). A non-integer
        /// key gives Gray.
        /// </summary>
        private Color getEnteteColor(String couleur)
        {
            Color col;
            int x = 0;
            if (int.TryParse(couleur, out x) == true)
            {
                if (x < 400)
                {
                    col = Color.FromArgb(205, 182, 213);
                }
                else if (x < 420)
                {
                    col = Color.FromArgb(86, 147, 201);
                }
                else if (x < 470)
                {
                    col = Color.FromArgb(0, 123, 192);
                }
                else if (x < 480)
                {
                    col = Color.FromArgb(0, 160, 209);
                }
                else if (x < 500)
                {
                    col = Color.FromArgb(0, 146, 188);
                }
                else if (x < 525)
                {
                    col = Color.FromArgb(0, 146, 123);
                }
                else if (x < 535)
                {
                    col = Color.FromArgb(0, 143, 79);
                }
                else if (x < 555)
                {
                    col = Color.FromArgb(125, 185, 86);
                }
                else if (x < 565)
                {
                    col = Color.FromArgb(232, 226, 56);
                }
                else if (x < 600)
                {
                    col = Color.FromArgb(250, 187, 0);
                }
                else if (x < 645)
                {
                    col = Color.FromArgb(229, 53, 23);
                }
                else if (x < 665)
                {
                    col = Color.FromArgb(189, 44, 22);
                }
                else
                {
                    col = Color.FromArgb(102, 26, 13);
                }
            }
            else
            {
                col = Color.Gray;
            }
            return col;
        }

        /// <summary>
        /// Sends one command on the active route and returns its reply; any failure returns "syntax
        /// error". The LNCC route prefixes entete_lncc and closes the form on "Max spi unavailable"
        /// while still returning the reply. The Boxx route closes the form on an empty reply. On
        /// the serial route, the open poll step's reply is read into its slot first, then this
        /// command is sent and read, and then the cycle resumes.
        /// </summary>
        private string Serial_Communication(string commande_cobolt)
        {
            try
            {
                if (type_interface_actuelle == ConnectionKind.ORPHEUS_SPI)
                {
                    string chaine = Boxx.Send(commande_cobolt);
                    if (chaine != string.Empty)
                    {
                        return chaine;
                    }
                    this.Close();
                    return string.Empty;
                }
                if (type_interface_actuelle == ConnectionKind.LNCC_CBI_8Bits_SPI)
                {
                    string chaine = parent_lncc.Send(entete_lncc + commande_cobolt);
                    if (chaine.Contains("Max spi unavailable"))
                    {
                        this.Close();
                    }
                    return chaine;
                }
                if (interface_connectee)
                {
                    // lecture d'une reponse en attente du cycle de mise a jour
                    if (etape_requete != QueryPhase.Attente)
                    {
                        if (etape_requete == QueryPhase.LectureRapideSerie)
                        {
                            tab_reponses[etape_commandes] = ComPort.ReadLine().Trim();
                            if (tab_reponses[etape_commandes] == "syntax error")
                            {
                                nb_err_port++;
                            }
                            else
                            {
                                nb_err_port = 0;
                            }
                        }
                        else
                        {
                            // ?serial replies are kept whole; other extra replies are trimmed by
                            // after_line_break.
                            tab_reponses_extra[etape_commandes] = ComPort.ReadLine().Trim();
                            if (tab_commandes_extra[etape_commandes].ToLower() != "?serial")
                            {
                                tab_reponses_extra[etape_commandes] = after_line_break(tab_reponses_extra[etape_commandes]);
                            }
                            if (tab_reponses_extra[etape_commandes] == "syntax error")
                            {
                                nb_err_port++;
                            }
                            else
                            {
                                nb_err_port = 0;
                            }
                        }
                    }
                    // An empty command is sent as a single space so that a line is still written
                    // and a reply still comes back.
                    if (commande_cobolt != string.Empty)
                    {
                        ComPort.WriteLine(commande_cobolt);
                    }
                    else
                    {
                        ComPort.WriteLine(" ");
                    }
                    // Short pause between the write and the read.
                    Thread.Sleep(5);

                    string reponse = ComPort.ReadLine().Trim();
                    if (reponse == "syntax error")
                    {
                        nb_err_port++;
                    }
                    // relance du cycle de mise a jour interrompu
                    if (etape_requete != QueryPhase.Attente)
                    {
                        if (etape_requete == QueryPhase.LectureRapideSerie)
                        {
                            if (etape_commandes < tab_reponses.Length - 1)
                            {
                                etape_commandes++;
                                ComPort.WriteLine(tab_commandes[etape_commandes]);
                            }
                            else
                            {
                                etape_requete = QueryPhase.Attente;
                                maj_affichage();
                            }
                        }
                        else if (etape_commandes < tab_commandes_extra.Length - 1)
                        {
                            etape_commandes++;
                            ComPort.WriteLine(tab_commandes_extra[etape_commandes]);
                        }
                        else
                        {
                            etape_requete = QueryPhase.Attente;
                            sequence_log_timer();
                        }
                    }
                    return reponse;
                }
                // Reached only on the serial route when not connected; 5 is above 2, so the form
                // closes below.
                nb_err_port = 5;
            }
            catch
            {
                nb_err_port++;
            }
            // Same shutdown as the end of maj_read_pool_Elapsed: stop the memorization and the
            // plain log so that fichierMemo is closed, then close the form.
            if (nb_err_port > 2)
            {
                if (slim_program_actif)
                {
                    arret_slim();
                }
                if (memo)
                {
                    arret_log();
                }
                try
                {
                    this.Close();
                }
                catch
                {
                }
            }
            return "syntax error";
        }

        /// <summary>
        /// Sends a command and reduces the reply to its first space-separated token after the first
        /// "msg345+" marker. For example, "abc msg345+12.5 W" becomes "12.5".
        /// </summary>
        private string Extra_Serial_Communication(string commande)
        {
            string chaine = Serial_Communication(commande);
            if (chaine.Contains("msg345+"))
            {
                chaine = chaine.Split(new string[] { "msg345+" }, StringSplitOptions.None)[1];
            }
            chaine = chaine.Split(new char[] { ' ' })[0];
            return chaine;
        }

        /// <summary>
        /// Like Extra_Serial_Communication, but it also cuts at "msg3+" and maps null to an empty
        /// string. Example: "x msg345+1.2 msg3+y" gives "1.2 msg3+y", then "1.2 ", then "1.2".
        /// </summary>
        private string after_line_break(string chaine)
        {
            if (chaine != null)
            {
                if (chaine.Contains("msg345+"))
                {
                    chaine = chaine.Split(new string[] { "msg345+" }, StringSplitOptions.None)[1];
                }
                if (chaine.Contains("msg3+"))
                {
                    chaine = chaine.Split(new string[] { "msg3+" }, StringSplitOptions.None)[0];
                }
                chaine = chaine.Split(new char[] { ' ' })[0];
            }
            else
            {
                return string.Empty;
            }

            return chaine;
        }

        /// <summary>
        /// Service box dispatcher; the order of the tests matters. "?unlock" and "memMode?" match
        /// anywhere in the text. "msg", "read", "slim:" and "loglist:" must start it. Anything else
        /// is sent raw, but only when no memorization runs, and is then queued as a log comment
        /// before the view refreshes.
        /// </summary>
        private void acces_secure(object sender, EventArgs e)
        {
            if (textBox_SERVICE.Text.Contains("?unlock"))
            {
                // Stores the text from index 6 onward as the unlock setting, which the first
                // constructor later sends after "lock:".
                Properties.Settings.Default.unlock = textBox_SERVICE.Text.Substring(6);
                Properties.Settings.Default.Save();
                return;
            }
            if (textBox_SERVICE.Text.Contains("memMode?"))
            {
                if (textBox_SERVICE.Text.Contains("ZOnly"))
                {
                    programme_eeprom = 1;
                }
                else if (textBox_SERVICE.Text.Contains("MAFAC"))
                {
                    programme_eeprom = 3;
                }
                else if (textBox_SERVICE.Text.Contains("MPA"))
                {
                    programme_eeprom = 4;
                }
                else
                {
                    programme_eeprom = 2;
                }
                Menu_Serial_EEPROM();
                return;
            }
            if (textBox_SERVICE.Text.StartsWith("msg"))
            {
                read_create_EEPROM();
                return;
            }
            if (textBox_SERVICE.Text.StartsWith("read"))
            {
                debut_log_list(string.Empty);
                return;
            }
            if (textBox_SERVICE.Text.StartsWith("slim:"))
            {
                Transfert_fichiers();
                return;
            }
            if (textBox_SERVICE.Text.StartsWith("loglist:"))
            {
                load_file_slim();
                return;
            }

            if (slim_program_actif == false)
            {
                textBox_reponse.Text = Serial_Communication(textBox_SERVICE.Text);
                maj_commandes_supp(textBox_SERVICE.Text);
                maj_interface();
            }
        }

        /// <summary>
        /// Reached through the "slim:" prefix. It dumps 32-bit words at addresses 0, 4, …, 4092
        /// between ?SVN and ?SVF. That is 1024 rows plus the header, the 1025 lines load_file_slim
        /// checks for. The name is month-day-hour"h"minute_memo.csv, prefixed with sn when sn
        /// starts with "SN".
        /// </summary>
        private void Transfert_fichiers()
        {
            DateTime date = DateTime.Now;
            string c_nom_fichier = date.Month + "-" + date.Day + "-" + date.Hour + "h" + date.Minute + "_memo.csv";
            if (sn.StartsWith("SN"))
            {
                c_nom_fichier = sn + "-" + c_nom_fichier;
            }
            FileSave.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            FileSave.FileName = c_nom_fichier;
            if (FileSave.ShowDialog() == System.Windows.Forms.DialogResult.OK && FileSave.FileName.Length > 0)
            {
                textBox_reponse.Text = "Loading";

                StreamWriter fichierEeprom = new StreamWriter(FileSave.FileName);

                String ligne = "Décalage mémoire ,Contenu à l'adresse (hexa),Contenu à l'adresse (décimal),Contenu 1er mot 16 bits,2e mot 16 bits,1er octets,2e octets,3e octets,4e octets";
                fichierEeprom.WriteLine(ligne);

                Serial_Communication("?SVN");

                ///////// recuperation des parametres /////////////////
                for (int i = 0; i < 4095; i = i + 4)
                {
                    // Columns are address, hex address, value, low and high 16-bit words, then the
                    // four bytes from least significant upward. Example: 0x41424344 gives words
                    // 17220 and 16706 and bytes 68, 67, 66, 65.
                    ligne = i + ",";
                    ligne += i.ToString("X") + ",";
                    string message = Serial_Communication("eeprom:" + i.ToString());
                    uint msg_uint = 0;
                    // A reply that does not parse becomes 0, so the row still gets written.
                    uint.TryParse(message, out msg_uint);
                    ligne += msg_uint.ToString() + ",";
                    ligne += (msg_uint & 0xffff) + ",";
                    ligne += ((msg_uint & 0xffff0000) >> 16).ToString() + ",";
                    ligne += (msg_uint & 0xff) + ",";
                    ligne += ((msg_uint & 0xff00) >> 8) + ",";
                    ligne += ((msg_uint & 0xff0000) >> 16) + ",";
                    ligne += ((msg_uint & 0xff000000) >> 24) + ",";
                    // pour ASCII
                    uint x = msg_uint & 0xff;
                    uint r = ' ';
                    if ((x > 31) && (x < 127))
                        ligne += Convert.ToChar(x) + " ";
                    else
                        ligne += Convert.ToChar(r) + " ";

                    x = (msg_uint & 0xff00) >> 8;
                    if ((x > 31) && (x < 127))
                        ligne += Convert.ToChar(x) + " ";
                    else
                        ligne += Convert.ToChar(r) + " ";

                    x = (msg_uint & 0xff0000) >> 16;
                    if ((x > 31) && (x < 127))
                        ligne += Convert.ToChar(x) + " ";
                    else
                        ligne += Convert.ToChar(r) + " ";

                    x = (msg_uint & 0xff000000) >> 24;
                    if ((x > 31) && (x < 127))
                        ligne += Convert.ToChar(x) + " ";
                    else
                        ligne += Convert.ToChar(r) + " ";

                    fichierEeprom.WriteLine(ligne);
                }

                Serial_Communication("?SVF");

                fichierEeprom.Flush();
                fichierEeprom.Close();

                textBox_reponse.Text = "Completed";
                return;
            }
            textBox_reponse.Text = "???";
        }

        /// <summary>
        /// Reached through the "loglist:" prefix. It accepts only a 1025-line file whose first line
        /// is exactly the dump header, and writes each row back with "eeprom:&lt;address&gt;
        /// &lt;value&gt;" between ?SVN and ?SVS. Blank lines are dropped by RemoveEmptyEntries, so
        /// they shift the line count.
        /// </summary>
        private void load_file_slim()
        {
            loadFileDialogEeprom.FileName = String.Empty;
            if (loadFileDialogEeprom.ShowDialog() == System.Windows.Forms.DialogResult.OK && loadFileDialogEeprom.FileName.Length > 0)
            {
                string[] fichier_slim_tab = System.IO.File.ReadAllText(loadFileDialogEeprom.FileName).Split(new[] { '\n', '\r' },
                                  StringSplitOptions.RemoveEmptyEntries);
                if (fichier_slim_tab.Length == 1025 && fichier_slim_tab[0] == "Décalage mémoire ,Contenu à l'adresse (hexa),Contenu à l'adresse (décimal),Contenu 1er mot 16 bits,2e mot 16 bits,1er octets,2e octets,3e octets,4e octets")
                {
                    Serial_Communication("?SVN");
                    int etape = 1;
                    for (; etape < 1025; etape++)
                    {
                        // Rows are split on commas. Column 0 is the address and column 2 the decimal
                        // value. A row with fewer than 9 fields stops the upload, and the result
                        // is then reported as a file error.
                        string[] tab_ligne = fichier_slim_tab[etape].Split(new char[] { ',' });
                        if (tab_ligne.Length <= 8)
                        {
                            break;
                        }
                        Serial_Communication("eeprom:" + tab_ligne[0] + " " + tab_ligne[2]);
                    }
                    Serial_Communication("?SVS");
                    // etape reaches 1025 only when every row was sent; an earlier break leaves it
                    // lower.
                    if (etape == 1025)
                    {
                        textBox_reponse.Text = "Upload successful";
                    }
                    else
                    {
                        textBox_reponse.Text = "Upload fail, file error";
                    }
                }
                else
                {
                    textBox_reponse.Text = "Upload fail, wrong file";
                }
                button_Del.Focus();
            }
        }

        /// <summary>
        /// Queues a comment for the next CSV row, only while the plain log runs; commands are
        /// joined with '|'. For example, "p 10" then "L1" gives "p 10|L1". sequence_log_timer
        /// writes and clears it.
        /// </summary>
        private void maj_commandes_supp(string commande)
        {
            if (memo)
            {
                if (c_Commentaire != string.Empty)
                {
                    c_Commentaire += "|";
                }
                c_Commentaire += commande;
            }
        }

        /// <summary>
        /// Starts memorization after a save dialog, or stops it when one is already running. On
        /// non-serial routes, PortRS232 is overwritten with "serial port" for the file name, and
        /// that value stays in the field.
        /// </summary>
        private void Menu_Serial_EEPROM()
        {
            if (slim_program_actif == false)
            {
                String d_time = DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Hour + "h" + DateTime.Now.Minute; // mois,jour,h,m
                string nom_fichier;
                if (type_interface_actuelle != ConnectionKind.SERIAL_RS232)
                {
                    PortRS232 = "serial port";
                }
                switch (type_produit)
                {
                    case "LCX":
                    case "LPX":
                        nom_fichier = PortRS232 + "-LCX-" + d_time + "_slim.csv";
                        break;
                    case "LMX":
                        nom_fichier = PortRS232 + "-LMX-" + d_time + "_slim.csv";
                        slim_param_active = true;
                        break;
                    case "LSX":
                        nom_fichier = PortRS232 + "-LSX-" + d_time + "_slim.csv";
                        slim_param_active = true;
                        break;
                    case "LRX":
                        nom_fichier = PortRS232 + "-LRX-" + d_time + "_slim.csv";
                        break;
                    default:
                        nom_fichier = PortRS232 + "-LBX-" + d_time + "_slim.csv";
                        break;
                }
                if (sn.StartsWith("SN"))
                {
                    nom_fichier = sn + "-" + nom_fichier;
                }
                FileSaveLogList.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                FileSaveLogList.FileName = nom_fichier;
                if (FileSaveLogList.ShowDialog() == System.Windows.Forms.DialogResult.OK && FileSaveLogList.FileName.Length > 0)
                {
                    debut_slim(FileSaveLogList.FileName);
                    textBox_reponse.Text = "Memorization running";
                    button_Del.Focus();
                    return;
                }
                textBox_reponse.Text = "Memorization cancelled";
                return;
            }
            // Called while a memorization runs, so the same command text cancels it.
            arret_slim();
            textBox_reponse.Text = "Memorization cancelled";
        }

        /// <summary>
        /// Starts a log list whose output file goes in chemin_memo, named like the memorization
        /// file but ending in _list.csv. fichier_liste empty means the list is picked in a dialog.
        /// Nothing starts while a list already runs or when the directory setting is empty.
        /// </summary>
        private void debut_log_list(string fichier_liste)
        {
            if (loglist_program_actif == false)
            {
                String d_time = DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Hour + "h" + DateTime.Now.Minute; // mois,jour,h,m
                string rechercheCO;
                if (type_interface_actuelle != ConnectionKind.SERIAL_RS232)
                {
                    PortRS232 = "serial port";
                }
                switch (type_produit)
                {
                    case "LCX":
                    case "LPX":
                        rechercheCO = PortRS232 + "-LCX-" + d_time + "_list.csv";
                        break;
                    case "LMX":
                        rechercheCO = PortRS232 + "-LMX-" + d_time + "_list.csv";
                        slim_param_active = true;
                        break;
                    case "LSX":
                        rechercheCO = PortRS232 + "-LSX-" + d_time + "_list.csv";
                        slim_param_active = true;
                        break;
                    case "LRX":
                        rechercheCO = PortRS232 + "-LRX-" + d_time + "_list.csv";
                        break;
                    default:
                        rechercheCO = PortRS232 + "-LBX-" + d_time + "_list.csv";
                        break;
                }
                if (sn.StartsWith("SN"))
                {
                    rechercheCO = sn + "-" + rechercheCO;
                }
                if (chemin_memo != string.Empty)
                {
                    debut_memorisation(chemin_memo + "\\" + rechercheCO, fichier_liste);
                    textBox_reponse.Text = "Log List";
                    button_Del.Focus();
                    return;
                }
                textBox_reponse.Text = "Log directory not set";
            }
        }

        private void read_create_EEPROM()
        {
            loadFileDialog.FileName = string.Empty;
            if (loadFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && loadFileDialog.FileName.Length > 0)
            {
                string[] fichier_tab = System.IO.File.ReadAllText(loadFileDialog.FileName).Split(new[] { '\n', '\r' },
                                  StringSplitOptions.RemoveEmptyEntries);
                string[] gpserialfile_tab = new string[fichier_tab.Length];
                for (int i = 0; i < fichier_tab.Length; i++)
                {
                    gpserialfile_tab[i] = decrypt(fichier_tab[i], i).Trim().Replace("_", " ");
                }

                if ((gpserialfile_tab[0] == sn) || (gpserialfile_tab[0] == "XXX"))
                {
                    Serial_Communication("?SVN");
                    for (int etape = 1; etape < gpserialfile_tab.Length; etape++)
                    {
                        Serial_Communication(gpserialfile_tab[etape]);
                    }
                    Serial_Communication("?SVS");
                    textBox_reponse.Text = "Upload successful";
                }
                else
                {
                    textBox_reponse.Text = "Upload fail, wrong file";
                }
                button_Del.Focus();
            }
        }

        /// <summary>
        /// Keys.Enter and Keys.Return share the same key code. Copy, cut and paste are handled
        /// explicitly in KeyUp.
        /// </summary>
        private void textBox_SERVICE_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                acces_secure(sender, e);
            }
            if (e.Control && e.KeyCode == Keys.V)
            {
                textBox_SERVICE.Paste();
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                textBox_SERVICE.Copy();
            }
            if (e.Control && e.KeyCode == Keys.X)
            {
                textBox_SERVICE.Cut();
            }
        }

        /// <summary>
        /// The LNCC route has no local port, so it always reports open; the Boxx route asks Boxx,
        /// and the serial route uses interface_connectee.
        /// </summary>
        private bool port_ouvert()
        {
            if (type_interface_actuelle == ConnectionKind.ORPHEUS_SPI)
            {
                return Boxx.IsOpen;
            }
            if (type_interface_actuelle == ConnectionKind.LNCC_CBI_8Bits_SPI)
            {
                return true;
            }
            return interface_connectee;
        }

        /// <summary>
        /// Refreshes the setpoint, lasing toggle and mode buttons by querying the head or the
        /// parent. Each control update detaches its change handler first, so the refresh does not
        /// send commands back.
        /// </summary>
        public void maj_interface()
        {
            L_Unite.Text = "mW";
            if (port_ouvert())
            {
                SL_Interlocks.Text = string.Empty;
                L_Unite.Text = "mW";
                string valeur_puissance;

                // In the aom case, the integer part of the reply before '.', ' ' or '%' sets the
                // trackbar; any failure sets it to the maximum.
                if ((PreInitType & PanelFlags.ReglageOrderMafac) == PanelFlags.ReglageOrderMafac) // aom 1 ou 2
                {
                    if (ordre_aom == 1)
                    {
                        valeur_puissance = parent_lncc.Send("aom1:power?");
                    }
                    else
                    {
                        valeur_puissance = parent_lncc.Send("aom2:power?");
                    }
                    TB_Puissance.Enabled = true;
                    Val_Puissance.Enabled = true;
                    TB_Puissance.Minimum = 0;
                    TB_Puissance.Maximum = valeur_max_tete;
                    TB_Puissance.ValueChanged -= TrackBar_Power_Tension_ValueChanged;
                    try
                    {
                        TB_Puissance.Value = System.Convert.ToInt32(valeur_puissance.Split(new char[] { '.', ' ', '%' })[0]);
                    }
                    catch
                    {
                        TB_Puissance.Value = valeur_max_tete;
                    }
                    TB_Puissance.ValueChanged += TrackBar_Power_Tension_ValueChanged;
                    Val_Puissance.Text = valeur_puissance;
                    PB_Puissance.Maximum = valeur_max_tete;
                }
                else if ((PreInitType & PanelFlags.ReglageOrderMpa) == PanelFlags.ReglageOrderMpa)
                {
                    valeur_puissance = parent_lncc.Send("CBH:power? " + position_lncc.ToString());
                    TB_Puissance.Enabled = true;
                    Val_Puissance.Enabled = true;
                    TB_Puissance.Minimum = 0;
                    TB_Puissance.Maximum = valeur_max_tete;
                    TB_Puissance.ValueChanged -= TrackBar_Power_Tension_ValueChanged;
                    try
                    {
                        TB_Puissance.Value = System.Convert.ToInt32(valeur_puissance.Split(new char[] { '.', ' ', '%' })[0]);
                    }
                    catch
                    {
                        TB_Puissance.Value = valeur_max_tete;
                    }
                    TB_Puissance.ValueChanged += TrackBar_Power_Tension_ValueChanged;
                    Val_Puissance.Text = valeur_puissance;
                    PB_Puissance.Maximum = valeur_max_tete;
                }
                else
                {
                    // Standalone: ?SP is in W and the bar in mW. For example, "0.0500" gives 50
                    // and "50.00". A value above Maximum makes Value throw, so with a maximum of
                    // 100, "0.2000" ends in the catch at 100.
                    valeur_puissance = Serial_Communication("?SP");
                    valeur_puissance_max = 0;
                    TB_Puissance.Enabled = true;
                    Val_Puissance.Enabled = true;
                    TB_Puissance.Minimum = 0;
                    TB_Puissance.Maximum = valeur_max_tete + 1;
                    TB_Puissance.ValueChanged -= TrackBar_Power_Tension_ValueChanged;
                    try
                    {
                        // float.Parse here uses the current culture.
                        float x = float.Parse(valeur_puissance);
                        TB_Puissance.Value = (int)(x * 1000);
                        Val_Puissance.Text = (x * 1000).ToString("F", numberFormat);
                    }
                    catch
                    {
                        // With valeur_puissance_max at 0, this is (100 × max) / 100, which is the
                        // maximum itself.
                        TB_Puissance.Value = (100 + valeur_puissance_max) * valeur_max_tete / 100;
                    }
                    TB_Puissance.ValueChanged += TrackBar_Power_Tension_ValueChanged;
                    PB_Puissance.Maximum = TB_Puissance.Maximum;
                }

                string etat_laser = Serial_Communication("?L");
                switch (etat_laser)
                {
                    case "0":
                        ShowLaser(false);
                        break;
                    case "1":
                        ShowLaser(true);
                        break;
                    default:
                        ShowLaser(false);
                        break;
                }

                // Aom heads take modulation and external state from the parent and return here,
                // skipping the checks below.
                if (ordre_aom != 0) // si appartient a un module
                {
                    int val_mod = 0;
                    if (ordre_aom == 1)
                    {
                        int.TryParse(parent_lncc.Send("aom1:modulation:state?"), out val_mod);
                    }
                    else
                    {
                        int.TryParse(parent_lncc.Send("aom2:modulation:state?"), out val_mod);
                    }
                    // Checking RB_CW unchecks RB_Modulation in the same group, which raises its
                    // event, so the handler is off for both branches.
                    RB_Modulation.CheckedChanged -= Modulation_CheckedChanged;
                    if (val_mod > 0)
                    {
                        RB_Modulation.Checked = true;
                    }
                    else
                    {
                        RB_CW.Checked = true;
                    }
                    RB_Modulation.CheckedChanged += Modulation_CheckedChanged;

                    int valeur_direct_mode = 0;
                    if (ordre_aom == 1)
                    {
                        int.TryParse(parent_lncc.Send("aom1:external_direct?"), out valeur_direct_mode);
                    }
                    else
                    {
                        int.TryParse(parent_lncc.Send("aom2:external_direct?"), out valeur_direct_mode);
                    }
                    // Likewise, checking RB_Interne unchecks RB_Externe.
                    RB_Externe.CheckedChanged -= Externe_CheckedChanged;
                    if (valeur_direct_mode > 0)
                    {
                        RB_Externe.Checked = true;
                    }
                    else
                    {
                        RB_Interne.Checked = true;
                    }
                    RB_Externe.CheckedChanged += Externe_CheckedChanged;
                    return;
                }
                if ((PreInitType & PanelFlags.ReglageMAM) == PanelFlags.ReglageMAM || (PreInitType & PanelFlags.ReglageMPA) == PanelFlags.ReglageMPA)
                {
                    RB_Modulation.CheckedChanged -= Modulation_CheckedChanged;
                    // On these layouts, a ?CW reply of "1" shows as Modulation on.
                    if (Serial_Communication("?CW") == "1")
                    {
                        RB_Modulation.Checked = true;
                    }
                    else
                    {
                        RB_CW.Checked = true;
                    }
                    RB_Modulation.CheckedChanged += Modulation_CheckedChanged;
                    return;
                }
                if (numero_ligne != 0)
                {
                    int valeur_direct_mode = 0;
                    if (numero_ligne == 1)
                    {
                        if (int.TryParse(parent_lncc.Send("aom1:direct_mode?"), out valeur_direct_mode) == false)
                        {
                            GP_Mode.Visible = false;
                        }
                    }
                    else if (numero_ligne == 2)
                    {
                        if (int.TryParse(parent_lncc.Send("aom2:direct_mode?"), out valeur_direct_mode) == false)
                        {
                            GP_Mode.Visible = false;
                        }
                    }
                    else
                    {
                        GP_Mode.Visible = false;
                    }
                    RB_Modulation.CheckedChanged -= Modulation_CheckedChanged;
                    if (valeur_direct_mode > 0)
                    {
                        RB_Modulation.Checked = true;
                    }
                    else
                    {
                        RB_CW.Checked = true;
                    }
                    RB_Modulation.CheckedChanged += Modulation_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// Turns the status replies into the display. A ?F reply other than "0" means Fault. ?L "1"
        /// with ?PA within 0.0003 of ?SP means Laser ON; for example, 0.0498 against 0.0500 is ON
        /// and 0.0490 is Ramping. Anything else means Laser OFF. A running memorization then
        /// overrides the status label.
        /// </summary>
        private void maj_affichage()
        {
            int valeur_barre = 0;
            string puissance_lue;
            float puissance;
            if (tab_reponses[6] != "0")
            {
                Bt_Etat.Text = "Fault";
                SL_Etat.Text = Bt_Etat.Text;
                panel_Laser.Visible = false;
                SL_Etat.BackColor = Color.OrangeRed;
                ShowLaser(false);
                Bt_On.Visible = false;
                Bt_Off.Visible = false;
                Bt_Reset.Visible = true;
                laser_actif = false;
            }
            else if (tab_reponses[0] == "1")
            {
                float consigne;
                try
                {
                    consigne = float.Parse(tab_reponses[3], numberFormat);
                }
                catch
                {
                    consigne = 0f;
                }
                float mesure;
                try
                {
                    mesure = float.Parse(tab_reponses[4], numberFormat);
                }
                catch
                {
                    mesure = 0f;
                }
                if (mesure > consigne - 0.0003 && mesure < consigne + 0.0003)
                {
                    Bt_Etat.Text = "Laser ON";
                    SL_Etat.Text = Bt_Etat.Text;
                    panel_Laser.Visible = true;
                    SL_Etat.BackColor = Color.LightGreen;
                    Bt_On.Visible = true;
                    Bt_Off.Visible = true;
                    Bt_Reset.Visible = false;
                    Bt_Off.BackColor = SystemColors.Control;
                    Bt_On.BackColor = Color.LightGreen;
                    ShowLaser(true);
                    laser_actif = true;
                }
                else
                {
                    Bt_Etat.Text = "Ramping";
                    SL_Etat.Text = Bt_Etat.Text;
                    panel_Laser.Visible = true;
                    SL_Etat.BackColor = Color.Orange;
                    Bt_On.Visible = true;
                    Bt_Off.Visible = true;
                    Bt_Reset.Visible = false;
                    Bt_Off.BackColor = SystemColors.Control;
                    Bt_On.BackColor = Color.LightGreen;
                    ShowLaser(true);
                    laser_actif = true;
                }
            }
            else
            {
                Bt_Etat.Text = "Laser OFF";
                SL_Etat.Text = Bt_Etat.Text;
                panel_Laser.Visible = false;
                SL_Etat.BackColor = Color.Orange;
                Bt_On.Visible = true;
                Bt_Off.Visible = true;
                Bt_Off.BackColor = Color.OrangeRed;
                Bt_On.BackColor = SystemColors.Control;
                ShowLaser(false);
                Bt_Reset.Visible = false;
                laser_actif = false;
            }
            SL_Vide.Text = string.Empty;
            if (slim_program_actif)
            {
                SL_Etat.Text = "Memorization";
                panel_Laser.Visible = true;
                SL_Etat.BackColor = Color.Orange;
                Bt_On.Visible = false;
                Bt_Off.Visible = true;
                Bt_Reset.Visible = false;
                Bt_Off.BackColor = SystemColors.Control;
                Bt_On.BackColor = Color.LightGreen;
            }
            // Shows the first token of the ?BU reply; the hours label and status field share it.
            L_Fermeture.Text = after_line_break(tab_reponses[1]).Split(new char[] { ' ' })[0];
            SL_Heures.Text = L_Fermeture.Text;
            if (laser_actif == false)
            {
                puissance_lue = "0.0";
            }
            else
            {
                // Only an active laser shows ?PA; its first token, in W, is multiplied by 1000
                // into mW below.
                puissance_lue = tab_reponses[4].Split(new char[] { ' ' })[0];
            }
            try
            {
                puissance = float.Parse(puissance_lue, numberFormat);
                puissance *= 1000f;
                L_Val_Puissance.Text = puissance.ToString("F", numberFormat);
                L_P_Puissance.Text = L_Val_Puissance.Text + "mW";
                SL_Puissance.Text = L_P_Puissance.Text;
            }
            catch
            {
                puissance = 0f;
            }
            try
            {
                // valeur_barre is the integer part of the mW label, for example "42.60" gives 42;
                // it stays 0 when that text does not parse.
                valeur_barre = System.Convert.ToInt32(L_Val_Puissance.Text.Split(new char[] { '.' })[0]);
            }
            catch
            {
            }
            if (type_liaison == LinkKind.Modulaser)
            {
                // Builds ?LS from the text after the first 'L' in entete_lncc. For example, a
                // header "L2 " gives "?LS2". Replies "0"/"OFF" and "1"/"ON" set the run toggle
                // without firing its handler, and any other reply leaves it as it is.
                string commande = "?LS" + entete_lncc.Split(new char[] { 'L' })[1].TrimEnd();
                string etat = parent_lncc.Send(commande);
                if (etat == "0" || etat == "OFF")
                {
                    L_Demarrage.Text = "Start";
                    L_Demarrage.BackColor = Color.Orange;
                    TS_Selection_CW_Pulse.CheckedChanged -= TS_Selection_CW_Pulse_CheckedChanged;
                    TS_Selection_CW_Pulse.Checked = false;
                    TS_Selection_CW_Pulse.CheckedChanged += TS_Selection_CW_Pulse_CheckedChanged;
                }
                else if (etat == "1" || etat == "ON")
                {
                    L_Demarrage.Text = "Stop";
                    L_Demarrage.BackColor = Color.LightGreen;
                    TS_Selection_CW_Pulse.CheckedChanged -= TS_Selection_CW_Pulse_CheckedChanged;
                    TS_Selection_CW_Pulse.Checked = true;
                    TS_Selection_CW_Pulse.CheckedChanged += TS_Selection_CW_Pulse_CheckedChanged;
                }
            }
            if ((PreInitType & PanelFlags.ReglageOrderMafac) != PanelFlags.ReglageOrderMafac && (PreInitType & PanelFlags.ReglageOrderMpa) != PanelFlags.ReglageOrderMpa)
            {
                // The setpoint is overwritten only when the user is not editing it, the reply has
                // no "rror", and the value is at most the maximum plus 1.
                if (!TB_Puissance.Focused && !Val_Puissance.Focused && !tab_reponses[3].Contains("rror") && Val_Puissance.Enabled)
                {
                    TB_Puissance.ValueChanged -= TrackBar_Power_Tension_ValueChanged;
                    float consigne_mw;
                    try
                    {
                        consigne_mw = float.Parse(tab_reponses[3], numberFormat) * 1000f;
                        if (consigne_mw <= valeur_max_tete + 1)
                        {
                            TB_Puissance.Value = (int)consigne_mw;
                            Val_Puissance.Text = consigne_mw.ToString("F", numberFormat);
                        }
                    }
                    catch
                    {
                        TB_Puissance.Value = 0;
                    }
                    TB_Puissance.ValueChanged += TrackBar_Power_Tension_ValueChanged;
                }
                try
                {
                    PB_Puissance.Value = valeur_barre;
                }
                catch
                {
                }
            }
            else
            {
                // Aom and Mpa heads show a percentage. Convert.ToInt16 rounds, so 42.6 gives 43
                // with valeur_puissance_max at 0.
                PB_Puissance.Value = (int)System.Convert.ToInt16(puissance * 100f / (100 + valeur_puissance_max));
                L_Val_Puissance.Text += "%";
            }
        }

        /// <summary>
        /// Updates the toggle only when it differs from state, with its handler detached so no l1
        /// or l0 is sent.
        /// </summary>
        private void ShowLaser(Boolean state)
        {
            if (state && !TS_Activation_Lasing.Checked || !state && TS_Activation_Lasing.Checked)
            {
                TS_Activation_Lasing.CheckedChanged -= TS_Activation_Lasing_CheckedChanged;
                TS_Activation_Lasing.Checked = state;
                TS_Activation_Lasing.CheckedChanged += TS_Activation_Lasing_CheckedChanged;
            }
        }

        /// <summary>
        /// Runs every second on the UI thread. It asks for a status cycle unless a log list or
        /// curve run holds the line, then advances whichever sequence is active by one step.
        /// </summary>
        private void controle_pool_Tick(object sender, EventArgs e)
        {
            if (port_ouvert())
            {
                acces_commande = !loglist_program_actif && !gestion_courbes;
            }
            date_debut_maj = DateTime.Now;
            if (slim_program_actif)
            {
                sequence_slim();
            }
            if (loglist_program_actif)
            {
                sequence_loglist();
            }
        }

        /// <summary>
        /// Advances the memorization by one state per tick and then updates PB_Fichier. Every row
        /// it writes goes through crypt with the running position_crypt.
        /// </summary>
        private void sequence_slim()
        {
            TimeSpan duree;
            switch (etape_micro)
            {
                // Writes one scrambled "entry,reply" row per liste_parametres_memo entry.
                // programme_eeprom 4 stops here; otherwise the scrambled "Time,…" header follows
                // and the run moves to Debut.
                case LaserParams.Sauvegarde:
                    string ligne = string.Empty;
                    foreach (string parametre in liste_parametres_memo)
                    {
                        ligne = parametre;
                        ligne = ligne + "," + Serial_Communication(ligne);
                        fichierMemo.WriteLine(crypt(ligne, position_crypt));
                        position_crypt++;
                    }
                    if (programme_eeprom == 4)
                    {
                        arret_slim();
                        textBox_reponse.Text = "Memorization failed";
                    }
                    else
                    {
                        ligne = "Time,";
                        for (int i = 0; i < tab_commandes_extra.Length; i++)
                        {
                            ligne += tab_commandes_extra[i];
                            ligne += ",";
                        }
                        fichierMemo.WriteLine(crypt(ligne, position_crypt));
                        position_crypt++;
                        etape_micro = LaserParams.Debut;
                    }
                    break;

                // The ?ALM reply from index 4 onward is read as an integer, and a parse failure
                // counts as 253. 253 goes to Defaut; 251 and 252 keep waiting up to 15 s from
                // debut_duree and then go to Defaut; any other code retries Debut.
                case LaserParams.AttenteAlarme:
                    string alarme = Serial_Communication("?ALM");
                    int code_alarme;
                    try
                    {
                        alarme = alarme.Substring(4);
                        code_alarme = System.Convert.ToInt32(alarme);
                    }
                    catch
                    {
                        code_alarme = 253;
                    }
                    if (code_alarme == 253)
                    {
                        etape_micro = LaserParams.Defaut;
                    }
                    else if (code_alarme != 251 && code_alarme != 252)
                    {
                        etape_micro = LaserParams.Debut;
                    }
                    else
                    {
                        TimeSpan attente = DateTime.Now.Subtract(debut_duree);
                        if (attente.TotalSeconds > 15d)
                        {
                            etape_micro = LaserParams.Defaut;
                        }
                    }
                    break;

                // Restarts debut_duree. A Fault state is cleared with CF before waiting. Otherwise
                // programmes 1 and 3 apply slm:set and go to Surveillance, and the others write
                // the read values back with slm:c lowered by 2. For example, puiss_on 5.00 gives a
                // sweep start of 3.00.
                case LaserParams.Debut:
                    debut_duree = DateTime.Now;
                    if (Serial_Communication("?STA").Contains("Fault"))
                    {
                        Serial_Communication("CF");
                        etape_micro = LaserParams.AttenteAlarme;
                    }
                    else
                    {
                        Serial_Communication("slm:reset");
                        try
                        {
                            // Reads the four slm parameters. If any read fails, ErreurLecture is
                            // set and the step ends there.
                            valeur_puiss = System.Convert.ToInt32(Extra_Serial_Communication("?slm:p"), numberFormat);
                            valeur_duty_cycle = System.Convert.ToDouble(Extra_Serial_Communication("?slm:d"), numberFormat);
                            puiss_on = System.Convert.ToDouble(Extra_Serial_Communication("?slm:c"), numberFormat);
                            puiss_off = System.Convert.ToDouble(Extra_Serial_Communication("?slm:o"), numberFormat);
                        }
                        catch
                        {
                            etape_micro = LaserParams.ErreurLecture;
                            break;
                        }
                        if (programme_eeprom == 1 || programme_eeprom == 3)
                        {
                            Serial_Communication("slm:set");
                            etape_micro = LaserParams.Surveillance;
                        }
                        else
                        {
                            Serial_Communication("slm:p " + valeur_puiss.ToString());
                            Serial_Communication("slm:d " + valeur_duty_cycle.ToString(numberFormat));
                            puiss_dif = puiss_on - 2d;
                            Serial_Communication("slm:c " + puiss_dif.ToString(numberFormat));
                            etape_micro = LaserParams.Verrouillage;
                        }
                    }
                    break;

                // BUSY keeps waiting. LOCKED starts the first sweep and sets duree_totale to the
                // elapsed time plus 3600 s. FAIL and anything else go to Echec, but the 5 minute
                // check below runs after the switch and sends the run to Balayage1 whatever the
                // reply.
                case LaserParams.Verrouillage:
                    duree = DateTime.Now.Subtract(debut_duree);
                    switch (Extra_Serial_Communication("?ALM"))
                    {
                        case "BUSY":
                            break;
                        case "FAIL":
                            etape_micro = LaserParams.Echec;
                            break;
                        case "LOCKED":
                            selection_max = true;
                            etape_micro = LaserParams.Balayage1;
                            duree_totale = (int)(duree.TotalSeconds + 2400d + 1200d);
                            break;
                        default:
                            etape_micro = LaserParams.Echec;
                            break;
                    }
                    if (duree > new TimeSpan(0, 5, 0))
                    {
                        selection_max = true;
                        etape_micro = LaserParams.Balayage1;
                    }
                    break;

                // Each sweep state moves puiss_dif by 0.01 per tick up to puiss_on + 2, then back
                // down to puiss_on − 2. That is about 400 ticks each way, about 800 s per state at
                // the 1 s tick and about 2400 s for all three.
                case LaserParams.Balayage1:
                    if (selection_max)
                    {
                        puiss_dif += 0.01;
                        selection_max = puiss_dif < puiss_on + 2d;
                    }
                    else
                    {
                        puiss_dif -= 0.01;
                        if (puiss_dif <= puiss_on - 2d)
                        {
                            selection_max = true;
                            etape_micro = LaserParams.Balayage2;
                        }
                    }
                    Serial_Communication("slm:c " + puiss_dif.ToString("0.00", numberFormat));
                    break;

                case LaserParams.Balayage2:
                    if (selection_max)
                    {
                        puiss_dif += 0.01;
                        selection_max = puiss_dif < puiss_on + 2d;
                    }
                    else
                    {
                        puiss_dif -= 0.01;
                        if (puiss_dif <= puiss_on - 2d)
                        {
                            selection_max = true;
                            // Integer arithmetic raises the power by 2 %, for example 250 gives
                            // 255, before slm:mem.
                            Serial_Communication("slm:p " + (valeur_puiss * 102 / 100).ToString());
                            Serial_Communication("slm:mem");
                            etape_micro = LaserParams.Balayage3;
                        }
                    }
                    Serial_Communication("slm:c " + puiss_dif.ToString("0.00", numberFormat));
                    break;

                case LaserParams.Balayage3:
                    if (selection_max)
                    {
                        puiss_dif += 0.01;
                        selection_max = puiss_dif < puiss_on + 2d;
                    }
                    else
                    {
                        puiss_dif -= 0.01;
                        if (puiss_dif <= puiss_on - 2d)
                        {
                            selection_max = true;
                            etape_micro = LaserParams.Restitution;
                        }
                    }
                    Serial_Communication("slm:c " + puiss_dif.ToString("0.00", numberFormat));
                    break;

                // Leaves the sweep by setting slm:c to puiss_on + puiss_off, then restarts
                // debut_duree for Surveillance.
                case LaserParams.Restitution:
                    Serial_Communication("slm:end");
                    Serial_Communication("slm:reset");
                    puiss_dif = puiss_on + puiss_off;
                    Serial_Communication("slm:c " + puiss_dif.ToString("0.00", numberFormat));
                    Serial_Communication("slm:set");
                    etape_micro = LaserParams.Surveillance;
                    debut_duree = DateTime.Now;
                    break;

                case LaserParams.Surveillance:
                    duree = DateTime.Now.Subtract(debut_duree);
                    // After 20 minutes the run stops as failed, except for programme_eeprom 3.
                    if (duree > new TimeSpan(0, 20, 0) && programme_eeprom != 3)
                    {
                        arret_slim();
                        textBox_reponse.Text = "Memorization failed";
                    }
                    break;

                case LaserParams.Defaut:
                    arret_slim();
                    textBox_reponse.Text = "Fault";
                    break;

                case LaserParams.ErreurLecture:
                    arret_slim();
                    textBox_reponse.Text = "Memorization failed";
                    break;

                case LaserParams.Echec:
                    // Restores slm:c to puiss_on + puiss_off before stopping.
                    puiss_dif = puiss_on + puiss_off;
                    Serial_Communication("slm:c " + puiss_dif.ToString("0.00", numberFormat));
                    arret_slim();
                    textBox_reponse.Text = "Memorization failed";
                    break;
            }
            duree = DateTime.Now.Subtract(date_debut);
            try
            {
                // The cast applies to TotalSeconds before the integer division. For example, 600 s
                // of 1200 gives 50. A duree_totale of 0, or a result outside the bar range, throws
                // and is ignored.
                PB_Fichier.Value = (int)duree.TotalSeconds * 100 / duree_totale;
            }
            catch
            {
            }
        }

        private void BtMemo_Click(object sender, EventArgs e)
        {
            try
            {
                if (memo == false)  // si boutton non enfoncé
                {
                    lance_log();
                }
                else
                {
                    arret_log();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the plain CSV log. The name comes from the window title with " LNCC:" removed and
        /// spaces turned into '_', plus month-day-hour"h"minute, all two-digit, and _log. An
        /// existing file gets -2, -3 and so on. Without a valid directory setting, the file goes to
        /// the current directory.
        /// </summary>
        private void lance_log() // debut d'un enregistrement
        {
            date_debut = DateTime.Now;
            String d_time = System.DateTime.Now.Month.ToString("D2") + "-" + System.DateTime.Now.Day.ToString("D2") + "-" + System.DateTime.Now.Hour.ToString("D2") + "h" + System.DateTime.Now.Minute.ToString("D2"); // mois,jour,h,m
            string name_file = this.Text.Replace(" LNCC:", " ").Replace(' ', '_') + "-" + d_time + "_log";

            if ((Directory.Exists(chemin_memo)) && (chemin_memo != string.Empty))
            {
                if (File.Exists(chemin_memo + "\\" + name_file + ".csv") == true)
                {
                    int j = 2;
                    while (File.Exists(chemin_memo + "\\" + name_file + "-" + j.ToString() + ".csv") == true)
                    {
                        j++;
                    }
                    name_file = name_file + "-" + j.ToString();
                }
                fichierMemo = new StreamWriter(chemin_memo + "\\" + name_file + ".csv");
            }
            else
            {
                if (File.Exists(Directory.GetCurrentDirectory() + "\\" + name_file + ".csv") == true)
                {
                    int j = 2;
                    while (File.Exists(Directory.GetCurrentDirectory() + "\\" + name_file + "-" + j.ToString() + ".csv") == true)
                    {
                        j++;
                    }
                    name_file = name_file + "-" + j.ToString();
                }
                fichierMemo = new StreamWriter(name_file + ".csv");
            }

            string ligne = "Time,";
            for (int i = 0; i < tab_commandes_extra.Length; i++)
            {
                ligne += tab_commandes_extra[i];
                ligne += ",";
            }
            // The header row is flushed at once so the file is readable while the log runs.
            fichierMemo.WriteLine(ligne);
            fichierMemo.Flush();
            BtMemo.Text = "OFF LOG";
            memo = true;
        }

        /// <summary>
        /// Prepares memorization state before setting slim_program_actif last, so the next
        /// controle_pool tick sees it complete. The default extra list is restored. duree_totale is
        /// 1200 for programme 1 and 3900 otherwise; 3900 equals the 300 s lock limit plus the 2400
        /// s of sweeps plus the 1200 s Surveillance window.
        /// </summary>
        private void debut_slim(string nomFichier) // debut de la memorisation
        {
            date_debut = DateTime.Now;
            if (memo)
            {
                arret_log();
            }
            Serial_Communication("log:clear");
            Serial_Communication("slm:reset");
            fichierMemo = new StreamWriter(nomFichier);
            // Restarting the key offset at 0 keeps row i paired with offset i, as
            // read_create_EEPROM expects.
            position_crypt = 0;
            tab_commandes_extra = new string[] { "?L", "?BU", "?BV", "?SP", "?PA", "?TCS", "?F" };
            if (programme_eeprom == 1)
            {
                duree_totale = 1200;
            }
            else
            {
                duree_totale = 3900;
            }
            L_Demarrage.Visible = false;
            PB_Fichier.Value = 0;
            PB_Fichier.Visible = true;
            etape_micro = LaserParams.Sauvegarde;
            log_pool.Interval = 1000d;
            slim_program_actif = true;
        }

        private void debut_memorisation(string nomFichier, string fichier_liste) // debut d'un enregistrement LOG LIST
        {
            int duree_boucles = 0;
            if (memo)
            {
                arret_log();
            }
            this.Height = 170;
            GP_Constantes.Visible = false;
            GP_Mode.Visible = false;
            L_Sequence.Visible = false;
            GP_Lecture_Puissance.Visible = false;
            SL_Vide.Visible = false;
            SL_Interlocks.Visible = false;
            SL_Courant.Visible = false;
            SL_Puissance.Visible = false;
            SL_Heures.Visible = false;
            L_Fermeture.Visible = false;
            L_Ouverture.Visible = false;
            L_Demarrage.Visible = false;
            SL_Temperature.Visible = false;
            PB_Fichier.Location = new Point(10, 130);
            PB_Fichier.Size = new Size(225, 12);
            GP_Commandes_Complementaires.Location = new Point(10, 30);
            textBox_reponse.Location = new Point(9, 55);
            GP_Commandes_Complementaires.Size = new Size(225, 80);
            button_Del.Location = new Point(140, 30);
            Serial_Communication("log:clear");
            fichierMemo = new StreamWriter(nomFichier);

            string contenu = string.Empty;
            if (fichier_liste == string.Empty)
            {
                loadFileDialog.FileName = string.Empty;
                if (loadFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && loadFileDialog.FileName.Length > 0)
                {
                    contenu = System.IO.File.ReadAllText(loadFileDialog.FileName);
                }
            }
            else
            {
                contenu = System.IO.File.ReadAllText(fichier_liste);
            }
            // Splits on the platform newline when present, otherwise on single '\n' or '\r'. Lines
            // starting with '#' and empty lines are then dropped.
            if (contenu.Contains(Environment.NewLine))
            {
                fichier_LogList_tab = contenu.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            }
            else
            {
                fichier_LogList_tab = contenu.Split(new char[] { '\n', '\r' });
            }
            fichier_LogList_tab = fichier_LogList_tab.Where(ligne_liste => !ligne_liste.StartsWith("#")).ToArray();
            fichier_LogList_tab = fichier_LogList_tab.Where(ligne_liste => ligne_liste != string.Empty).ToArray();
            if (fichier_LogList_tab.Length < 2)
            {
                fichierMemo.Close();
                return;
            }
            tab_commandes_extra = fichier_LogList_tab[0].Split(new char[] { ',' });
            string[] boucles = fichier_LogList_tab.Where(ligne_liste => ligne_liste.StartsWith("loop=")).ToArray();
            for (int i = 0; i < boucles.Length; i++)
            {
                duree_boucles += System.Convert.ToInt32(boucles[i].Split(new char[] { '=' })[1]);
            }
            string ligne = "Time,";
            for (int i = 0; i < tab_commandes_extra.Length; i++)
            {
                ligne += tab_commandes_extra[i];
                ligne += ",";
            }
            fichierMemo.WriteLine(ligne);
            date_debut = DateTime.Now;
            log_pool.Interval = 1000d;
            PB_Fichier.Visible = true;
            PB_Fichier.Value = 0;
            etape_loglist = 1;
            numLoop = -1;
            duree_loglisttotale = fichier_LogList_tab.Length + duree_boucles - 1;
            loglist_program_actif = true;
        }

        /// <summary>
        /// Ends memorization: closes the file, sends slm:reset and log:stop, reloads the extra
        /// column list from the slim_parameters setting, and restores the normal log interval.
        /// </summary>
        private void arret_slim()
        {
            slim_program_actif = false;
            fichierMemo.Close();
            Serial_Communication("slm:reset");
            Serial_Communication("log:stop");
            PB_Fichier.Visible = false;
            string parametres = Properties.Settings.Default.slim_parameters;
            tab_commandes_extra = parametres.Split(new char[] { ',' });
            log_pool.Interval = log_interval;
        }

        /// <summary>
        /// Same cleanup as arret_slim, but without slm:reset and without hiding PB_Fichier.
        /// </summary>
        private void arret_loglist()
        {
            loglist_program_actif = false;
            fichierMemo.Close();
            Serial_Communication("log:stop");
            string parametres = Properties.Settings.Default.slim_parameters;
            tab_commandes_extra = parametres.Split(new char[] { ',' });
            log_pool.Interval = log_interval;
        }

        private void arret_log() // fin d'un enregistrement
        {
            memo = false;
            fichierMemo.Close();
            BtMemo.Text = "ON LOG";
        }

        private void TB_Courant_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Val_Courant.Text = TB_Courant.Value.ToString();
                if (type_modele == 12 || type_modele == 19)
                {
                    Val_Courant.Text += "%";
                }
                else
                {
                    Val_Courant.Text += "%";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// For type_modele 12 or 19 it sends slc and reads back ?C. It takes the second space
        /// token's integer part, so for example "C 42.7" gives 42. Otherwise it sends p and, on
        /// "OK", shows aom1:power?. Any parse failure is ignored.
        /// </summary>
        private void TB_Courant_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (type_modele == 12 || type_modele == 19)
                {
                    Serial_Communication("slc " + TB_Courant.Value.ToString());
                    string courant = Serial_Communication("?C");
                    courant = courant.Split(new char[] { ' ' })[1];
                    courant = courant.Split(new char[] { '.' })[0];
                    Val_Courant.Text = courant + "%";
                    TB_Courant.Value = System.Convert.ToInt32(courant);
                }
                else if (Serial_Communication("p " + TB_Courant.Value.ToString()) == "OK")
                {
                    Val_Courant.Text = Serial_Communication("aom1:power?");
                    TB_Courant.Value = System.Convert.ToInt32(Val_Courant.Text.Split(new char[] { '.' })[0]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The button label doubles as the state: OFF turns on, ON turns off, Fault clears, and any
        /// other label turns off.
        /// </summary>
        private void Bt_Etat_Click(object sender, EventArgs e)
        {
            switch (Bt_Etat.Text)
            {
                case "Laser OFF":
                    Serial_Communication("L1");
                    break;
                case "Laser ON":
                    Serial_Communication("L0");
                    break;
                case "Fault":
                    Serial_Communication("CF");
                    break;
                case "Reset":
                    break;
                default:
                    Serial_Communication("L0");
                    break;
            }
        }

        private void L_Sequence_Click(object sender, EventArgs e)
        {
            if (memo == false)
            {
                MessageBox.Show("Log is not running", "syntax error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("Log is running", "syntax error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Clears the poll flags first so later timer ticks start no new cycle. It then closes
        /// every open recorder and the transport. It also closes other MDI windows named
        /// "Fenetre_Cobolt" whose title contains this title, and restacks the parent. MdiParent
        /// must be set, as it is read without a check.
        /// </summary>
        private void fermeture_log(object sender, FormClosingEventArgs e)
        {
            acces_commande = false;
            recup_reponse = false;
            etape_requete = QueryPhase.Attente;
            // pour fermer les log
            if (memo)
            {
                arret_log();
            }
            if (slim_program_actif)
            {
                arret_slim();
            }
            if (loglist_program_actif)
            {
                arret_loglist();
            }
            if (type_interface_actuelle == ConnectionKind.ORPHEUS_SPI)
            {
                Boxx.Close();
            }
            else if (interface_connectee)
            {
                try
                {
                    interface_connectee = false;
                    ComPort.Dispose();
                }
                catch
                {
                }
            }
            int max_screen = MdiParent.MdiChildren.Length;
            Form[] tab_form = new Form[MdiParent.MdiChildren.Length];
            tab_form = MdiParent.MdiChildren;
            for (int i = 0; i < max_screen; i++)
            {
                if ((tab_form[i].Text.Contains(this.Text)) && (tab_form[i].Name == "Fenetre_Cobolt"))
                {
                    tab_form[i].Close();
                }
            }
            epingle = false;
            ((MainWindow)MdiParent).StackPinnedChildren();
        }

        /// <summary>
        /// The LNCC route gets upper-case L1, the direct route lower-case l1; either is queued as a
        /// log comment.
        /// </summary>
        private void Laser_On(object sender, EventArgs e)
        {
            if (entete_lncc != string.Empty)
            {
                Serial_Communication("L1");
                maj_commandes_supp("L1"); // mise a jour des lignes de commandes pour LNCC
                return;
            }
            Serial_Communication("l1");
            maj_commandes_supp("l1");
        }

        /// <summary>
        /// During memorization, OFF only cancels the run, with the same steps as arret_slim, and
        /// sends no L0.
        /// </summary>
        private void Laser_Off(object sender, EventArgs e)
        {
            if (slim_program_actif)
            {
                slim_program_actif = false;
                fichierMemo.Close();
                Serial_Communication("slm:reset");
                Serial_Communication("log:stop");
                PB_Fichier.Visible = false;
                string parametres = Properties.Settings.Default.slim_parameters;
                tab_commandes_extra = parametres.Split(new char[] { ',' });
                log_pool.Interval = log_interval;
                textBox_reponse.Text = "Memorization cancelled";
                return;
            }
            if (entete_lncc != string.Empty)
            {
                Serial_Communication("L0");
                maj_commandes_supp("L0"); // mise a jour des lignes de commandes pour LNCC
                return;
            }
            Serial_Communication("l0");
            maj_commandes_supp("l0");
        }

        /// <summary>
        /// The buttons are reset only when the reply is exactly "Ok".
        /// </summary>
        private void Bt_Reset_Click(object sender, EventArgs e)
        {
            if (Serial_Communication("cf") == "Ok")
            {
                Bt_On.Visible = true;
                Bt_Off.Visible = true;
                Bt_Reset.Visible = false;
                Bt_On.BackColor = SystemColors.Control;
                Bt_Off.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Mirrors the trackbar into the text box with two decimals, for example 50 gives "50.00".
        /// </summary>
        private void TrackBar_Power_Tension_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Val_Puissance.Text = TB_Puissance.Value.ToString("F", numberFormat);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter applies the typed setpoint on the route PreInitType selects. Standalone text is in
        /// mW and is sent in W with four decimals, for example "25" gives "p 0.0250"; unparsable
        /// text gives "p 0.0000". The view is refreshed afterwards.
        /// </summary>
        private void Val_Puissance_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if ((PreInitType & PanelFlags.ReglageOrderMafac) == PanelFlags.ReglageOrderMafac)
                {
                    if (ordre_aom == 1)
                    {
                        parent_lncc.Send("aom1:power:" + Val_Puissance.Text);
                    }
                    else
                    {
                        parent_lncc.Send("aom2:power:" + Val_Puissance.Text);
                    }
                }
                else if ((PreInitType & PanelFlags.ReglageOrderMpa) == PanelFlags.ReglageOrderMpa)
                {
                    parent_lncc.Send("CBH:power " + position_lncc + " " + Val_Puissance.Text);
                    maj_commandes_supp("CBH:power " + position_lncc + " " + Val_Puissance.Text);
                }
                else
                {
                    float puissance;
                    try
                    {
                        puissance = float.Parse(Val_Puissance.Text);
                        puissance /= 1000f;
                    }
                    catch
                    {
                        puissance = 0f;
                    }
                    string valeur_puissance_txt = puissance.ToString("0.0000", numberFormat); // en Watt
                    Serial_Communication("p " + valeur_puissance_txt);
                    maj_commandes_supp("p " + Val_Puissance.Text);
                }
                maj_interface();
            }
        }

        /// <summary>
        /// Applies the trackbar value on release rather than on every change. The standalone path
        /// waits 200 ms before maj_interface reads the setpoint back.
        /// </summary>
        private void TB_Puissance_MouseUp(object sender, MouseEventArgs e)
        {
            if ((PreInitType & PanelFlags.ReglageOrderMafac) == PanelFlags.ReglageOrderMafac)
            {
                if (ordre_aom == 1)
                {
                    parent_lncc.Send("aom1:power:" + TB_Puissance.Value.ToString());
                    maj_commandes_supp("p " + Val_Puissance.Text);
                }
                else
                {
                    parent_lncc.Send("aom2:power:" + TB_Puissance.Value.ToString());
                    maj_commandes_supp("aom2:p " + Val_Puissance.Text);
                }
            }
            else if ((PreInitType & PanelFlags.ReglageOrderMpa) == PanelFlags.ReglageOrderMpa)
            {
                parent_lncc.Send("CBH:power " + position_lncc + " " + TB_Puissance.Value.ToString());
                maj_commandes_supp("CBH:power " + position_lncc + " " + Val_Puissance.Text);
            }
            else
            {
                float puissance = TB_Puissance.Value / 1000f;
                string valeur_puissance_txt = puissance.ToString("0.0000", numberFormat); // en Watt
                Serial_Communication("p " + valeur_puissance_txt);
                Thread.Sleep(200);
                maj_commandes_supp("p " + Val_Puissance.Text);
            }
            maj_interface();
        }

        /// <summary>
        /// Timers start before interface_config, so an early tick can run while the layout is still
        /// being chosen.
        /// </summary>
        private void Interface_Shown(object sender, EventArgs e)
        {
            demarrage_timers();
            interface_config();
            maj_interface();
        }

        /// <summary>
        /// Raised on the UI thread through SynchronizingObject. It only flags a record request, and
        /// not during Sauvegarde, which writes its own rows.
        /// </summary>
        private void log_pool_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (port_ouvert())
            {
                if (memo || (slim_program_actif && etape_micro != LaserParams.Sauvegarde || (loglist_program_actif || gestion_courbes)))
                {
                    recup_reponse = true;
                }
            }
        }

        private void textBox_reponse_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                textBox_reponse.Copy();
            }
        }

        private void textBox_SERVICE_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Builds one CSV row: elapsed time, then the extra replies, then any pending comment.
        /// </summary>
        private void sequence_log_timer()
        {
            String ligne = string.Empty;
            System.TimeSpan tempsEcoule = System.DateTime.Now.Subtract(date_debut);
            // Hours include whole days, so 1 day 2 h 3 min 10 s prints as "26:03:10".
            ligne = ligne + (tempsEcoule.Days * 24 + tempsEcoule.Hours).ToString("D2") + ":" + tempsEcoule.Minutes.ToString("D2") + ":" + tempsEcoule.Seconds.ToString("D2") + ",";
            int i_err = 0;
            for (; i_err < tab_commandes_extra.Length; i_err++)
            {
                ligne += tab_reponses_extra[i_err];
                ligne += ",";
            }
            if (c_Commentaire != String.Empty)
            {
                ligne = ligne + c_Commentaire + ",";
                c_Commentaire = String.Empty;
            }
            // A row is written only if the last extra reply is not "syntax error". The
            // scrambled memorization row below does not check this.
            if ((i_err > 0) && ("syntax error" != tab_reponses_extra[i_err - 1]))
            {
                if (memo || loglist_program_actif)
                {
                    fichierMemo.WriteLine(ligne);
                    fichierMemo.Flush();
                }
            }
            // Memorization rows carry the same content as the plain rows, scrambled with
            // position_crypt.
            if (slim_program_actif && etape_micro != LaserParams.Sauvegarde)
            {
                fichierMemo.WriteLine(crypt(ligne, position_crypt));
                position_crypt++;
                fichierMemo.Flush();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One step of the poll cycle per 15 ms tick, on the UI thread. A status request takes
        /// precedence over a record request. The Boxx and LNCC routes send and read within a tick,
        /// so seven status commands take about seven ticks. The serial route writes on one tick and
        /// reads on the next.
        /// </summary>
        private void maj_read_pool_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            switch (etape_requete)
            {
                case QueryPhase.Attente:
                    if (acces_commande || recup_reponse)
                    {
                        etape_commandes = 0;
                        if (type_interface_actuelle == ConnectionKind.ORPHEUS_SPI)
                        {
                            if (acces_commande)
                            {
                                tab_reponses[etape_commandes] = Boxx.Send(tab_commandes[etape_commandes]);
                                if (tab_reponses[etape_commandes] == string.Empty)
                                {
                                    this.Close();
                                }
                                etape_requete = QueryPhase.LectureRapideSpi;
                            }
                            else if (tab_commandes_extra.Length != 0)
                            {
                                if (tab_commandes_extra[etape_commandes] != "")
                                {
                                    tab_reponses_extra[etape_commandes] = Boxx.Send(tab_commandes_extra[etape_commandes]);
                                }
                                else
                                {
                                    tab_reponses_extra[etape_commandes] = "?";
                                }
                                if (tab_commandes_extra[etape_commandes].ToLower() != "?serial")
                                {
                                    tab_reponses_extra[etape_commandes] = after_line_break(tab_reponses_extra[etape_commandes]);
                                }
                                if (tab_reponses_extra[etape_commandes] == string.Empty)
                                {
                                    this.Close();
                                }
                                // A single-column list completes in this tick and its row is
                                // written at once.
                                if (tab_commandes_extra.Length > 1)
                                {
                                    etape_requete = QueryPhase.LectureExtraSpi;
                                }
                                else
                                {
                                    recup_reponse = false;
                                    sequence_log_timer();
                                }
                            }
                            else
                            {
                                recup_reponse = false;
                            }
                            etape_commandes++;
                        }
                        else if (type_interface_actuelle == ConnectionKind.LNCC_CBI_8Bits_SPI)
                        {
                            if (acces_commande)
                            {
                                tab_reponses[etape_commandes] = parent_lncc.Send(entete_lncc + tab_commandes[etape_commandes]);
                                if (tab_reponses[etape_commandes] == string.Empty || tab_reponses[etape_commandes].Contains("Max spi unavailable"))
                                {
                                    this.Close();
                                }
                                etape_requete = QueryPhase.LectureRapideSpi;
                            }
                            etape_commandes++;
                        }
                        else if (interface_connectee)
                        {
                            if (acces_commande)
                            {
                                try
                                {
                                    ComPort.WriteLine(tab_commandes[etape_commandes]);
                                }
                                catch
                                {
                                    // A failed first write adds 3, which exceeds 2, so the check
                                    // at the end of this tick closes the form.
                                    nb_err_port += 3;
                                }
                                etape_requete = QueryPhase.LectureRapideSerie;
                            }
                            else if (tab_commandes_extra.Length != 0)
                            {
                                try
                                {
                                    ComPort.WriteLine(tab_commandes_extra[etape_commandes]);
                                }
                                catch
                                {
                                    nb_err_port += 3;
                                }
                                etape_requete = QueryPhase.LectureExtraSerie;
                            }
                            else
                            {
                                recup_reponse = false;
                            }
                        }
                        else
                        {
                            nb_err_port = 5;
                        }
                    }
                    break;

                case QueryPhase.LectureRapideSpi:
                    if (type_interface_actuelle == ConnectionKind.ORPHEUS_SPI)
                    {
                        tab_reponses[etape_commandes] = Boxx.Send(tab_commandes[etape_commandes]);
                    }
                    else
                    {
                        tab_reponses[etape_commandes] = parent_lncc.Send(entete_lncc + tab_commandes[etape_commandes]);
                    }
                    if (tab_reponses[etape_commandes] == string.Empty || tab_reponses[etape_commandes].Contains("Max spi unavailable"))
                    {
                        this.Close();
                    }
                    etape_commandes++;
                    // At the end of the status cycle the display is refreshed and, if a record was
                    // requested, a row is written with the current extra replies.
                    if (etape_commandes >= tab_commandes.Length)
                    {
                        etape_requete = QueryPhase.Attente;
                        acces_commande = false;
                        maj_affichage();
                        if (recup_reponse)
                        {
                            sequence_log_timer();
                        }
                    }
                    break;

                case QueryPhase.LectureExtraSpi:
                    if (tab_commandes_extra[etape_commandes] != "")
                    {
                        if (type_interface_actuelle == ConnectionKind.ORPHEUS_SPI)
                        {
                            tab_reponses_extra[etape_commandes] = Boxx.Send(tab_commandes_extra[etape_commandes]);
                        }
                        else
                        {
                            tab_reponses_extra[etape_commandes] = parent_lncc.Send(entete_lncc + tab_commandes_extra[etape_commandes]);
                        }
                    }
                    else
                    {
                        tab_reponses_extra[etape_commandes] = "?";
                    }
                    if (tab_commandes_extra[etape_commandes].ToLower() != "?serial")
                    {
                        tab_reponses_extra[etape_commandes] = after_line_break(tab_reponses_extra[etape_commandes]);
                    }
                    if (tab_reponses_extra[etape_commandes] == string.Empty || tab_reponses_extra[etape_commandes].Contains("Max spi unavailable"))
                    {
                        this.Close();
                    }
                    etape_commandes++;
                    if (etape_commandes >= tab_commandes_extra.Length)
                    {
                        etape_requete = QueryPhase.Attente;
                        recup_reponse = false;
                        sequence_log_timer();
                    }
                    break;

                // Reads the reply to the command written last tick, then writes the next one. The
                // final reply ends the cycle with maj_affichage only.
                case QueryPhase.LectureRapideSerie:
                    if (type_interface_actuelle == ConnectionKind.SERIAL_RS232)
                    {
                        try
                        {
                            tab_reponses[etape_commandes] = ComPort.ReadLine().Trim();
                            if (tab_reponses[etape_commandes] == "syntax error")
                            {
                                nb_err_port++;
                            }
                            else
                            {
                                nb_err_port = 0;
                            }
                        }
                        catch
                        {
                            nb_err_port++;
                        }
                        if (etape_commandes < tab_reponses.Length - 1)
                        {
                            etape_commandes++;
                            try
                            {
                                ComPort.WriteLine(tab_commandes[etape_commandes]);
                            }
                            catch
                            {
                                nb_err_port += 2;
                            }
                        }
                        else
                        {
                            etape_requete = QueryPhase.Attente;
                            acces_commande = false;
                            maj_affichage();
                        }
                    }
                    break;

                // Same pattern for the extra list; the final reply writes the CSV row.
                case QueryPhase.LectureExtraSerie:
                    if (type_interface_actuelle == ConnectionKind.SERIAL_RS232)
                    {
                        try
                        {
                            tab_reponses_extra[etape_commandes] = ComPort.ReadLine().Trim();
                            if (tab_commandes_extra[etape_commandes].ToLower() != "?serial")
                            {
                                tab_reponses_extra[etape_commandes] = after_line_break(tab_reponses_extra[etape_commandes]);
                            }
                            if (tab_reponses_extra[etape_commandes] == "syntax error")
                            {
                                nb_err_port++;
                            }
                            else
                            {
                                nb_err_port = 0;
                            }
                        }
                        catch
                        {
                            nb_err_port++;
                        }
                        if (etape_commandes < tab_commandes_extra.Length - 1)
                        {
                            etape_commandes++;
                            try
                            {
                                ComPort.WriteLine(tab_commandes_extra[etape_commandes]);
                            }
                            catch
                            {
                                nb_err_port += 2;
                            }
                        }
                        else
                        {
                            etape_requete = QueryPhase.Attente;
                            recup_reponse = false;
                            sequence_log_timer();
                        }
                    }
                    break;
            }
            if (nb_err_port > 2)
            {
                if (slim_program_actif)
                {
                    arret_slim();
                }
                if (memo)
                {
                    arret_log();
                }
                try
                {
                    this.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs one log-list line per controle_pool tick. interval=N sets the record interval to N
        /// seconds. loop=N holds the line for N + 1 ticks: one to load N, then N decrements, and at
        /// 0 the list moves on and numLoop returns to -1; for example, loop=3 lasts 4 ticks. Any
        /// other line is sent as a command.
        /// </summary>
        private void sequence_loglist()
        {
            TimeSpan tempsEcoule;
            string ligne = fichier_LogList_tab[etape_loglist];
            if (ligne.StartsWith("interval="))
            {
                log_pool.Interval = System.Convert.ToInt32(ligne.Split(new char[] { '=' })[1]) * 1000;
                etape_loglist++;
            }
            else if (ligne.StartsWith("loop="))
            {
                if (numLoop == -1)
                {
                    numLoop = System.Convert.ToInt32(ligne.Split(new char[] { '=' })[1]);
                }
                else
                {
                    numLoop--;
                    if (numLoop == 0)
                    {
                        etape_loglist++;
                        numLoop--;
                    }
                }
            }
            else
            {
                Serial_Communication(ligne);
                etape_loglist++;
            }
            tempsEcoule = DateTime.Now.Subtract(date_debut);
            // Percentage of elapsed time over the estimate, capped at 100 once the estimate is
            // passed.
            if (tempsEcoule.TotalSeconds <= duree_loglisttotale)
            {
                PB_Fichier.Value = System.Convert.ToInt32(tempsEcoule.TotalSeconds * 100d / duree_loglisttotale);
            }
            else
            {
                PB_Fichier.Value = 100;
            }
            if (etape_loglist >= fichier_LogList_tab.Length)
            {
                textBox_reponse.Text = "log_list: Ok";
                PB_Fichier.Value = 100;
                arret_loglist();
            }
            // The status field follows the reply in the first recorded column.
            switch (tab_reponses_extra[0])
            {
                case "0":
                    SL_Etat.Text = "Laser OFF";
                    SL_Etat.BackColor = Color.Orange;
                    break;
                case "W1":
                case "W2":
                case "W3":
                case "W4":
                case "W5":
                case "W6":
                case "W7":
                    SL_Etat.Text = "Warm up";
                    SL_Etat.BackColor = Color.Orange;
                    break;
                case "R1":
                case "R2":
                case "R3":
                    SL_Etat.Text = "Laser ON";
                    SL_Etat.BackColor = Color.LightGreen;
                    break;
                case "FAIL":
                    SL_Etat.Text = "Fault";
                    SL_Etat.BackColor = Color.OrangeRed;
                    break;
                case "S1":
                    SL_Etat.Text = "Standby";
                    SL_Etat.BackColor = Color.LightGreen;
                    break;
                default:
                    SL_Etat.Text = "Ramping";
                    SL_Etat.BackColor = Color.Orange;
                    break;
            }
        }

        private void Interface_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void Interface_Resize(object sender, EventArgs e)
        {
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unpinning centres the window in the parent before the parent restacks its pinned
        /// children.
        /// </summary>
        private void Bt_Epingle_Click(object sender, EventArgs e)
        {
            MainWindow fenetre_principale = (MainWindow)MdiParent;
            epingle = !epingle;
            if (!epingle)
            {
                Location = new Point((fenetre_principale.Width - this.Width) / 2, (fenetre_principale.Height - this.Height) / 2);
            }
            fenetre_principale.StackPinnedChildren();
            Tag_Colors.Focus();
        }

        /// <summary>
        /// Switches between the 48-pixel bar and the 212-pixel panel, and then reapplies the layout
        /// for the new state. It has no effect while a log list runs.
        /// </summary>
        private void Bt_Agrandissement_Click(object sender, EventArgs e)
        {
            if (loglist_program_actif == false)
            {
                bool etat = false;
                if (this.Height > 150)
                {
                    this.Height = 48;
                    this.Width = 481;
                    Bt_Agrandissement.Text = ">";
                    etat = false;
                }
                else
                {
                    this.Height = 212;
                    this.Width = 481;
                    Bt_Agrandissement.Text = "<";
                    etat = true;
                }
                this.Invalidate();
                ((MainWindow)MdiParent).StackPinnedChildren();
                Aspect_fenetre(etat);
                Tag_Colors.Focus();
            }
        }

        /// <summary>
        /// Redraws the background and a 2-pixel border in the header colour, and keeps the title
        /// label in that colour.
        /// </summary>
        private void panelPersonalize_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            Rectangle bounds = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            Pen pen1 = new Pen(c_Entete, 2);

            e.Graphics.DrawRectangle(pen1, bounds);

            Tag_Colors.BackColor = c_Entete;
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDeplace = false;
        }

        /// <summary>
        /// Moves the window by the pointer's offset from where the drag began on the title label,
        /// only while unpinned.
        /// </summary>
        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseDeplace && !epingle)
            {
                int y = this.Top + (e.Y - mouse_y);
                int x = this.Left + (e.X - mouse_x);
                Location = new Point(x, y);
            }
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDeplace = true;
            mouse_x = e.X;
            mouse_y = e.Y;
        }

        /// <summary>
        /// "top" matches the "Stop" label. Setting the toggle raises its handler, which sends the
        /// command and updates this label.
        /// </summary>
        private void L_Demarrage_Click(object sender, EventArgs e)
        {
            if (L_Demarrage.Text.Contains("top"))
            {
                TS_Selection_CW_Pulse.Checked = false;
                return;
            }
            TS_Selection_CW_Pulse.Checked = true;
        }

        /// <summary>
        /// Stores the direct flag on the parent and sends the resulting mode: Modulation with
        /// Direct gives direct, Modulation alone gives modulated, anything else gives cw. Any
        /// ordre_aom other than 1 goes to aom2.
        /// </summary>
        private void Direct_CheckedChanged(object sender, EventArgs e)
        {
            if (ordre_aom == 1)
            {
                parent_lncc.aom1_direct_mode = Chk_Direct.Checked;
                if (RB_Modulation.Checked)
                {
                    if (Chk_Direct.Checked)
                    {
                        parent_lncc.Send("aom1:mode:direct");
                        return;
                    }
                    parent_lncc.Send("aom1:mode:modulated");
                    return;
                }
                parent_lncc.Send("aom1:mode:cw");
                return;
            }
            parent_lncc.aom2_direct_mode = Chk_Direct.Checked;
            if (RB_Modulation.Checked)
            {
                if (Chk_Direct.Checked)
                {
                    parent_lncc.Send("aom2:mode:direct");
                    return;
                }
                parent_lncc.Send("aom2:mode:modulated");
                return;
            }
            parent_lncc.Send("aom2:mode:cw");
        }

        /// <summary>
        /// Fires both when RB_Modulation is checked and when it is unchecked. It sends the mode on
        /// the route PreInitType selects, and then refreshes this view and, in a module, the
        /// parent's view.
        /// </summary>
        private void Modulation_CheckedChanged(object sender, EventArgs e)
        {
            if ((PreInitType & PanelFlags.ReglageOrderMafac) == PanelFlags.ReglageOrderMafac)
            {
                if (ordre_aom == 1)
                {
                    if (RB_Modulation.Checked)
                    {
                        if (Chk_Direct.Checked)
                        {
                            parent_lncc.Send("aom1:mode:direct");
                        }
                        else
                        {
                            parent_lncc.Send("aom1:mode:modulated");
                        }
                    }
                    else
                    {
                        parent_lncc.Send("aom1:mode:cw");
                    }
                }
                else if (RB_Modulation.Checked)
                {
                    if (Chk_Direct.Checked)
                    {
                        parent_lncc.Send("aom2:mode:direct");
                    }
                    else
                    {
                        parent_lncc.Send("aom2:mode:modulated");
                    }
                }
                else
                {
                    parent_lncc.Send("aom2:mode:cw");
                }
            }
            else if ((PreInitType & PanelFlags.ReglageMAM) == PanelFlags.ReglageMAM || (PreInitType & PanelFlags.ReglageMPA) == PanelFlags.ReglageMPA)
            {
                // On these layouts, Modulation on is sent as "cw 0" and off as "cw 1".
                if (RB_Modulation.Checked)
                {
                    Serial_Communication("cw 0");
                }
                else
                {
                    Serial_Communication("cw 1");
                }
            }
            else if ((PreInitType & PanelFlags.ReglageOrderMpa) == PanelFlags.ReglageOrderMpa)
            {
                if (numero_ligne == 1 || numero_ligne == 2)
                {
                    if (RB_Modulation.Checked)
                    {
                        parent_lncc.Send("CBH:mod " + numero_ligne.ToString() + " 1");
                    }
                    else
                    {
                        parent_lncc.Send("CBH:mod " + numero_ligne.ToString() + " 0");
                    }
                }
            }
            maj_interface();
            if (entete_lncc != string.Empty)
            {
                parent_lncc.maj_interface();
            }
        }

        /// <summary>
        /// Sends external_direct 1 or 0 for the aom that ordre_aom selects, then refreshes the
        /// parent.
        /// </summary>
        private void Externe_CheckedChanged(object sender, EventArgs e)
        {
            if (ordre_aom == 1)
            {
                if (RB_Externe.Checked)
                {
                    parent_lncc.Send("aom1:external_direct 1");
                }
                else
                {
                    parent_lncc.Send("aom1:external_direct 0");
                }
            }
            else if (RB_Externe.Checked)
            {
                parent_lncc.Send("aom2:external_direct 1");
            }
            else
            {
                parent_lncc.Send("aom2:external_direct 0");
            }
            parent_lncc.maj_interface();
        }

        private void Interface_Deactivate(object sender, EventArgs e)
        {
            textBox_SERVICE.Focus();
        }

        /// <summary>
        /// Only Modulaser heads receive slm:set or slm:reset; on other heads only the label
        /// changes.
        /// </summary>
        private void TS_Selection_CW_Pulse_CheckedChanged(object sender, EventArgs e)
        {
            if (TS_Selection_CW_Pulse.Checked)
            {
                if (type_liaison == LinkKind.Modulaser)
                {
                    Serial_Communication("slm:set");
                }
                L_Demarrage.Text = "Stop";
                L_Demarrage.BackColor = Color.LightGreen;
                return;
            }
            if (type_liaison == LinkKind.Modulaser)
            {
                Serial_Communication("slm:reset");
            }
            L_Demarrage.Text = "Start";
            L_Demarrage.BackColor = Color.Orange;
        }

        /// <summary>
        /// Turning off during memorization cancels the run and sends l0, without queueing a
        /// comment.
        /// </summary>
        private void TS_Activation_Lasing_CheckedChanged(object sender, EventArgs e)
        {
            if (TS_Activation_Lasing.Checked)
            {
                Serial_Communication("l1");
                maj_commandes_supp("l1");
                return;
            }
            if (slim_program_actif)
            {
                slim_program_actif = false;
                fichierMemo.Close();
                Serial_Communication("l0");
                PB_Fichier.Visible = false;
                string parametres = Properties.Settings.Default.slim_parameters;
                tab_commandes_extra = parametres.Split(new char[] { ',' });
                log_pool.Interval = log_interval;
                textBox_reponse.Text = "Memorization cancelled";
                return;
            }
            Serial_Communication("l0");
            maj_commandes_supp("L0");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. controle_pool ticks every 1000 ms and
        /// maj_read_pool every 15 ms. log_pool and maj_read_pool use SynchronizingObject = this, so
        /// their Elapsed handlers run on the UI thread alongside the control updates they make.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoboltInterface));
            this.controle_pool = new System.Windows.Forms.Timer(this.components);
            this.GP_Commandes_Complementaires = new System.Windows.Forms.GroupBox();
            this.L_Commande = new System.Windows.Forms.Label();
            this.textBox_SERVICE = new System.Windows.Forms.TextBox();
            this.textBox_reponse = new System.Windows.Forms.TextBox();
            this.button_Del = new System.Windows.Forms.Button();
            this.Bt_Etat = new System.Windows.Forms.Button();
            this.BtMemo = new System.Windows.Forms.Button();
            this.PB_Temps = new System.Windows.Forms.ProgressBar();
            this.L_P_Puissance = new System.Windows.Forms.Label();
            this.L_Val_Puissance = new System.Windows.Forms.Label();
            this.PB_Courant = new System.Windows.Forms.ProgressBar();
            this.L_PL_Courant = new System.Windows.Forms.Label();
            this.L_PB_Courant = new System.Windows.Forms.Label();
            this.TB_Courant = new System.Windows.Forms.TrackBar();
            this.L_TB_Courant = new System.Windows.Forms.Label();
            this.Val_Courant = new System.Windows.Forms.Label();
            this.L_Sequence = new System.Windows.Forms.Button();
            this.TB_Ref = new System.Windows.Forms.TextBox();
            this.L_Ref = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.SL_Etat = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL_Vide = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL_Interlocks = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL_Courant = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL_Puissance = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL_Temperature = new System.Windows.Forms.ToolStripStatusLabel();
            this.SL_Heures = new System.Windows.Forms.ToolStripStatusLabel();
            this.GP_Lecture_Puissance = new System.Windows.Forms.GroupBox();
            this.panel_Laser = new System.Windows.Forms.Panel();
            this.Bt_Reset = new System.Windows.Forms.Button();
            this.Bt_Off = new System.Windows.Forms.Button();
            this.Bt_On = new System.Windows.Forms.Button();
            this.PB_Puissance_V = new VerticalProgressBar.VerticalProgressBar();
            this.L_Max = new System.Windows.Forms.Label();
            this.L_Min = new System.Windows.Forms.Label();
            this.Lab_Puissance = new System.Windows.Forms.Label();
            this.Unite_Puissance = new System.Windows.Forms.Label();
            this.GP_Constantes = new System.Windows.Forms.GroupBox();
            this.Val_Puissance = new System.Windows.Forms.TextBox();
            this.PB_Puissance = new VerticalProgressBar.VerticalProgressBar();
            this.L_Unite = new System.Windows.Forms.Label();
            this.TB_Puissance = new System.Windows.Forms.TrackBar();
            this.TB_Extra1 = new System.Windows.Forms.TextBox();
            this.TB_Extra2 = new System.Windows.Forms.TextBox();
            this.log_pool = new System.Timers.Timer();
            this.timer_secondaire = new System.Timers.Timer();
            this.FileSaveLogList = new System.Windows.Forms.SaveFileDialog();
            this.PB_Fichier = new System.Windows.Forms.ProgressBar();
            this.loadFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.maj_read_pool = new System.Timers.Timer();
            this.Tag_Colors = new System.Windows.Forms.Label();
            this.Bt_Agrandissement = new System.Windows.Forms.Button();
            this.Bt_Epingle = new System.Windows.Forms.Button();
            this.Bt_Fermeture = new System.Windows.Forms.Button();
            this.L_Demarrage = new System.Windows.Forms.Button();
            this.GP_Mode = new System.Windows.Forms.GroupBox();
            this.Chk_Direct = new System.Windows.Forms.CheckBox();
            this.RB_CW = new System.Windows.Forms.RadioButton();
            this.RB_Modulation = new System.Windows.Forms.RadioButton();
            this.GP_Externe = new System.Windows.Forms.GroupBox();
            this.RB_Interne = new System.Windows.Forms.RadioButton();
            this.RB_Externe = new System.Windows.Forms.RadioButton();
            this.L_Fermeture = new System.Windows.Forms.Label();
            this.L_Ouverture = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.TS_Activation_Lasing = new JCS.ToggleSwitch();
            this.TS_Selection_CW_Pulse = new JCS.ToggleSwitch();
            this.FileSave = new System.Windows.Forms.SaveFileDialog();
            this.loadFileDialogEeprom = new System.Windows.Forms.OpenFileDialog();
            this.GP_Commandes_Complementaires.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Courant)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.GP_Lecture_Puissance.SuspendLayout();
            this.GP_Constantes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Puissance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.log_pool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer_secondaire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maj_read_pool)).BeginInit();
            this.GP_Mode.SuspendLayout();
            this.GP_Externe.SuspendLayout();
            this.SuspendLayout();
            // 
            // controle_pool
            // 
            this.controle_pool.Interval = 1000;
            this.controle_pool.Tick += new System.EventHandler(this.controle_pool_Tick);
            // 
            // GP_Commandes_Complementaires
            // 
            this.GP_Commandes_Complementaires.Controls.Add(this.L_Commande);
            this.GP_Commandes_Complementaires.Controls.Add(this.textBox_SERVICE);
            this.GP_Commandes_Complementaires.Controls.Add(this.textBox_reponse);
            this.GP_Commandes_Complementaires.Controls.Add(this.button_Del);
            this.GP_Commandes_Complementaires.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GP_Commandes_Complementaires.Location = new System.Drawing.Point(319, 32);
            this.GP_Commandes_Complementaires.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.GP_Commandes_Complementaires.Name = "GP_Commandes_Complementaires";
            this.GP_Commandes_Complementaires.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.GP_Commandes_Complementaires.Size = new System.Drawing.Size(147, 115);
            this.GP_Commandes_Complementaires.TabIndex = 12;
            this.GP_Commandes_Complementaires.TabStop = false;
            this.GP_Commandes_Complementaires.Text = "Commands";
            // 
            // L_Commande
            // 
            this.L_Commande.AutoSize = true;
            this.L_Commande.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Commande.Location = new System.Drawing.Point(6, 16);
            this.L_Commande.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.L_Commande.Name = "L_Commande";
            this.L_Commande.Size = new System.Drawing.Size(54, 13);
            this.L_Commande.TabIndex = 3;
            this.L_Commande.Text = "textBox_SERVICE";
            // 
            // textBox_SERVICE
            // 
            this.textBox_SERVICE.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox_SERVICE.Location = new System.Drawing.Point(9, 32);
            this.textBox_SERVICE.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBox_SERVICE.Name = "textBox_SERVICE";
            this.textBox_SERVICE.Size = new System.Drawing.Size(126, 20);
            this.textBox_SERVICE.TabIndex = 0;
            this.textBox_SERVICE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_SERVICE_KeyDown);
            this.textBox_SERVICE.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_SERVICE_KeyUp);
            // 
            // textBox_reponse
            // 
            this.textBox_reponse.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_reponse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBox_reponse.Location = new System.Drawing.Point(9, 84);
            this.textBox_reponse.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBox_reponse.Name = "textBox_reponse";
            this.textBox_reponse.ReadOnly = true;
            this.textBox_reponse.Size = new System.Drawing.Size(126, 20);
            this.textBox_reponse.TabIndex = 2;
            this.textBox_reponse.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_reponse_KeyUp);
            // 
            // button_Del
            // 
            this.button_Del.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button_Del.Location = new System.Drawing.Point(9, 58);
            this.button_Del.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.button_Del.Name = "button_Del";
            this.button_Del.Size = new System.Drawing.Size(83, 23);
            this.button_Del.TabIndex = 1;
            this.button_Del.Text = "Send";
            this.button_Del.UseMnemonic = false;
            this.button_Del.UseVisualStyleBackColor = true;
            this.button_Del.Click += new System.EventHandler(this.acces_secure);
            // 
            // Bt_Etat
            // 
            this.Bt_Etat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Bt_Etat.Location = new System.Drawing.Point(181, 403);
            this.Bt_Etat.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.Bt_Etat.Name = "Bt_Etat";
            this.Bt_Etat.Size = new System.Drawing.Size(198, 46);
            this.Bt_Etat.TabIndex = 13;
            this.Bt_Etat.Text = "State";
            this.Bt_Etat.UseVisualStyleBackColor = true;
            this.Bt_Etat.Click += new System.EventHandler(this.Bt_Etat_Click);
            // 
            // BtMemo
            // 
            this.BtMemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BtMemo.Location = new System.Drawing.Point(470, 378);
            this.BtMemo.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.BtMemo.Name = "BtMemo";
            this.BtMemo.Size = new System.Drawing.Size(73, 23);
            this.BtMemo.TabIndex = 15;
            this.BtMemo.Text = "ON LOG";
            this.BtMemo.UseVisualStyleBackColor = true;
            this.BtMemo.Click += new System.EventHandler(this.BtMemo_Click);
            // 
            // PB_Temps
            // 
            this.PB_Temps.Location = new System.Drawing.Point(107, 604);
            this.PB_Temps.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.PB_Temps.MarqueeAnimationSpeed = 0;
            this.PB_Temps.Name = "PB_Temps";
            this.PB_Temps.Size = new System.Drawing.Size(349, 13);
            this.PB_Temps.Step = 1;
            this.PB_Temps.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PB_Temps.TabIndex = 19;
            // 
            // L_P_Puissance
            // 
            this.L_P_Puissance.AutoSize = true;
            this.L_P_Puissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_P_Puissance.Location = new System.Drawing.Point(23, 604);
            this.L_P_Puissance.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.L_P_Puissance.Name = "L_P_Puissance";
            this.L_P_Puissance.Size = new System.Drawing.Size(75, 13);
            this.L_P_Puissance.TabIndex = 20;
            this.L_P_Puissance.Text = "Power";
            this.L_P_Puissance.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // L_Val_Puissance
            // 
            this.L_Val_Puissance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Val_Puissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Val_Puissance.Location = new System.Drawing.Point(29, 15);
            this.L_Val_Puissance.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.L_Val_Puissance.Name = "L_Val_Puissance";
            this.L_Val_Puissance.Size = new System.Drawing.Size(72, 13);
            this.L_Val_Puissance.TabIndex = 21;
            this.L_Val_Puissance.Text = "0.0";
            this.L_Val_Puissance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.L_Val_Puissance.Visible = false;
            // 
            // PB_Courant
            // 
            this.PB_Courant.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PB_Courant.Location = new System.Drawing.Point(107, 516);
            this.PB_Courant.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.PB_Courant.MarqueeAnimationSpeed = 0;
            this.PB_Courant.Maximum = 60;
            this.PB_Courant.Name = "PB_Courant";
            this.PB_Courant.Size = new System.Drawing.Size(349, 13);
            this.PB_Courant.Step = 1;
            this.PB_Courant.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PB_Courant.TabIndex = 16;
            // 
            // L_PL_Courant
            // 
            this.L_PL_Courant.AutoSize = true;
            this.L_PL_Courant.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_PL_Courant.Location = new System.Drawing.Point(23, 516);
            this.L_PL_Courant.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.L_PL_Courant.Name = "L_PL_Courant";
            this.L_PL_Courant.Size = new System.Drawing.Size(64, 13);
            this.L_PL_Courant.TabIndex = 17;
            this.L_PL_Courant.Text = "Current";
            this.L_PL_Courant.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // L_PB_Courant
            // 
            this.L_PB_Courant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.L_PB_Courant.Location = new System.Drawing.Point(733, 471);
            this.L_PB_Courant.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.L_PB_Courant.Name = "L_PB_Courant";
            this.L_PB_Courant.Size = new System.Drawing.Size(54, 13);
            this.L_PB_Courant.TabIndex = 18;
            this.L_PB_Courant.Text = "0 mW";
            this.L_PB_Courant.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TB_Courant
            // 
            this.TB_Courant.Location = new System.Drawing.Point(96, 555);
            this.TB_Courant.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.TB_Courant.Maximum = 100;
            this.TB_Courant.Name = "TB_Courant";
            this.TB_Courant.Size = new System.Drawing.Size(371, 45);
            this.TB_Courant.TabIndex = 22;
            this.TB_Courant.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_Courant.ValueChanged += new System.EventHandler(this.TB_Courant_ValueChanged);
            this.TB_Courant.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TB_Courant_MouseUp);
            // 
            // L_TB_Courant
            // 
            this.L_TB_Courant.AutoSize = true;
            this.L_TB_Courant.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_TB_Courant.Location = new System.Drawing.Point(23, 558);
            this.L_TB_Courant.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.L_TB_Courant.Name = "L_TB_Courant";
            this.L_TB_Courant.Size = new System.Drawing.Size(80, 13);
            this.L_TB_Courant.TabIndex = 23;
            this.L_TB_Courant.Text = "Current (%)";
            // 
            // Val_Courant
            // 
            this.Val_Courant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Val_Courant.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Val_Courant.Location = new System.Drawing.Point(728, 494);
            this.Val_Courant.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.Val_Courant.Name = "Val_Courant";
            this.Val_Courant.Size = new System.Drawing.Size(59, 13);
            this.Val_Courant.TabIndex = 24;
            this.Val_Courant.Text = "0.0";
            this.Val_Courant.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // L_Sequence
            // 
            this.L_Sequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Sequence.Location = new System.Drawing.Point(36, 124);
            this.L_Sequence.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.L_Sequence.Name = "L_Sequence";
            this.L_Sequence.Size = new System.Drawing.Size(95, 23);
            this.L_Sequence.TabIndex = 25;
            this.L_Sequence.Text = "Fenetre_Cobolt";
            this.L_Sequence.UseVisualStyleBackColor = true;
            this.L_Sequence.Click += new System.EventHandler(this.L_Sequence_Click);
            // 
            // TB_Ref
            // 
            this.TB_Ref.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TB_Ref.Location = new System.Drawing.Point(537, 464);
            this.TB_Ref.Name = "TB_Ref";
            this.TB_Ref.Size = new System.Drawing.Size(44, 20);
            this.TB_Ref.TabIndex = 27;
            this.TB_Ref.Text = "0";
            this.TB_Ref.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // L_Ref
            // 
            this.L_Ref.AutoSize = true;
            this.L_Ref.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Ref.Location = new System.Drawing.Point(524, 445);
            this.L_Ref.Name = "L_Ref";
            this.L_Ref.Size = new System.Drawing.Size(57, 13);
            this.L_Ref.TabIndex = 28;
            this.L_Ref.Text = "Reference";
            // 
            // statusStrip
            // 
            this.statusStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusStrip.AutoSize = false;
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SL_Etat,
            this.SL_Vide,
            this.SL_Interlocks,
            this.SL_Courant,
            this.SL_Puissance,
            this.SL_Temperature,
            this.SL_Heures});
            this.statusStrip.Location = new System.Drawing.Point(2, 187);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(476, 22);
            this.statusStrip.TabIndex = 29;
            this.statusStrip.Text = "statusStrip";
            // 
            // SL_Etat
            // 
            this.SL_Etat.Name = "SL_Etat";
            this.SL_Etat.Size = new System.Drawing.Size(39, 17);
            this.SL_Etat.Text = "State";
            // 
            // SL_Vide
            // 
            this.SL_Vide.Name = "SL_Vide";
            this.SL_Vide.Size = new System.Drawing.Size(53, 17);
            this.SL_Vide.Text = "Interlock";
            // 
            // SL_Interlocks
            // 
            this.SL_Interlocks.Name = "SL_Interlocks";
            this.SL_Interlocks.Size = new System.Drawing.Size(39, 17);
            this.SL_Interlocks.Text = "Key";
            this.SL_Interlocks.Visible = false;
            // 
            // SL_Courant
            // 
            this.SL_Courant.Name = "SL_Courant";
            this.SL_Courant.Size = new System.Drawing.Size(43, 17);
            this.SL_Courant.Text = "Current";
            // 
            // SL_Puissance
            // 
            this.SL_Puissance.Name = "SL_Puissance";
            this.SL_Puissance.Size = new System.Drawing.Size(35, 17);
            this.SL_Puissance.Text = "Power";
            // 
            // SL_Temperature
            // 
            this.SL_Temperature.Name = "SL_Temperature";
            this.SL_Temperature.Size = new System.Drawing.Size(42, 17);
            this.SL_Temperature.Text = "Temp";
            this.SL_Temperature.Visible = false;
            // 
            // SL_Heures
            // 
            this.SL_Heures.Name = "SL_Heures";
            this.SL_Heures.Size = new System.Drawing.Size(13, 17);
            this.SL_Heures.Text = "0";
            this.SL_Heures.Visible = false;
            // 
            // GP_Lecture_Puissance
            // 
            this.GP_Lecture_Puissance.Controls.Add(this.panel_Laser);
            this.GP_Lecture_Puissance.Controls.Add(this.Bt_Reset);
            this.GP_Lecture_Puissance.Controls.Add(this.Bt_Off);
            this.GP_Lecture_Puissance.Controls.Add(this.Bt_On);
            this.GP_Lecture_Puissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GP_Lecture_Puissance.Location = new System.Drawing.Point(15, 32);
            this.GP_Lecture_Puissance.Name = "GP_Lecture_Puissance";
            this.GP_Lecture_Puissance.Size = new System.Drawing.Size(147, 52);
            this.GP_Lecture_Puissance.TabIndex = 30;
            this.GP_Lecture_Puissance.TabStop = false;
            this.GP_Lecture_Puissance.Text = "Laser";
            // 
            // panel_Laser
            // 
            this.panel_Laser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Laser.BackgroundImage")));
            this.panel_Laser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_Laser.Location = new System.Drawing.Point(104, 15);
            this.panel_Laser.Name = "panel_Laser";
            this.panel_Laser.Size = new System.Drawing.Size(37, 35);
            this.panel_Laser.TabIndex = 1;
            this.panel_Laser.Visible = false;
            // 
            // Bt_Reset
            // 
            this.Bt_Reset.BackColor = System.Drawing.SystemColors.Control;
            this.Bt_Reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Bt_Reset.Location = new System.Drawing.Point(21, 19);
            this.Bt_Reset.Name = "Bt_Reset";
            this.Bt_Reset.Size = new System.Drawing.Size(92, 22);
            this.Bt_Reset.TabIndex = 0;
            this.Bt_Reset.Tag = "reset";
            this.Bt_Reset.Text = "Reset";
            this.Bt_Reset.UseVisualStyleBackColor = false;
            this.Bt_Reset.Visible = false;
            this.Bt_Reset.Click += new System.EventHandler(this.Bt_Reset_Click);
            // 
            // Bt_Off
            // 
            this.Bt_Off.BackColor = System.Drawing.SystemColors.Control;
            this.Bt_Off.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Bt_Off.Location = new System.Drawing.Point(55, 19);
            this.Bt_Off.Name = "Bt_Off";
            this.Bt_Off.Size = new System.Drawing.Size(43, 22);
            this.Bt_Off.TabIndex = 0;
            this.Bt_Off.Text = "OFF";
            this.Bt_Off.UseVisualStyleBackColor = false;
            this.Bt_Off.Click += new System.EventHandler(this.Laser_Off);
            // 
            // Bt_On
            // 
            this.Bt_On.BackColor = System.Drawing.SystemColors.Control;
            this.Bt_On.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Bt_On.Location = new System.Drawing.Point(6, 19);
            this.Bt_On.Name = "Bt_On";
            this.Bt_On.Size = new System.Drawing.Size(43, 22);
            this.Bt_On.TabIndex = 0;
            this.Bt_On.Text = "ON";
            this.Bt_On.UseVisualStyleBackColor = false;
            this.Bt_On.Click += new System.EventHandler(this.Laser_On);
            // 
            // PB_Puissance_V
            // 
            this.PB_Puissance_V.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
            this.PB_Puissance_V.Color = System.Drawing.Color.RoyalBlue;
            this.PB_Puissance_V.Location = new System.Drawing.Point(78, 31);
            this.PB_Puissance_V.Maximum = 60;
            this.PB_Puissance_V.Minimum = 0;
            this.PB_Puissance_V.Name = "PB_Puissance_V";
            this.PB_Puissance_V.Size = new System.Drawing.Size(10, 110);
            this.PB_Puissance_V.Step = 1;
            this.PB_Puissance_V.Style = VerticalProgressBar.Styles.Solid;
            this.PB_Puissance_V.TabIndex = 21;
            this.PB_Puissance_V.Value = 0;
            // 
            // L_Max
            // 
            this.L_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Max.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Max.Location = new System.Drawing.Point(28, 137);
            this.L_Max.Name = "L_Max";
            this.L_Max.Size = new System.Drawing.Size(35, 18);
            this.L_Max.TabIndex = 8;
            this.L_Max.Text = "0";
            this.L_Max.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // L_Min
            // 
            this.L_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Min.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Min.Location = new System.Drawing.Point(37, 28);
            this.L_Min.Name = "L_Min";
            this.L_Min.Size = new System.Drawing.Size(35, 18);
            this.L_Min.TabIndex = 8;
            this.L_Min.Text = "100";
            this.L_Min.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Lab_Puissance
            // 
            this.Lab_Puissance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_Puissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Lab_Puissance.Location = new System.Drawing.Point(50, 163);
            this.Lab_Puissance.Name = "Lab_Puissance";
            this.Lab_Puissance.Size = new System.Drawing.Size(53, 18);
            this.Lab_Puissance.TabIndex = 8;
            this.Lab_Puissance.Text = "Power";
            this.Lab_Puissance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Unite_Puissance
            // 
            this.Unite_Puissance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Unite_Puissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Unite_Puissance.Location = new System.Drawing.Point(37, 149);
            this.Unite_Puissance.Name = "Unite_Puissance";
            this.Unite_Puissance.Size = new System.Drawing.Size(63, 15);
            this.Unite_Puissance.TabIndex = 5;
            this.Unite_Puissance.Text = "0 mW";
            this.Unite_Puissance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // GP_Constantes
            // 
            this.GP_Constantes.Controls.Add(this.Val_Puissance);
            this.GP_Constantes.Controls.Add(this.PB_Puissance);
            this.GP_Constantes.Controls.Add(this.L_Unite);
            this.GP_Constantes.Controls.Add(this.TB_Puissance);
            this.GP_Constantes.Controls.Add(this.L_Val_Puissance);
            this.GP_Constantes.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GP_Constantes.Location = new System.Drawing.Point(172, 32);
            this.GP_Constantes.Name = "GP_Constantes";
            this.GP_Constantes.Size = new System.Drawing.Size(137, 150);
            this.GP_Constantes.TabIndex = 32;
            this.GP_Constantes.TabStop = false;
            this.GP_Constantes.Text = "Power setpoint";
            // 
            // Val_Puissance
            // 
            this.Val_Puissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Val_Puissance.Location = new System.Drawing.Point(57, 117);
            this.Val_Puissance.Name = "Val_Puissance";
            this.Val_Puissance.Size = new System.Drawing.Size(45, 20);
            this.Val_Puissance.TabIndex = 9;
            this.Val_Puissance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Val_Puissance_KeyUp);
            // 
            // PB_Puissance
            // 
            this.PB_Puissance.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
            this.PB_Puissance.Color = System.Drawing.Color.RoyalBlue;
            this.PB_Puissance.Location = new System.Drawing.Point(41, 32);
            this.PB_Puissance.Maximum = 100;
            this.PB_Puissance.Minimum = 0;
            this.PB_Puissance.Name = "PB_Puissance";
            this.PB_Puissance.Size = new System.Drawing.Size(10, 98);
            this.PB_Puissance.Step = 1;
            this.PB_Puissance.Style = VerticalProgressBar.Styles.Solid;
            this.PB_Puissance.TabIndex = 20;
            this.PB_Puissance.Value = 0;
            // 
            // L_Unite
            // 
            this.L_Unite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Unite.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Unite.Location = new System.Drawing.Point(102, 119);
            this.L_Unite.Name = "L_Unite";
            this.L_Unite.Size = new System.Drawing.Size(29, 17);
            this.L_Unite.TabIndex = 8;
            this.L_Unite.Text = "mW";
            this.L_Unite.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TB_Puissance
            // 
            this.TB_Puissance.Location = new System.Drawing.Point(6, 19);
            this.TB_Puissance.Maximum = 100;
            this.TB_Puissance.Name = "TB_Puissance";
            this.TB_Puissance.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.TB_Puissance.Size = new System.Drawing.Size(45, 124);
            this.TB_Puissance.TabIndex = 6;
            this.TB_Puissance.TickFrequency = 25;
            this.TB_Puissance.ValueChanged += new System.EventHandler(this.TrackBar_Power_Tension_ValueChanged);
            this.TB_Puissance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TB_Puissance_MouseUp);
            // 
            // TB_Extra1
            // 
            this.TB_Extra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TB_Extra1.Location = new System.Drawing.Point(496, 187);
            this.TB_Extra1.Name = "TB_Extra1";
            this.TB_Extra1.Size = new System.Drawing.Size(71, 20);
            this.TB_Extra1.TabIndex = 27;
            this.TB_Extra1.Text = "0";
            this.TB_Extra1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TB_Extra2
            // 
            this.TB_Extra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TB_Extra2.Location = new System.Drawing.Point(573, 187);
            this.TB_Extra2.Name = "TB_Extra2";
            this.TB_Extra2.Size = new System.Drawing.Size(103, 20);
            this.TB_Extra2.TabIndex = 27;
            this.TB_Extra2.Text = "0";
            this.TB_Extra2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // log_pool
            // 
            this.log_pool.Interval = 1000D;
            this.log_pool.SynchronizingObject = this;
            this.log_pool.Elapsed += new System.Timers.ElapsedEventHandler(this.log_pool_Elapsed);
            // 
            // timer_secondaire
            // 
            this.timer_secondaire.SynchronizingObject = this;
            // 
            // FileSaveLogList
            // 
            this.FileSaveLogList.DefaultExt = "csv";
            this.FileSaveLogList.Filter = "CSV files|*.csv";
            // 
            // PB_Fichier
            // 
            this.PB_Fichier.Location = new System.Drawing.Point(322, 162);
            this.PB_Fichier.Name = "PB_Fichier";
            this.PB_Fichier.Size = new System.Drawing.Size(141, 10);
            this.PB_Fichier.TabIndex = 38;
            // 
            // loadFileDialog
            // 
            this.loadFileDialog.FileName = "loadFileDialog";
            // 
            // timer2
            // 
            this.timer2.Interval = 5;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // maj_read_pool
            // 
            this.maj_read_pool.Interval = 15D;
            this.maj_read_pool.SynchronizingObject = this;
            this.maj_read_pool.Elapsed += new System.Timers.ElapsedEventHandler(this.maj_read_pool_Elapsed);
            // 
            // Tag_Colors
            // 
            this.Tag_Colors.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Tag_Colors.Location = new System.Drawing.Point(2, 2);
            this.Tag_Colors.Name = "Tag_Colors";
            this.Tag_Colors.Size = new System.Drawing.Size(28, 13);
            this.Tag_Colors.TabIndex = 39;
            this.Tag_Colors.Text = "Laser";
            this.Tag_Colors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.Tag_Colors.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.Tag_Colors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            // 
            // Bt_Agrandissement
            // 
            this.Bt_Agrandissement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Bt_Agrandissement.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Bt_Agrandissement.Location = new System.Drawing.Point(383, 1);
            this.Bt_Agrandissement.Name = "Bt_Agrandissement";
            this.Bt_Agrandissement.Size = new System.Drawing.Size(31, 21);
            this.Bt_Agrandissement.TabIndex = 40;
            this.Bt_Agrandissement.Text = ">>";
            this.Bt_Agrandissement.UseVisualStyleBackColor = true;
            this.Bt_Agrandissement.Click += new System.EventHandler(this.Bt_Agrandissement_Click);
            // 
            // Bt_Epingle
            // 
            this.Bt_Epingle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Bt_Epingle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Bt_Epingle.Location = new System.Drawing.Point(415, 1);
            this.Bt_Epingle.Name = "Bt_Epingle";
            this.Bt_Epingle.Size = new System.Drawing.Size(31, 21);
            this.Bt_Epingle.TabIndex = 40;
            this.Bt_Epingle.Text = "o";
            this.Bt_Epingle.UseVisualStyleBackColor = true;
            this.Bt_Epingle.Click += new System.EventHandler(this.Bt_Epingle_Click);
            // 
            // Bt_Fermeture
            // 
            this.Bt_Fermeture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Bt_Fermeture.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Bt_Fermeture.Location = new System.Drawing.Point(447, 1);
            this.Bt_Fermeture.Name = "Bt_Fermeture";
            this.Bt_Fermeture.Size = new System.Drawing.Size(31, 21);
            this.Bt_Fermeture.TabIndex = 40;
            this.Bt_Fermeture.Text = "X";
            this.Bt_Fermeture.UseVisualStyleBackColor = true;
            this.Bt_Fermeture.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // L_Demarrage
            // 
            this.L_Demarrage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Demarrage.Location = new System.Drawing.Point(351, 153);
            this.L_Demarrage.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.L_Demarrage.Name = "L_Demarrage";
            this.L_Demarrage.Size = new System.Drawing.Size(95, 23);
            this.L_Demarrage.TabIndex = 25;
            this.L_Demarrage.Text = "Start laser";
            this.L_Demarrage.UseVisualStyleBackColor = true;
            this.L_Demarrage.Click += new System.EventHandler(this.L_Demarrage_Click);
            // 
            // GP_Mode
            // 
            this.GP_Mode.Controls.Add(this.Chk_Direct);
            this.GP_Mode.Controls.Add(this.RB_CW);
            this.GP_Mode.Controls.Add(this.RB_Modulation);
            this.GP_Mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GP_Mode.Location = new System.Drawing.Point(15, 32);
            this.GP_Mode.Name = "GP_Mode";
            this.GP_Mode.Size = new System.Drawing.Size(147, 63);
            this.GP_Mode.TabIndex = 41;
            this.GP_Mode.TabStop = false;
            this.GP_Mode.Text = "Mode";
            // 
            // Chk_Direct
            // 
            this.Chk_Direct.AutoSize = true;
            this.Chk_Direct.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Chk_Direct.Location = new System.Drawing.Point(63, 20);
            this.Chk_Direct.Name = "Chk_Direct";
            this.Chk_Direct.Size = new System.Drawing.Size(83, 17);
            this.Chk_Direct.TabIndex = 1;
            this.Chk_Direct.Text = "Direct";
            this.Chk_Direct.UseVisualStyleBackColor = true;
            this.Chk_Direct.CheckedChanged += new System.EventHandler(this.Direct_CheckedChanged);
            // 
            // RB_CW
            // 
            this.RB_CW.AutoSize = true;
            this.RB_CW.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RB_CW.Location = new System.Drawing.Point(6, 40);
            this.RB_CW.Name = "RB_CW";
            this.RB_CW.Size = new System.Drawing.Size(60, 17);
            this.RB_CW.TabIndex = 0;
            this.RB_CW.TabStop = true;
            this.RB_CW.Text = "Off";
            this.RB_CW.UseVisualStyleBackColor = true;
            // 
            // RB_Modulation
            // 
            this.RB_Modulation.AutoSize = true;
            this.RB_Modulation.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RB_Modulation.Location = new System.Drawing.Point(6, 19);
            this.RB_Modulation.Name = "RB_Modulation";
            this.RB_Modulation.Size = new System.Drawing.Size(58, 17);
            this.RB_Modulation.TabIndex = 0;
            this.RB_Modulation.TabStop = true;
            this.RB_Modulation.Text = "On";
            this.RB_Modulation.UseVisualStyleBackColor = true;
            this.RB_Modulation.CheckedChanged += new System.EventHandler(this.Modulation_CheckedChanged);
            // 
            // GP_Externe
            // 
            this.GP_Externe.Controls.Add(this.RB_Interne);
            this.GP_Externe.Controls.Add(this.RB_Externe);
            this.GP_Externe.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.GP_Externe.Location = new System.Drawing.Point(15, 101);
            this.GP_Externe.Name = "GP_Externe";
            this.GP_Externe.Size = new System.Drawing.Size(147, 63);
            this.GP_Externe.TabIndex = 42;
            this.GP_Externe.TabStop = false;
            this.GP_Externe.Text = "External";
            // 
            // RB_Interne
            // 
            this.RB_Interne.AutoSize = true;
            this.RB_Interne.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RB_Interne.Location = new System.Drawing.Point(6, 40);
            this.RB_Interne.Name = "RB_Interne";
            this.RB_Interne.Size = new System.Drawing.Size(60, 17);
            this.RB_Interne.TabIndex = 0;
            this.RB_Interne.TabStop = true;
            this.RB_Interne.Text = "Off";
            this.RB_Interne.UseVisualStyleBackColor = true;
            // 
            // RB_Externe
            // 
            this.RB_Externe.AutoSize = true;
            this.RB_Externe.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RB_Externe.Location = new System.Drawing.Point(6, 19);
            this.RB_Externe.Name = "RB_Externe";
            this.RB_Externe.Size = new System.Drawing.Size(58, 17);
            this.RB_Externe.TabIndex = 0;
            this.RB_Externe.TabStop = true;
            this.RB_Externe.Text = "On";
            this.RB_Externe.UseVisualStyleBackColor = true;
            this.RB_Externe.CheckedChanged += new System.EventHandler(this.Externe_CheckedChanged);
            // 
            // L_Fermeture
            // 
            this.L_Fermeture.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Fermeture.Location = new System.Drawing.Point(70, 149);
            this.L_Fermeture.Name = "L_Fermeture";
            this.L_Fermeture.Size = new System.Drawing.Size(46, 15);
            this.L_Fermeture.TabIndex = 5;
            this.L_Fermeture.Text = "0 mW";
            // 
            // L_Ouverture
            // 
            this.L_Ouverture.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.L_Ouverture.Location = new System.Drawing.Point(12, 149);
            this.L_Ouverture.Name = "L_Ouverture";
            this.L_Ouverture.Size = new System.Drawing.Size(113, 18);
            this.L_Ouverture.TabIndex = 8;
            this.L_Ouverture.Text = "Hours:";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "txt";
            // 
            // TS_Activation_Lasing
            // 
            this.TS_Activation_Lasing.BackColor = System.Drawing.SystemColors.Control;
            this.TS_Activation_Lasing.Location = new System.Drawing.Point(314, 2);
            this.TS_Activation_Lasing.Name = "TS_Activation_Lasing";
            this.TS_Activation_Lasing.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TS_Activation_Lasing.OffForeColor = System.Drawing.Color.White;
            this.TS_Activation_Lasing.OffText = "OFF";
            this.TS_Activation_Lasing.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TS_Activation_Lasing.OnForeColor = System.Drawing.Color.White;
            this.TS_Activation_Lasing.OnText = "ON";
            this.TS_Activation_Lasing.Size = new System.Drawing.Size(63, 19);
            this.TS_Activation_Lasing.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.TS_Activation_Lasing.TabIndex = 49;
            this.TS_Activation_Lasing.UseAnimation = false;
            this.TS_Activation_Lasing.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.TS_Activation_Lasing_CheckedChanged);
            // 
            // TS_Selection_CW_Pulse
            // 
            this.TS_Selection_CW_Pulse.Location = new System.Drawing.Point(294, 2);
            this.TS_Selection_CW_Pulse.Name = "TS_Selection_CW_Pulse";
            this.TS_Selection_CW_Pulse.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TS_Selection_CW_Pulse.OffForeColor = System.Drawing.Color.White;
            this.TS_Selection_CW_Pulse.OffText = "Stopped";
            this.TS_Selection_CW_Pulse.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TS_Selection_CW_Pulse.OnForeColor = System.Drawing.Color.White;
            this.TS_Selection_CW_Pulse.OnText = "Running";
            this.TS_Selection_CW_Pulse.Size = new System.Drawing.Size(82, 18);
            this.TS_Selection_CW_Pulse.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.TS_Selection_CW_Pulse.TabIndex = 50;
            this.TS_Selection_CW_Pulse.UseAnimation = false;
            this.TS_Selection_CW_Pulse.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.TS_Selection_CW_Pulse_CheckedChanged);
            // 
            // FileSave
            // 
            this.FileSave.DefaultExt = "csv";
            this.FileSave.Filter = "CSV files (*.csv)|*.csv";
            // 
            // loadFileDialogEeprom
            // 
            this.loadFileDialogEeprom.FileName = "eeprom.csv";
            this.loadFileDialogEeprom.Filter = "CSV files (*.csv)|*.csv";
            // 
            // CoboltInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 212);
            this.Controls.Add(this.TS_Selection_CW_Pulse);
            this.Controls.Add(this.TS_Activation_Lasing);
            this.Controls.Add(this.GP_Externe);
            this.Controls.Add(this.L_Fermeture);
            this.Controls.Add(this.L_Ouverture);
            this.Controls.Add(this.L_Demarrage);
            this.Controls.Add(this.GP_Mode);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.Bt_Fermeture);
            this.Controls.Add(this.Bt_Epingle);
            this.Controls.Add(this.Bt_Agrandissement);
            this.Controls.Add(this.PB_Fichier);
            this.Controls.Add(this.GP_Constantes);
            this.Controls.Add(this.GP_Lecture_Puissance);
            this.Controls.Add(this.L_Ref);
            this.Controls.Add(this.TB_Extra2);
            this.Controls.Add(this.TB_Extra1);
            this.Controls.Add(this.TB_Ref);
            this.Controls.Add(this.L_Sequence);
            this.Controls.Add(this.TB_Courant);
            this.Controls.Add(this.L_TB_Courant);
            this.Controls.Add(this.Val_Courant);
            this.Controls.Add(this.PB_Temps);
            this.Controls.Add(this.L_P_Puissance);
            this.Controls.Add(this.L_PB_Courant);
            this.Controls.Add(this.L_PL_Courant);
            this.Controls.Add(this.PB_Courant);
            this.Controls.Add(this.BtMemo);
            this.Controls.Add(this.Bt_Etat);
            this.Controls.Add(this.GP_Commandes_Complementaires);
            this.Controls.Add(this.Tag_Colors);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(200, 0);
            this.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 700);
            this.Name = "CoboltInterface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Cobolt";
            this.Deactivate += new System.EventHandler(this.Interface_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fermeture_log);
            this.Shown += new System.EventHandler(this.Interface_Shown);
            this.ResizeEnd += new System.EventHandler(this.Interface_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPersonalize_Paint);
            this.Resize += new System.EventHandler(this.Interface_Resize);
            this.GP_Commandes_Complementaires.ResumeLayout(false);
            this.GP_Commandes_Complementaires.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Courant)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.GP_Lecture_Puissance.ResumeLayout(false);
            this.GP_Constantes.ResumeLayout(false);
            this.GP_Constantes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Puissance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.log_pool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timer_secondaire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maj_read_pool)).EndInit();
            this.GP_Mode.ResumeLayout(false);
            this.GP_Mode.PerformLayout();
            this.GP_Externe.ResumeLayout(false);
            this.GP_Externe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
