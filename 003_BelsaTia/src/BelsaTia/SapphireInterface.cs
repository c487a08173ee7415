/*
 * Drives one laser from a borderless MDI child form, reaching it over a serial port, a Boxx link
 * or a parent LNCC interface, all funnelled through Send. Once Shown starts the timers, timerTempo
 * walks a fixed seven-command table one step per tick, and maj_etat turns the replies into
 * captions, colours and gauges. timerAcqui raises a log request that is written only when a full
 * sweep completes. timerSerial requests sweeps, advances the timed test procedure and steps
 * through command files. Test records pass through a position-keyed XOR with the unlock key, and
 * DecryptageChaine reverses it when a saved record is replayed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JCS;
using MelvoRia;

namespace BelsaTia
{
    /// <summary>
    /// Every event handler and timer handler of this form runs on the UI thread: the Windows Forms
    /// timers do so by design, and the System.Timers timers get this form as SynchronizingObject.
    /// Shared fields such as tab_reponses, index_cmd and cmdFile are therefore never touched by two
    /// handlers at once.
    /// </summary>
    public class SapphireInterface : Form
    {
        /// <summary>
        /// Steps of the test run by procedure_tick, one step handled per timerSerial tick. The
        /// usual path is LectureParametres, then Attente, then either Suivi directly (type_test 1
        /// and 3) or Stabilisation, Cycle1, Cycle2, Cycle3, Retour and Suivi. AttenteDemarrage
        /// loops back to Attente, type_test 4 stops right after LectureParametres, and the three
        /// Erreur steps end the test.
        /// </summary>
        private enum LaserParams { LectureParametres, AttenteDemarrage, Attente, Stabilisation, Cycle1, Cycle2, Cycle3, Retour, Suivi, ErreurDemarrage, ErreurLecture, ErreurStabilisation }

        /// <summary>
        /// Link object used by Send, liaison_ouverte, timerTempo_Elapsed and FormClosingEvent
        /// whenever type_com is Boxx; an empty reply from it makes the form close.
        /// </summary>
        public LaserBoxx Boxx;
        /// <summary>
        /// Parent LNCC window. In SapphireCOM mode Send routes every command through it with
        /// entete_lncc as a prefix, while the AOM, MPA and PLL code calls it directly without that
        /// prefix.
        /// </summary>
        public LNCCInterface parent_lncc;
        public bool IsUSB;
        //////////////////////////////////////////////////////////////
        /// Type_com
        /// 0: direct com port
        /// 1: Boxx
        /// 2: LNCC
        private Type_com type_com;
        ///////////////////////////////////////////////////////////////
        public int position_lncc;
        /// <summary>
        /// True while the plain measurement log opened by lancementacqui owns cmdFile; arret_log
        /// clears it and closes the file.
        /// </summary>
        private bool log_actif;
        /// <summary>
        /// True while the test procedure runs: timerSerial_Tick calls procedure_tick, and
        /// ecriture_log writes encrypted lines. arret_log_ec and checkBoxMode_CheckedChanged clear
        /// it.
        /// </summary>
        private bool log_ec;
        /// <summary>
        /// True while a command file is being played back by execution_fichier_cmd. It also blocks
        /// polling requests, automatic logging at start-up and resizing of the form.
        /// </summary>
        private bool log_aom_lncc;
        private bool mode_simu;
        /// <summary>
        /// Running line index given to CryptageChaine as the key offset. It must count every
        /// encrypted line in write order, because buttonPreviousFile decrypts line i of the file
        /// with offset i.
        /// </summary>
        private int num_ligne;
        public bool interface_uv;
        /// <summary>
        /// Single writer shared by the plain log, the test record and the command-file log. Each
        /// start routine closes a running plain log before replacing it, and each stop routine
        /// closes it again.
        /// </summary>
        private StreamWriter cmdFile;
        /// <summary>
        /// Start time of the current log, test or command file; ecriture_log uses it for line
        /// timestamps and the progress bars use it for elapsed time.
        /// </summary>
        public DateTime date_debut;
        public DateTime date_debut_maj;
        public DateTime date_debut_cmd;
        /// <summary>
        /// trackBar_param handlers choose their command pair according to whether this equals 12 or
        /// 19.
        /// </summary>
        private int etat;
        /// <summary>
        /// Error counter checked by Send and timerTempo_Elapsed: once it exceeds 2, any running log
        /// is stopped and the form closes. It is reset only by a good polled reply on the serial
        /// path, and some paths add 2 or 3 or set it to 5 so that the next check closes at once.
        /// </summary>
        private int nb_erreurs;
        /// <summary>
        /// Offset in percent used in the power scaling of maj_interface and maj_etat; maj_interface
        /// resets it to 0 before each use.
        /// </summary>
        private int offset_puissance;
        private LaserParams etape;
        /// <summary>
        /// Value read from the laser in Attente and sent back to it; Cycle2 sends it again raised
        /// by 2 percent in integer arithmetic.
        /// </summary>
        private int debit;
        private double temperature_amb;
        private double temperature_laser;
        /// <summary>
        /// Second temperature read in Attente; Retour and ErreurStabilisation set the final
        /// setpoint to temperature_laser plus this value.
        /// </summary>
        private double temper_laser_debut;
        /// <summary>
        /// Current temperature setpoint. Cycle1 to Cycle3 move it by 0.01 per tick between
        /// temperature_laser - 2 and temperature_laser + 2.
        /// </summary>
        private double temperature_consigne;
        /// <summary>
        /// Direction of the setpoint sweep: true while rising toward the upper bound, false while
        /// falling back to the lower one.
        /// </summary>
        private bool temperAugmente;
        /// <summary>
        /// Reference time for the step timeouts: 15 s in AttenteDemarrage, 5 minutes in
        /// Stabilisation and 20 minutes in Suivi. Attente resets it on each pass.
        /// </summary>
        private DateTime date_debut_superv_debit;
        /// <summary>
        /// Expected test length in seconds, used as the divisor of the progress bar in
        /// procedure_tick.
        /// </summary>
        private int duree_totale;
        /// <summary>
        /// Serial number: the text before the first '.' of the serial-number reply. It is prepended
        /// to default file names when it starts with a given prefix, and buttonPreviousFile checks
        /// it against the first line of a record.
        /// </summary>
        private string numero_serie;
        /// <summary>
        /// Test variant chosen from keywords in BEnvCmd_Click: 1 and 3 skip the temperature sweeps,
        /// 3 never ends by the Suivi timeout, and 4 stops after the parameter dump. Any other
        /// keyword selects 2.
        /// </summary>
        private int type_test;
        /// <summary>
        /// Command-file lines left after removing empty lines and lines that start with the comment
        /// prefix; index 0 holds the comma-separated column list.
        /// </summary>
        private string[] lignes_fichier;
        /// <summary>
        /// Next command-file line to run; it starts at 1 so the column list is skipped.
        /// </summary>
        private int index_ligne;
        /// <summary>
        /// Estimated run time of the command file in seconds, one second per tick, used for its
        /// progress bar.
        /// </summary>
        private int duree_fichier;
        /// <summary>
        /// Tick counter for a wait line. -1 means no wait is in progress; execution_fichier_cmd
        /// loads it from the line and counts it down to 0.
        /// </summary>
        private int compteur_attente;
        /// <summary>
        /// State of the polling sweep. Inactif waits for a request, LectureLiaison sends one
        /// command per tick over Boxx or the LNCC, and LectureSerie reads the reply to the command
        /// written on the previous tick.
        /// </summary>
        private EtatAcquisition etat_acqui;
        /// <summary>
        /// Request for a new polling sweep. timerSerial_Tick sets it and the end of a sweep clears
        /// it.
        /// </summary>
        private bool maj_demandee;
        /// <summary>
        /// Log request raised by timerAcqui. It is consumed only when a sweep ends, so each log
        /// line holds a complete set of fresh replies.
        /// </summary>
        private bool log_demande;
        /// <summary>
        /// Position in the command table during a sweep. On the serial path it is shared by
        /// timerTempo_Elapsed and Send, which continue the same sweep.
        /// </summary>
        private int index_cmd;
        private SerialLink port_serie;
        /// <summary>
        /// Whether port_serie is usable. When it is false on the serial path, Send and the polling
        /// code set nb_erreurs to 5, which closes the form.
        /// </summary>
        private bool port_ouvert;
        /// <summary>
        /// Set for some timer_mode values when a test file is named; interface_config then hides
        /// the internal-measure widgets.
        /// </summary>
        private bool log_extra;
        private Font police_defaut;
        /// <summary>
        /// Drag state for moving the borderless form by its title label; souris_x and souris_y hold
        /// the press point inside the label.
        /// </summary>
        private bool deplacement;
        private int souris_x;
        private int souris_y;
        /// <summary>
        /// AOM channel used by the LNCC commands: 0 means no AOM, 1 selects the first command set,
        /// and any other nonzero value selects the second.
        /// </summary>
        private int index_aom;
        /// <summary>
        /// Value read from the LNCC when an MPA is present. Values 1 and 2 select which query and
        /// command are used; any other value hides groupBox1.
        /// </summary>
        private int char_unit;
        private bool mpa_present;
        /// <summary>
        /// Lncc turns on the PLL state readback in maj_etat and lets checkBoxModePLL send commands.
        /// </summary>
        private TypeLiaison type_liaison;
        /// <summary>
        /// Option flags built by interface_config. display_extra_interface matches whole
        /// combinations, so any combination it does not list falls to its default layout.
        /// </summary>
        private OptionsLaser options;
        /// <summary>
        /// Whether maj_etat last judged the laser on; it chooses between the measured value and a
        /// fixed text for the power display.
        /// </summary>
        private bool laser_on;
        /// <summary>
        /// Prefix put before every command that Send routes through the LNCC; a non-empty value
        /// marks LNCC mode. maj_etat takes the piece after its first 'L', so the prefix needs an
        /// 'L' whenever type_liaison is Lncc.
        /// </summary>
        public string entete_lncc = string.Empty;
        /// <summary>
        /// Port name for the serial constructor. For non-serial links, buttonTransfertMastIP and
        /// buttonRecordFile overwrite it with a fixed label used in file names.
        /// </summary>
        public string PortRS232 = string.Empty;
        /// <summary>
        /// Interval of timerAcqui in milliseconds. lecture_params reloads it from settings, and the
        /// stop routines restore it after a test or command file has forced 1000.
        /// </summary>
        public int log_interval = 1000;
        private string repertoire_log = string.Empty;
        /// <summary>
        /// Value read in interface_config; it falls back to 100 when the read or the parse fails.
        /// </summary>
        private int puissance_nominale = 100;
        /// <summary>
        /// Manual commands gathered by add_cmd_ec between two log lines. ecriture_log appends them
        /// to the next line and then empties the buffer.
        /// </summary>
        private string commandes_log = string.Empty;
        /// <summary>
        /// Selects the middle part of default test and record file names; it is assigned only here.
        /// </summary>
        private string timer_mode = StringTable.qb(-414995440);
        /// <summary>
        /// Column list written as the log header. The test start, the command file and the stop
        /// routines replace it, the stop routines with the slim_parameters setting split on commas.
        /// </summary>
        public string[] tab_commandes_extra = new string[] { StringTable.qb(-414989680), StringTable.qb(-414989690), StringTable.qb(-414989635), StringTable.qb(-414989644), StringTable.qb(-414989654), StringTable.qb(-414989663), StringTable.qb(-415000980) };
        /// <summary>
        /// Reply slots filled by Send when a sweep runs over the extra table; slot 0 drives the
        /// status text during command-file playback.
        /// </summary>
        public string[] tab_reponses_extra = new string[30];
        /// <summary>
        /// The seven commands polled on every sweep, in order; their replies land in tab_reponses
        /// at the same index.
        /// </summary>
        private string[] tab_commandes = new string[] { StringTable.qb(-414989680), StringTable.qb(-414989690), StringTable.qb(-414989635), StringTable.qb(-414989644), StringTable.qb(-414989654), StringTable.qb(-414989663), StringTable.qb(-415000980) };
        /// <summary>
        /// Seven reply slots, all starting at one default string. maj_etat treats slot 2 differing
        /// from that default as a fault, and reads slot 3 for labelMode, slot 4 for the measured
        /// value, slot 5 for the setpoint and slot 6 for the on test.
        /// </summary>
        private string[] tab_reponses = new string[] { StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026), StringTable.qb(-414997026) };
        /// <summary>
        /// Fixed-culture number format for parsing replies and formatting values, so decimal
        /// separators do not follow the machine's regional settings.
        /// </summary>
        private NumberFormatInfo nfi = new CultureInfo(StringTable.qb(-414997034), false).NumberFormat;
        /// <summary>
        /// XOR key for the test record; CryptageChaine and DecryptageChaine index it modulo its
        /// length.
        /// </summary>
        private string unlock = StringTable.qb(-414997046);
        private Color couleur = Color.Aquamarine;
        /// <summary>
        /// Pinned flag: while true, OnSapphireMouseMove does not move the form. FormClosingEvent
        /// clears it before asking the parent to restack its pinned children.
        /// </summary>
        public bool epingle = true;
        /// <summary>
        /// Upper bound of the power slider and gauge. The constructors fill it with int.TryParse,
        /// which writes 0 when the reply is not a plain integer, replacing the initial 100.
        /// </summary>
        private int puissance_max = 100;

        private IContainer components;
        /// <summary>
        /// Windows Forms timer, 1 s interval: it requests a sweep, advances the test and steps the
        /// command file.
        /// </summary>
        private System.Windows.Forms.Timer timerSerial;
        private GroupBox groupBoxComposants;
        private Label labelVersion;
        private TextBox textBoxCommande;
        private TextBox textBoxReponse;
        private Button BEnvCmd;
        private Button BlancheDiode;
        private Button BFilecomp;
        private ProgressBar progressBarSousTension;
        private Label labeltension;
        private Label laTension;
        private Label labelNbHeures;
        private ProgressBar progressBarNbHeures;
        private Label labelConsigne;
        private TrackBar trackBar_param;
        private Label labelCapt;
        private Label labelCapture;
        private Button BEnvoiParam;
        private TextBox textBoxParam;
        private Label labelParam;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusEtat;
        private ToolStripStatusLabel toolStripStatusMsgEtat;
        private ToolStripStatusLabel toolStripStatusPuissAbs;
        private ToolStripStatusLabel toolStripStatusPuissRel;
        private ToolStripStatusLabel toolStripStatusbarEcoMode;
        private ToolStripStatusLabel toolStripStatusWL;
        private GroupBox groupBoxPissance;
        private Button buttonReset;
        private Button button2;
        private Button buttonEtatLaser;
        private VerticalProgressBar.VerticalProgressBar progressBarInterne;
        private Label label11;
        private Label label12;
        private Label labelMesurInt;
        private Label LabelMesureReelle;
        private GroupBox groupBoxControle;
        private TextBox textBoxPuiss;
        private VerticalProgressBar.VerticalProgressBar progressBarMesurabsolue;
        private Label labelMesureAbsolue;
        private TrackBar trackBarPuiss;
        private ToolStripStatusLabel toolStripStatusPuiss;
        private TextBox textBoxPuissMW;
        private TextBox textBoxFreq;
        private Panel panelDiode;
        /// <summary>
        /// One-second log clock by default; it only raises log_demande, and the line is written at
        /// the end of the next sweep.
        /// </summary>
        private System.Timers.Timer timerAcqui;
        private System.Timers.Timer timerGestionDebit;
        private SaveFileDialog saveFileDialog1;
        private ProgressBar progressBarSimu;
        private OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timerSimu;
        /// <summary>
        /// 100 ms polling clock that runs the sweep state machine in timerTempo_Elapsed.
        /// </summary>
        private System.Timers.Timer timerTempo;
        private Label labelTitle;
        private Button buttonOnOff;
        private Button buttonMinimiser;
        private Button buttonRetablir;
        private Button buttonPin;
        private GroupBox groupBox1;
        private RadioButton radioButtonDisable;
        private RadioButton radioButtonEnable;
        private GroupBox groupBoxAom;
        private RadioButton radioButtonAomOff;
        private RadioButton radioButtonAomOn;
        private CheckBox checkBoxDirect;
        private Label labelMode;
        private Label labelLabTemp;
        private SaveFileDialog saveDialogRec;
        private ToggleSwitch checkBoxMode;
        private ToggleSwitch checkBoxModePLL;
        private SaveFileDialog saveFileDialogEeprom;
        private OpenFileDialog openTrackerDialog;

        /// <summary>
        /// Transport chosen by the constructor; Send, liaison_ouverte, timerTempo_Elapsed and
        /// FormClosingEvent branch on it.
        /// </summary>
        private enum Type_com
        {
            PortRS232,
            Boxx,
            SapphireCOM
        }

        /// <summary>
        /// Inactif, LectureLiaison and LectureSerie are the three states of the polling sweep in
        /// timerTempo_Elapsed; Send on the serial path also reads and advances them.
        /// </summary>
        private enum EtatAcquisition
        {
            Inactif,
            LectureLiaison,
            LectureSerie
        }

        private enum TypeLiaison
        {
            Directe,
            Boxx,
            Lncc
        }

        /// <summary>
        /// Bit flags combined with | in interface_config and tested with &amp; in the handlers;
        /// display_extra_interface switches on the exact combined value.
        /// </summary>
        [Flags]
        private enum OptionsLaser
        {
            Aucune = 0,
            Serie = 1,
            Boxx = 2,
            Lncc = 4,
            Aom = 8,
            Mpa = 16,
            Uv = 32,
            Pll = 64
        }

        // Connexion via le LNCC
        public SapphireInterface(LNCCInterface parent, int pos, string entete, int aom, bool direct_mode, bool mpa_present)
        {
            // Controls must exist before anything below sets checkBoxDirect or the title.
            this.InitializeComponent();
            Width = 481;
            IsUSB = false;
            // Set before the first Send, since Send chooses its route from type_com.
            type_com = Type_com.SapphireCOM;
            entete_lncc = entete;
            index_aom = aom;
            this.mpa_present = mpa_present;
            position_lncc = pos;
            parent_lncc = parent;
            BFilecomp.Visible = false;
            log_ec = false;
            // Default title text, kept if the reads below fail.
            string reponse = StringTable.qb(-414996764);
            try
            {
                // The first command's reply is not used; the reads that matter follow it.
                Send(StringTable.qb(-415001891));
                // Only the part before the first '.' is kept; for a reply "1234.56" the serial
                // number is "1234".
                numero_serie = Send(StringTable.qb(-414989481)).Split(new char[] { '.' })[0];
                string valeur_max = Send(StringTable.qb(-414989492));
                // A reply that is not a plain integer leaves puissance_max at 0, because TryParse
                // writes 0 on failure.
                int.TryParse(valeur_max, out puissance_max);
                reponse = Send(StringTable.qb(-414989504));
                // Provisional title; interface_init rebuilds it from reponse and numero_serie.
                this.Text = reponse + StringTable.qb(-414996778) + numero_serie;
                // With an MPA, the LNCC is asked directly, without the entete_lncc prefix, which
                // unit position pos maps to; the result goes into char_unit.
                if (this.mpa_present)
                {
                    parent_lncc.Send(StringTable.qb(-414995247));
                    // A non-numeric reply throws here and ends in the catch below, which resets
                    // the serial number and title text.
                    char_unit = Convert.ToInt32(parent_lncc.Send(StringTable.qb(-414995261) + pos));
                    // Sends the unlock value saved in the application settings; BEnvCmd_Click is
                    // where that setting is written.
                    parent_lncc.Send(StringTable.qb(-414995208) + Properties.Settings.Default.unlock);
                }
                // Recuperation configuration "direct mode" pour le laser
                checkBoxDirect.CheckedChanged -= checkBoxDirect_CheckedChanged;
                // The handler is detached around this assignment so that reflecting the LNCC's
                // direct-mode flag does not send the AOM commands that
                // checkBoxDirect_CheckedChanged would send.
                checkBoxDirect.Checked = direct_mode;
                checkBoxDirect.CheckedChanged += checkBoxDirect_CheckedChanged;
            }
            catch
            {
                // Any failure in the reads above ends here; the form is still built, using the
                // fallback serial number and title text, and is shown at the collapsed height.
                MessageBox.Show(StringTable.qb(-414995218));
                numero_serie = StringTable.qb(-414995298);
                reponse = StringTable.qb(-414996764);
            }
            // maj de l'interface
            interface_init(reponse, numero_serie, 48);
            // lecture des parametres communs
            lecture_params();
        }

        // Direct com par le port com
        public SapphireInterface(string Port_RS232)
        {
            // Same start-up as the LNCC constructor, but over a serial port owned by this form.
            this.InitializeComponent();
            Width = 481;
            PortRS232 = Port_RS232;
            BFilecomp.Visible = false;
            log_ec = false;
            IsUSB = false;
            type_com = Type_com.PortRS232;
            // 19200 baud, odd parity; the port name is a fixed prefix plus the port given by the
            // caller.
            port_serie = new SerialLink(StringTable.qb(-414995310) + PortRS232, 19200, SerialLink.Parity.Odd, SerialLink.StopBits.None);
            string reponse = StringTable.qb(-414996764);
            try
            {
                // The timeout is set before Open so that every ReadLine below is bounded.
                port_serie.SetTimeout(800u);
                port_serie.Open();
                port_ouvert = true;
                // Requests a first sweep; it starts once demarrage_timers enables timerTempo.
                maj_demandee = true;
                // Short pause after opening, before the first write.
                Thread.Sleep(25);
                // Each write here is followed at once by one ReadLine, so replies stay paired with
                // commands; the first reply is discarded.
                port_serie.WriteLine(StringTable.qb(-414989452));
                port_serie.ReadLine();
                port_serie.WriteLine(StringTable.qb(-414989481));
                numero_serie = port_serie.ReadLine().Trim().Split(new char[] { '.' })[0];
                port_serie.WriteLine(StringTable.qb(-414989465));
                // As on the LNCC path, a non-integer reply sets puissance_max to 0.
                int.TryParse(port_serie.ReadLine().Trim(), out puissance_max);
                port_serie.WriteLine(StringTable.qb(-414989540));
                reponse = port_serie.ReadLine().Trim();
            }
            catch
            {
                // On any failure the port is released and port_ouvert stays false. After Shown,
                // the first Send then sets nb_erreurs to 5 and closes the form.
                MessageBox.Show(StringTable.qb(-414995321));
                port_serie.Dispose();
                port_ouvert = false;
                numero_serie = StringTable.qb(-414995298);
            }
            // 212 is the expanded height; the LNCC constructor uses the collapsed 48.
            interface_init(reponse, numero_serie, 212);
            lecture_params();
        }

        // Encodage des lignes du fichier de log
        private string CryptageChaine(string texte, int pos)
        {
            // Each character is XORed with the key character at (i + pos) modulo the key length,
            // then bit 7 is set. Setting bit 7 keeps CR and LF out of the output, so reading a
            // record back line by line cannot split an encrypted line. Example: text 'A' (65) with
            // a key character of 3 gives 66 | 128 = 194.
            char[] tabTexte = texte.ToCharArray();
            char[] tabCryptage = unlock.ToCharArray();
            char[] tabRetour = new char[tabTexte.Length];

            for (int i = 0; i < tabTexte.Length; i++)
            {
                tabRetour[i] = (char)((tabTexte[i] ^ tabCryptage[(i + pos) % unlock.Length]) | 128);               // Encodage sur 7 bits
            }
            return new string(tabRetour);
        }

        private string DecryptageChaine(string texte, int pos)
        {
            // Reverses CryptageChaine when pos matches: XOR with the same key character, then drop
            // bit 7. For the example above, 194 ^ 3 = 193 and 193 & 127 = 65, back to 'A'. Only
            // text characters below 128 come back unchanged.
            char[] tabTexte = texte.ToCharArray();
            char[] tabDecryptage = unlock.ToCharArray();
            char[] tabRetour = new char[tabTexte.Length];

            for (int i = 0; i < tabTexte.Length; i++)
            {
                tabRetour[i] = (char)((tabTexte[i] ^ tabDecryptage[(i + pos) % unlock.Length]) & 127);               // Encodage sur 7 bits
            }
            return new string(tabRetour);
        }
        // Lecture des parametres
        public void lecture_params()
        {
            // Settings override the field defaults; both constructors call this last, so the
            // interval is in place before demarrage_timers enables timerAcqui.
            log_interval = Properties.Settings.Default.log_intervalle;
            timerAcqui.Interval = log_interval;
            repertoire_log = Properties.Settings.Default.log_directory;
        }
        // Lancement des timers
        public void demarrage_timers()
        {
            // A plain log starts on its own when the log setting is on and no command file is
            // running. Enabling the timers afterwards means the first log request already finds
            // cmdFile open.
            if (Properties.Settings.Default.log && !log_aom_lncc)
            {
                lancementacqui();
            }
            timerSerial.Enabled = true;
            timerAcqui.Enabled = true;
            timerTempo.Enabled = true;
        }
        // Gestion des interfaces laser
        public void interface_init(string couleur, string serial, int hauteur)
        {
            // The title joins the first argument, a separator and the serial number; with an LNCC
            // parent, the LNCC prefix goes in front.
            this.Text = couleur + StringTable.qb(-414995273) + serial;
            if (parent_lncc != null)
            {
                this.Text = entete_lncc + StringTable.qb(-414996778) + this.Text;
            }
            labelTitle.Text = this.Text;
            labelTitle.Height = 21;
            labelTitle.Width = 479;
            numero_serie = serial;
            // The same first argument picks the theme colour used for the title bar, the header
            // buttons and the border.
            this.couleur = HexStringToColor(couleur);
            police_defaut = SystemFonts.DefaultFont;
            labelTitle.Font = new Font(StringTable.qb(-414996786), 15f, FontStyle.Bold, GraphicsUnit.Pixel);
            labelTitle.ForeColor = Color.White;
            buttonOnOff.BackColor = this.couleur;
            buttonOnOff.ForeColor = Color.White;
            buttonMinimiser.BackColor = this.couleur;
            buttonMinimiser.ForeColor = Color.White;
            buttonRetablir.BackColor = this.couleur;
            buttonRetablir.ForeColor = Color.White;
            ((Control)checkBoxMode).BackColor = this.couleur;
            ((Control)checkBoxModePLL).BackColor = this.couleur;
            // Only 48 is handled as collapsed: it hides the control groups and returns. Any other
            // height is treated as expanded and hides checkBoxMode.
            this.Height = hauteur;
            if (hauteur == 48)
            {
                buttonOnOff.Text = StringTable.qb(-414996800);
                groupBoxControle.Visible = false;
                groupBoxComposants.Visible = false;
                groupBox1.Visible = false;
                groupBoxPissance.Visible = false;
                return;
            }
            ((Control)checkBoxMode).Visible = false;
            buttonOnOff.Text = StringTable.qb(-414996744);
        }
        // Gestion de l'affichage en fonction du port utilise
        public void interface_config()
        {
            // Called from LaserInterface_Shown after the timers start. It rebuilds options and the
            // layout each time it runs.
            Width = 481;
            if (!log_aom_lncc)
            {
                progressBarSimu.Visible = false;
            }
            progressBarNbHeures.Visible = true;
            labelConsigne.Visible = true;
            labelNbHeures.Visible = true;
            labeltension.Visible = true;
            trackBar_param.Visible = true;
            labelCapture.Visible = true;
            labelCapt.Visible = true;
            // The internal-measure widgets show only when neither log_extra nor interface_uv is
            // set.
            labelMesurInt.Visible = !log_extra && !interface_uv;
            ((Control)progressBarInterne).Visible = !log_extra && !interface_uv;
            LabelMesureReelle.Visible = !log_extra && !interface_uv;
            buttonEtatLaser.Visible = true;
            button2.Visible = true;
            buttonReset.Visible = false;
            try
            {
                // The inner catch covers a reply that is not a number, the outer one a failing
                // call; both fall back to 100.
                string val = Send(StringTable.qb(-414989663));
                try
                {
                    float val_float = float.Parse(val);
                    puissance_nominale = (int)val_float;
                }
                catch
                {
                    puissance_nominale = 100;
                }
            }
            catch
            {
                puissance_nominale = 100;
            }
            // options is rebuilt from nothing. This method sets only Lncc, Aom and Mpa, and AOM
            // takes precedence over MPA when both apply.
            options = OptionsLaser.Aucune;
            if (entete_lncc != string.Empty)
            {
                type_liaison = TypeLiaison.Lncc;
                options |= OptionsLaser.Lncc;
                if (index_aom > 0)
                {
                    options |= OptionsLaser.Aom;
                }
                else if (mpa_present)
                {
                    options |= OptionsLaser.Mpa;
                }
            }
            else
            {
                type_liaison = TypeLiaison.Directe;
            }
            // The form counts as expanded exactly when its height is 212.
            display_extra_interface(this.Height == 212);
            // The slider and the absolute gauge share puissance_max as their maximum.
            trackBarPuiss.Maximum = Convert.ToInt32(puissance_max);
            progressBarMesurabsolue.Maximum = trackBarPuiss.Maximum;
        }
        /// <summary>
        /// Lays out the controls for the current options; value tells whether the form is expanded,
        /// so the detailed groups show only when it is true.
        /// </summary>
        private void display_extra_interface(bool value)
        {
            // Positions and visibility are reset first because some cases below move these
            // controls and later calls must start from the defaults.
            BEnvoiParam.Location = new Point(36, 90);
            BEnvoiParam.Visible = false;
            buttonPin.Location = new Point(36, 120);
            // Matches the whole flag value: a combination not listed here, such as Lncc with both
            // Aom and Mpa, uses the default layout.
            switch (options)
            {
                case OptionsLaser.Boxx:
                case OptionsLaser.Serie | OptionsLaser.Boxx:
                    groupBoxControle.Visible = value;
                    groupBoxComposants.Visible = value;
                    groupBoxAom.Visible = false;
                    groupBox1.Visible = false;
                    groupBoxPissance.Visible = value;
                    ((Control)checkBoxMode).Visible = false;
                    ((Control)checkBoxModePLL).Visible = !value;
                    buttonPin.Visible = value;
                    labelMode.Visible = true;
                    labelLabTemp.Visible = true;
                    return;

                case OptionsLaser.Lncc:
                    groupBoxControle.Visible = value;
                    groupBoxComposants.Visible = value;
                    groupBoxAom.Visible = false;
                    groupBox1.Visible = false;
                    groupBoxPissance.Visible = false;
                    // In LNCC layouts checkBoxMode is hidden and its handler detached; maj_switch
                    // attaches the handler again the next time it changes the switch.
                    checkBoxMode.CheckedChanged -= checkBoxMode_CheckedChanged;
                    ((Control)checkBoxModePLL).Visible = !value;
                    ((Control)checkBoxMode).Visible = false;
                    buttonPin.Visible = value;
                    labelMode.Visible = false;
                    labelLabTemp.Visible = false;
                    return;

                case OptionsLaser.Lncc | OptionsLaser.Serie:
                    groupBoxControle.Visible = value;
                    groupBoxComposants.Visible = value;
                    groupBoxAom.Visible = false;
                    groupBox1.Visible = value;
                    groupBoxPissance.Visible = false;
                    checkBoxMode.CheckedChanged -= checkBoxMode_CheckedChanged;
                    ((Control)checkBoxModePLL).Visible = !value;
                    ((Control)checkBoxMode).Visible = false;
                    buttonPin.Visible = value;
                    labelMode.Visible = false;
                    labelLabTemp.Visible = false;
                    return;

                // laser avec AOM
                case OptionsLaser.Lncc | OptionsLaser.Aom:
                    // The AOM layout moves the parameter button and the PLL button and shows the
                    // AOM group whether or not the form is expanded.
                    BEnvoiParam.Location = new Point(573, 164);
                    buttonPin.Location = new Point(345, 153);
                    BEnvoiParam.Width = 51;
                    groupBoxAom.Visible = true;
                    groupBoxControle.Visible = value;
                    groupBoxComposants.Visible = value;
                    groupBox1.Visible = value;
                    groupBoxPissance.Visible = false;
                    checkBoxMode.CheckedChanged -= checkBoxMode_CheckedChanged;
                    ((Control)checkBoxModePLL).Visible = !value;
                    ((Control)checkBoxMode).Visible = false;
                    buttonPin.Visible = value;
                    labelMode.Visible = false;
                    labelLabTemp.Visible = false;
                    return;

                // laser avec MPA
                case OptionsLaser.Lncc | OptionsLaser.Mpa:
                    BEnvoiParam.Location = new Point(36, 133);
                    buttonPin.Location = new Point(345, 153);
                    groupBoxControle.Visible = value;
                    groupBoxComposants.Visible = value;
                    groupBoxAom.Visible = false;
                    groupBox1.Visible = value;
                    groupBoxPissance.Visible = false;
                    checkBoxMode.CheckedChanged -= checkBoxMode_CheckedChanged;
                    ((Control)checkBoxModePLL).Visible = !value;
                    ((Control)checkBoxMode).Visible = false;
                    buttonPin.Visible = value;
                    labelMode.Visible = false;
                    labelLabTemp.Visible = false;
                    checkBoxDirect.Visible = false;
                    // The MPA enable group stays visible only when char_unit is 1 or 2 and the
                    // matching LNCC query returns an integer; the value read is not used here.
                    int param = 0;
                    if (char_unit == 1)
                    {
                        if (!int.TryParse(parent_lncc.Send(StringTable.qb(-414995284)), out param))
                        {
                            groupBox1.Visible = false;
                        }
                    }
                    else if (char_unit == 2)
                    {
                        if (!int.TryParse(parent_lncc.Send(StringTable.qb(-414995105)), out param))
                        {
                            groupBox1.Visible = false;
                        }
                    }
                    else
                    {
                        groupBox1.Visible = false;
                    }
                    return;

                // Layout for Boxx links with UV or PLL options: groupBox1 is shown even when
                // collapsed.
                case OptionsLaser.Boxx | OptionsLaser.Uv:
                case OptionsLaser.Boxx | OptionsLaser.Pll:
                    BEnvoiParam.Location = new Point(573, 164);
                    buttonPin.Location = new Point(345, 153);
                    groupBox1.Location = new Point(15, 90);
                    BEnvoiParam.Width = 51;
                    groupBoxControle.Visible = value;
                    groupBoxComposants.Visible = value;
                    groupBoxAom.Visible = false;
                    groupBox1.Visible = true;
                    groupBoxPissance.Visible = value;
                    ((Control)checkBoxModePLL).Visible = !value;
                    ((Control)checkBoxMode).Visible = false;
                    buttonPin.Visible = value;
                    labelMode.Visible = false;
                    labelLabTemp.Visible = false;
                    checkBoxDirect.Visible = false;
                    return;

                case OptionsLaser.Lncc | OptionsLaser.Pll:
                    BEnvoiParam.Location = new Point(36, 114);
                    buttonPin.Location = new Point(345, 153);
                    groupBoxControle.Visible = value;
                    groupBoxComposants.Visible = value;
                    groupBoxAom.Visible = false;
                    groupBox1.Visible = value;
                    groupBoxPissance.Visible = false;
                    checkBoxMode.CheckedChanged -= checkBoxMode_CheckedChanged;
                    ((Control)checkBoxModePLL).Visible = !value;
                    ((Control)checkBoxMode).Visible = false;
                    buttonPin.Visible = value;
                    labelMode.Visible = true;
                    labelLabTemp.Visible = true;
                    checkBoxDirect.Visible = false;
                    return;

                // Default layout, used for a direct serial link: the on/off switch shows only when
                // collapsed, and the PLL controls stay hidden.
                default:
                    groupBoxControle.Visible = value;
                    groupBoxComposants.Visible = value;
                    groupBoxAom.Visible = false;
                    groupBox1.Visible = false;
                    groupBoxPissance.Visible = value;
                    ((Control)checkBoxMode).Visible = !value;
                    ((Control)checkBoxModePLL).Visible = false;
                    buttonPin.Visible = false;
                    labelMode.Visible = true;
                    labelLabTemp.Visible = true;
                    return;
            }
        }
        /// <summary>
        /// Despite its name, the method parses a decimal integer and picks the first band whose
        /// upper limit is above it. For "532": not below 525, but below 535, so the colour is (0,
        /// 143, 79). Text that does not parse gives gray.
        /// </summary>
        private Color HexStringToColor(string col)
        {
            int val = 0;
            Color ret_color;
            if (int.TryParse(col, out val))
            {
                if (val < 400) { ret_color = Color.FromArgb(205, 182, 213); }
                else if (val < 420) { ret_color = Color.FromArgb(86, 147, 201); }
                else if (val < 470) { ret_color = Color.FromArgb(0, 123, 192); }
                else if (val < 480) { ret_color = Color.FromArgb(0, 160, 209); }
                else if (val < 500) { ret_color = Color.FromArgb(0, 146, 188); }
                else if (val < 525) { ret_color = Color.FromArgb(0, 146, 123); }
                else if (val < 535) { ret_color = Color.FromArgb(0, 143, 79); }
                else if (val < 555) { ret_color = Color.FromArgb(125, 185, 86); }
                else if (val < 565) { ret_color = Color.FromArgb(232, 226, 56); }
                else if (val < 600) { ret_color = Color.FromArgb(250, 187, 0); }
                else if (val < 645) { ret_color = Color.FromArgb(229, 53, 23); }
                else if (val < 665) { ret_color = Color.FromArgb(189, 44, 22); }
                else { ret_color = Color.FromArgb(102, 26, 13); }
            }
            else { ret_color = Color.Gray; }
            return ret_color;
        }
        // Envoi des commandes vers le laser
        private string Send(string commande)
        {
            // Every exception in the routing below lands in the catch, counts as one error and
            // leads to the error reply at the end.
            try
            {
                // Boxx route: an empty reply is taken as a lost link, so the form closes and an
                // empty string is returned.
                if (type_com == Type_com.Boxx)
                {
                    string reponse5 = Boxx.Send(commande);
                    if (reponse5 != string.Empty)
                    {
                        return reponse5;
                    }
                    Close();
                    return string.Empty;
                }
                // LNCC route: the prefix selects this laser on the LNCC. A reply holding the given
                // marker closes the form, but the reply is still returned to the caller.
                if (type_com == Type_com.SapphireCOM)
                {
                    string reponse1 = parent_lncc.Send(entete_lncc + commande);
                    if (reponse1.Contains(StringTable.qb(-414996836)))
                    {
                        Close();
                    }
                    return reponse1;
                }
                // Serial route. One port carries both this command and the background sweep, so
                // any reply the sweep is waiting for has to be taken off the port first.
                if (port_ouvert)
                {
                    // During a sweep, the command written on the previous tick has an unread
                    // reply. It is read and stored in its slot here, so that this call's own reply
                    // is not confused with it.
                    if (etat_acqui != EtatAcquisition.Inactif)
                    {
                        if (etat_acqui == EtatAcquisition.LectureSerie)
                        {
                            // A reply equal to the error string counts as an error; any other
                            // reply resets the counter, as in timerTempo_Elapsed.
                            tab_reponses[index_cmd] = port_serie.ReadLine().Trim();
                            if (tab_reponses[index_cmd] == StringTable.qb(-414996850))
                            {
                                nb_erreurs++;
                            }
                            else
                            {
                                nb_erreurs = 0;
                            }
                        }
                        else
                        {
                            // Replies for the extra table are trimmed with extractResponse, except
                            // for one command, compared in lower case, whose reply is kept whole.
                            tab_reponses_extra[index_cmd] = port_serie.ReadLine().Trim();
                            if (tab_commandes_extra[index_cmd].ToLower() != StringTable.qb(-414995118))
                            {
                                tab_reponses_extra[index_cmd] = extractResponse(tab_reponses_extra[index_cmd]);
                            }
                            if (tab_reponses_extra[index_cmd] == StringTable.qb(-414996850))
                            {
                                nb_erreurs++;
                            }
                            else
                            {
                                nb_erreurs = 0;
                            }
                        }
                    }
                    // An empty command is replaced by a fixed string, so each write is followed by
                    // exactly one reply to read.
                    if (commande != string.Empty)
                    {
                        port_serie.WriteLine(commande);
                    }
                    else
                    {
                        port_serie.WriteLine(StringTable.qb(-414996778));
                    }
                    // Short pause before reading this command's own reply.
                    Thread.Sleep(5);
                    string reponse = port_serie.ReadLine().Trim();
                    // An error reply here raises the counter, but a good one does not reset it;
                    // only polled replies do that.
                    if (reponse == StringTable.qb(-414996850))
                    {
                        nb_erreurs++;
                    }
                    // After taking its reply, Send writes the sweep's next command itself, so the
                    // following timerTempo tick finds a reply waiting and the sweep goes on.
                    if (etat_acqui != EtatAcquisition.Inactif)
                    {
                        if (etat_acqui == EtatAcquisition.LectureSerie)
                        {
                            if (index_cmd < tab_reponses.Length - 1)
                            {
                                index_cmd++;
                                port_serie.WriteLine(tab_commandes[index_cmd]);
                            }
                            else
                            {
                                // The last polled reply has been read: the sweep ends here and the
                                // display refreshes at once.
                                etat_acqui = EtatAcquisition.Inactif;
                                maj_etat();
                            }
                        }
                        else if (index_cmd < tab_commandes_extra.Length - 1)
                        {
                            index_cmd++;
                            port_serie.WriteLine(tab_commandes_extra[index_cmd]);
                        }
                        else
                        {
                            // At the end of an extra-table sweep, a log line is written instead of
                            // a display refresh.
                            etat_acqui = EtatAcquisition.Inactif;
                            ecriture_log();
                        }
                    }
                    return reponse;
                }
                // A closed serial port sets the counter straight to 5, so the check below closes
                // the form.
                nb_erreurs = 5;
            }
            catch
            {
                nb_erreurs++;
            }
            // Once the count exceeds 2, running logs are stopped before closing so that cmdFile is
            // closed cleanly; an exception from Close is ignored.
            if (nb_erreurs > 2)
            {
                if (log_ec)
                {
                    arret_log_ec();
                }
                if (log_actif)
                {
                    arret_log();
                }
                try
                {
                    Close();
                }
                catch
                {
                }
            }
            // Callers compare replies against this error string to detect a failed command.
            return StringTable.qb(-414996850);
        }

        /// <summary>
        /// Keeps the text after the first marker, up to the next marker, then up to the first
        /// space. For a reply made of a prefix, the marker and "12.5 abc", the result is "12.5".
        /// </summary>
        private string parseSend(string commande)
        {
            string reponse = Send(commande);
            if (reponse.Contains(StringTable.qb(-414996862)))
            {
                reponse = reponse.Split(new string[] { StringTable.qb(-414996862) }, StringSplitOptions.None)[1];
            }
            reponse = reponse.Split(new char[] { ' ' })[0];
            return reponse;
        }

        private string extractResponse(string value)
        {
            // Null gives an empty string. Otherwise the text is cut after the first marker, before
            // a second, different marker, and before the first space.
            if (value != null)
            {
                if (value.Contains(StringTable.qb(-414996862)))
                {
                    value = value.Split(new string[] { StringTable.qb(-414996862) }, StringSplitOptions.None)[1];
                }
                if (value.Contains(StringTable.qb(-414996807)))
                {
                    value = value.Split(new string[] { StringTable.qb(-414996807) }, StringSplitOptions.None)[0];
                }
                value = value.Split(new char[] { ' ' })[0];
            }
            else
            {
                return string.Empty;
            }
            return value;
        }

        private void BEnvCmd_Click(object sender, EventArgs e)
        {
            // Keyword dispatch on the typed text; the first match wins, so this order decides
            // overlapping keywords. The unlock keyword saves the text from its seventh character
            // into the settings and sends nothing to the laser.
            if (textBoxCommande.Text.Contains(StringTable.qb(-414995128)))
            {
                Properties.Settings.Default.unlock = textBoxCommande.Text.Substring(6);
                Properties.Settings.Default.Save();
                return;
            }
            // Test keyword: sub-keywords choose type_test 1, 3 or 4, and anything else means 2.
            // buttonTransfertMastIP then either starts a test or stops the one running.
            if (textBoxCommande.Text.Contains(StringTable.qb(-414995077)))
            {
                if (textBoxCommande.Text.Contains(StringTable.qb(-414995088)))
                {
                    type_test = 1;
                }
                else if (textBoxCommande.Text.Contains(StringTable.qb(-414995100)))
                {
                    type_test = 3;
                }
                else if (textBoxCommande.Text.Contains(StringTable.qb(-414995176)))
                {
                    type_test = 4;
                }
                else
                {
                    type_test = 2;
                }
                buttonTransfertMastIP();
                return;
            }
            if (textBoxCommande.Text.StartsWith(StringTable.qb(-414995188)))
            {
                buttonPreviousFile();
                return;
            }
            if (textBoxCommande.Text.StartsWith(StringTable.qb(-414995199)))
            {
                buttonRecordFile(string.Empty);
                return;
            }
            if (textBoxCommande.Text.StartsWith(StringTable.qb(-414995148)))
            {
                sauvegarde_eeprom();
                return;
            }
            if (textBoxCommande.Text.StartsWith(StringTable.qb(-414995166)))
            {
                lecture_eeprom();
                return;
            }
            // A plain command is sent only when no test is running. Its reply is shown, the
            // command is queued for the log, and the display is refreshed.
            if (!log_ec)
            {
                textBoxReponse.Text = Send(textBoxCommande.Text);
                add_cmd_ec(textBoxCommande.Text);
                maj_interface();
            }
        }
        // Recuperation des parametres EEPROM
        private void sauvegarde_eeprom()
        {
            // Default name built from month, day, hour and minute, with the serial number in front
            // when it starts with the given prefix.
            string filename = DateTime.Now.Month + StringTable.qb(-414994992) + DateTime.Now.Day + StringTable.qb(-414994992) + DateTime.Now.Hour + StringTable.qb(-414995000) + DateTime.Now.Minute + StringTable.qb(-414995008);
            if (numero_serie.StartsWith(StringTable.qb(-414994963)))
            {
                filename = numero_serie + StringTable.qb(-414994992) + filename;
            }
            saveFileDialogEeprom.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialogEeprom.FileName = filename;
            if (saveFileDialogEeprom.ShowDialog() == DialogResult.OK && saveFileDialogEeprom.FileName.Length > 0)
            {
                textBoxReponse.Text = StringTable.qb(-414994973);
                StreamWriter writer = new StreamWriter(saveFileDialogEeprom.FileName);
                string texte = StringTable.qb(-414995060);
                writer.WriteLine(texte);
                // The dump is bracketed by one command before the reads and another after them.
                Send(StringTable.qb(-414995247));
                // Addresses 0, 4, ..., 4092 give 1024 rows; with the header that makes the 1025
                // lines lecture_eeprom expects.
                for (int i = 0; i < 4095; i += 4)
                {
                    texte = i + StringTable.qb(-414994862);
                    texte = texte + i.ToString(StringTable.qb(-414998069)) + StringTable.qb(-414994862);
                    string mem = Send(StringTable.qb(-414994870) + i.ToString());
                    uint val = 0;
                    // A reply that is not an unsigned integer is written as 0, and the row is
                    // still written.
                    uint.TryParse(mem, out val);
                    texte = texte + val.ToString() + StringTable.qb(-414994862);
                    // The value is split into 16-bit halves, then bytes from low to high. Example
                    // 0x41424344: 1094861636, halves 17220 and 16706, bytes 68, 67, 66, 65.
                    texte = texte + (val & 0xFFFF).ToString() + StringTable.qb(-414994862);
                    texte = texte + ((val & 0xFFFF0000) >> 16).ToString() + StringTable.qb(-414994862);
                    texte = texte + (val & 0xFF).ToString() + StringTable.qb(-414994862);
                    texte = texte + ((val & 0xFF00) >> 8).ToString() + StringTable.qb(-414994862);
                    texte = texte + ((val & 0xFF0000) >> 16).ToString() + StringTable.qb(-414994862);
                    texte = texte + ((val & 0xFF000000) >> 24).ToString() + StringTable.qb(-414994862);
                    // Each byte is also shown as a character when it lies in 32..126, otherwise as
                    // a space; the example above gives D, C, B, A.
                    uint letter = val & 0xFF;
                    uint reset = 32;
                    if (letter > 31 && letter < 127)
                    {
                        texte += Convert.ToChar(letter).ToString() + StringTable.qb(-414996778);
                    }
                    else
                    {
                        texte += Convert.ToChar(reset).ToString() + StringTable.qb(-414996778);
                    }
                    letter = (val & 0xFF00) >> 8;
                    if (letter > 31 && letter < 127)
                    {
                        texte += Convert.ToChar(letter).ToString() + StringTable.qb(-414996778);
                    }
                    else
                    {
                        texte += Convert.ToChar(reset).ToString() + StringTable.qb(-414996778);
                    }
                    letter = (val & 0xFF0000) >> 16;
                    if (letter > 31 && letter < 127)
                    {
                        texte += Convert.ToChar(letter).ToString() + StringTable.qb(-414996778);
                    }
                    else
                    {
                        texte += Convert.ToChar(reset).ToString() + StringTable.qb(-414996778);
                    }
                    letter = (val & 0xFF000000) >> 24;
                    if (letter > 31 && letter < 127)
                    {
                        texte += Convert.ToChar(letter).ToString() + StringTable.qb(-414996778);
                    }
                    else
                    {
                        texte += Convert.ToChar(reset).ToString() + StringTable.qb(-414996778);
                    }
                    writer.WriteLine(texte);
                }
                Send(StringTable.qb(-414994817));
                writer.Flush();
                writer.Close();
                textBoxReponse.Text = StringTable.qb(-414994831);
                return;
            }
            textBoxReponse.Text = StringTable.qb(-414994916);
        }
        // Ecriture des parametres EEPROM
        private void lecture_eeprom()
        {
            openTrackerDialog.FileName = string.Empty;
            if (openTrackerDialog.ShowDialog() == DialogResult.OK && openTrackerDialog.FileName.Length > 0)
            {
                // Empty lines are dropped by the split, so the count below counts only non-empty
                // lines.
                string[] lines = File.ReadAllText(openTrackerDialog.FileName).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                // Only a file with exactly 1025 lines and the exact header is replayed; anything
                // else is reported as wrong.
                if (lines.Length == 1025 && lines[0] == StringTable.qb(-414995060))
                {
                    Send(StringTable.qb(-414995247));
                    int i = 1;
                    for (; i < 1025; i++)
                    {
                        // Rows with 8 or fewer tab-separated fields stop the replay. Each row
                        // sends field 0, the address, and field 2, the full decimal value.
                        string[] words = lines[i].Split(new char[] { '\t' });
                        if (words.Length <= 8)
                        {
                            break;
                        }
                        Send(StringTable.qb(-414994870) + words[0] + StringTable.qb(-414996778) + words[2]);
                    }
                    // The closing command is sent even after an early stop; success is reported
                    // only when all 1024 rows were sent.
                    Send(StringTable.qb(-414994936));
                    if (i == 1025)
                    {
                        textBoxReponse.Text = StringTable.qb(-414994883);
                    }
                    else
                    {
                        textBoxReponse.Text = StringTable.qb(-414994894);
                    }
                }
                else
                {
                    textBoxReponse.Text = StringTable.qb(-414994730);
                }
                BEnvCmd.Focus();
            }
        }
        /// <summary>
        /// Adds a command to the command to be written to the record file
        /// </summary>
        /// <param name="texte">The command to write</param>
        private void add_cmd_ec(string texte)
        {
            // Commands are collected only while the plain log runs, joined by a separator, until
            // ecriture_log adds them to a line.
            if (log_actif)
            {
                if (commandes_log != string.Empty)
                {
                    commandes_log += StringTable.qb(-414996815);
                }
                commandes_log += texte;
            }
        }

        private void buttonTransfertMastIP()
        {
            // With no test running, a file name is proposed and a test starts; with one running,
            // the same command stops it.
            if (!log_ec)
            {
                string date = DateTime.Now.Month + StringTable.qb(-414994992) + DateTime.Now.Day + StringTable.qb(-414994992) + DateTime.Now.Hour + StringTable.qb(-414995000) + DateTime.Now.Minute;
                // On a non-serial link, PortRS232 is overwritten with a fixed label, and the value
                // stays after this call.
                if (type_com != Type_com.PortRS232)
                {
                    PortRS232 = StringTable.qb(-414994747);
                }
                string filename;
                // timer_mode chooses the middle of the name; two of its values also set log_extra.
                string tmp = timer_mode;
                if (tmp == StringTable.qb(-414994703) || tmp == StringTable.qb(-414994713))
                {
                    filename = PortRS232 + StringTable.qb(-414994783) + date + StringTable.qb(-414994767);
                }
                else if (tmp == StringTable.qb(-414994789))
                {
                    filename = PortRS232 + StringTable.qb(-414994603) + date + StringTable.qb(-414994767);
                    log_extra = true;
                }
                else if (tmp == StringTable.qb(-414994799))
                {
                    filename = PortRS232 + StringTable.qb(-414994615) + date + StringTable.qb(-414994767);
                    log_extra = true;
                }
                else if (tmp == StringTable.qb(-414994809))
                {
                    filename = PortRS232 + StringTable.qb(-414994563) + date + StringTable.qb(-414994767);
                }
                else
                {
                    filename = PortRS232 + StringTable.qb(-414994755) + date + StringTable.qb(-414994767);
                }
                if (numero_serie.StartsWith(StringTable.qb(-414994963)))
                {
                    filename = numero_serie + StringTable.qb(-414994992) + filename;
                }
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog1.FileName = filename;
                // The test starts only if a name is confirmed; cancelling shows a message and
                // starts nothing.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0)
                {
                    lancementacquiuv(saveFileDialog1.FileName);
                    textBoxReponse.Text = StringTable.qb(-414994575);
                    BEnvCmd.Focus();
                    return;
                }
                textBoxReponse.Text = StringTable.qb(-414994668);
                return;
            }
            arret_log_ec();
            textBoxReponse.Text = StringTable.qb(-414994668);
        }

        private void buttonRecordFile(string fichier)
        {
            // Ignored while a command file runs; otherwise a log name is built the same way as for
            // a test, with a different extension.
            if (!log_aom_lncc)
            {
                string date = DateTime.Now.Month + StringTable.qb(-414994992) + DateTime.Now.Day + StringTable.qb(-414994992) + DateTime.Now.Hour + StringTable.qb(-414995000) + DateTime.Now.Minute;
                if (type_com != Type_com.PortRS232)
                {
                    PortRS232 = StringTable.qb(-414994747);
                }
                string filename;
                string tmp = timer_mode;
                if (tmp == StringTable.qb(-414994703) || tmp == StringTable.qb(-414994713))
                {
                    filename = PortRS232 + StringTable.qb(-414994783) + date + StringTable.qb(-414994630);
                }
                else if (tmp == StringTable.qb(-414994789))
                {
                    filename = PortRS232 + StringTable.qb(-414994603) + date + StringTable.qb(-414994630);
                    log_extra = true;
                }
                else if (tmp == StringTable.qb(-414994799))
                {
                    filename = PortRS232 + StringTable.qb(-414994615) + date + StringTable.qb(-414994630);
                    log_extra = true;
                }
                else if (tmp == StringTable.qb(-414994809))
                {
                    filename = PortRS232 + StringTable.qb(-414994563) + date + StringTable.qb(-414994630);
                }
                else
                {
                    filename = PortRS232 + StringTable.qb(-414994755) + date + StringTable.qb(-414994630);
                }
                if (numero_serie.StartsWith(StringTable.qb(-414994963)))
                {
                    filename = numero_serie + StringTable.qb(-414994992) + filename;
                }
                // A command file needs a configured log directory; an empty fichier makes
                // lancement_fichier_cmd ask for the file to run.
                if (repertoire_log != string.Empty)
                {
                    lancement_fichier_cmd(repertoire_log + StringTable.qb(-414994648) + filename, fichier);
                    textBoxReponse.Text = StringTable.qb(-414994656);
                    BEnvCmd.Focus();
                    return;
                }
                textBoxReponse.Text = StringTable.qb(-414994489);
            }
        }

        // Previous transfert file
        private void buttonPreviousFile()
        {
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName.Length > 0)
            {
                // Line i is decrypted with offset i, the same running index CryptageChaine used
                // when writing, so lines must keep their order.
                string[] lines = File.ReadAllText(openFileDialog1.FileName).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                string[] words = new string[lines.Length];
                for (int i = 0; i < lines.Length; i++)
                {
                    words[i] = DecryptageChaine(lines[i], i).Trim().Replace(StringTable.qb(-414994447), StringTable.qb(-414996778));
                }
                // The first decrypted line must equal this laser's serial number or a fixed
                // wildcard string before anything is sent.
                if (words[0] == numero_serie || words[0] == StringTable.qb(-414994456))
                {
                    Send(StringTable.qb(-414995247));
                    // Every later line is sent as one command, between the same two bracketing
                    // commands used by the EEPROM code.
                    for (int j = 1; j < words.Length; j++)
                    {
                        Send(words[j]);
                    }
                    Send(StringTable.qb(-414994936));
                    textBoxReponse.Text = StringTable.qb(-414994883);
                }
                else
                {
                    textBoxReponse.Text = StringTable.qb(-414994730);
                }
                BEnvCmd.Focus();
            }
        }

        private void textBoxCommande_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter have the same value, so either test matches the Enter
            // key.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                BEnvCmd_Click(sender, e);
            }
            // Copy, cut and paste are handled by hand for the command box.
            if (e.Control && e.KeyCode == Keys.V)
            {
                textBoxCommande.Paste();
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                textBoxCommande.Copy();
            }
            if (e.Control && e.KeyCode == Keys.X)
            {
                textBoxCommande.Cut();
            }
        }

        private bool liaison_ouverte()
        {
            if (type_com == Type_com.Boxx)
            {
                return Boxx.IsOpen;
            }
            // The LNCC link is reported open without any check; failures there show up through
            // Send's replies.
            if (type_com == Type_com.SapphireCOM)
            {
                return true;
            }
            return port_ouvert;
        }

        public void maj_interface()
        {
            // Called after each user action and by the parent LNCC. It rereads the power setpoint
            // and the switch states, detaching each handler while it sets a control so that
            // nothing is sent back.
            labelMesureAbsolue.Text = StringTable.qb(-414997854);
            if (liaison_ouverte())
            {
                toolStripStatusPuiss.Text = string.Empty;
                labelMesureAbsolue.Text = StringTable.qb(-414997854);
                string reponse;
                // AOM and MPA lasers take their power from the LNCC at this laser's position, not
                // from the laser itself.
                if ((options & OptionsLaser.Mpa) == OptionsLaser.Mpa || (options & OptionsLaser.Aom) == OptionsLaser.Aom)
                {
                    reponse = parent_lncc.Send(StringTable.qb(-414996668) + position_lncc.ToString());
                    trackBarPuiss.Enabled = true;
                    textBoxPuiss.Enabled = true;
                    trackBarPuiss.Minimum = 0;
                    trackBarPuiss.Maximum = puissance_max;
                    // Handler detached while the slider is set so the reply text written below is
                    // not overwritten.
                    trackBarPuiss.ValueChanged -= LePourCentage_ValueChanged;
                    try
                    {
                        // Keeps the text before the first '.', space or '%': "45.2 %" gives 45. A
                        // value outside the slider range throws and falls back to the maximum.
                        trackBarPuiss.Value = Convert.ToInt32(reponse.Split(new char[] { '.', ' ', '%' })[0]);
                    }
                    catch
                    {
                        trackBarPuiss.Value = puissance_max;
                    }
                    trackBarPuiss.ValueChanged += LePourCentage_ValueChanged;
                    textBoxPuiss.Text = reponse;
                    progressBarMesurabsolue.Maximum = puissance_max;
                }
                else
                {
                    // Other lasers report their own setpoint, parsed with the current culture.
                    reponse = Send(StringTable.qb(-414989663));
                    offset_puissance = 0;
                    trackBarPuiss.Enabled = true;
                    textBoxPuiss.Enabled = true;
                    trackBarPuiss.Minimum = 0;
                    trackBarPuiss.Maximum = puissance_max;
                    trackBarPuiss.ValueChanged -= LePourCentage_ValueChanged;
                    try
                    {
                        float valeur = float.Parse(reponse);
                        trackBarPuiss.Value = (int)valeur;
                        textBoxPuiss.Text = valeur.ToString(StringTable.qb(-414996614), nfi);
                    }
                    catch
                    {
                        // Fallback when parsing fails: with the offset just set to 0 this is
                        // puissance_max itself, for example 150 for a maximum of 150.
                        trackBarPuiss.Value = (100 + offset_puissance) * puissance_max / 100;
                    }
                    trackBarPuiss.ValueChanged += LePourCentage_ValueChanged;
                    progressBarMesurabsolue.Maximum = trackBarPuiss.Maximum;
                }
                string etat_laser = Send(StringTable.qb(-414989551));
                // The header switch follows the laser's on-state without sending anything, through
                // maj_switch.
                maj_switch(etat_laser == StringTable.qb(-414996764));
                // With an AOM, the enable and modulation states come from the LNCC commands for
                // index_aom 1 or for the other channel, and the method returns before the UV, PLL
                // and MPA checks.
                if (index_aom != 0)
                {
                    int actif = 0;
                    if (index_aom == 1)
                    {
                        int.TryParse(parent_lncc.Send(StringTable.qb(-414994557)), out actif);
                    }
                    else
                    {
                        int.TryParse(parent_lncc.Send(StringTable.qb(-414994507)), out actif);
                    }
                    // A value above 0 checks Enable; an unreadable reply counts as 0 and checks
                    // Disable.
                    radioButtonEnable.CheckedChanged -= radioButtonEnable_CheckedChanged;
                    if (actif > 0)
                    {
                        radioButtonEnable.Checked = true;
                    }
                    else
                    {
                        radioButtonDisable.Checked = true;
                    }
                    radioButtonEnable.CheckedChanged += radioButtonEnable_CheckedChanged;
                    int modulation = 0;
                    if (index_aom == 1)
                    {
                        int.TryParse(parent_lncc.Send(StringTable.qb(-414994521)), out modulation);
                    }
                    else
                    {
                        int.TryParse(parent_lncc.Send(StringTable.qb(-414996392)), out modulation);
                    }
                    radioButtonAomOn.CheckedChanged -= radioButtonAomOn_CheckedChanged;
                    if (modulation > 0)
                    {
                        radioButtonAomOn.Checked = true;
                    }
                    else
                    {
                        radioButtonAomOff.Checked = true;
                    }
                    radioButtonAomOn.CheckedChanged += radioButtonAomOn_CheckedChanged;
                    return;
                }
                // UV and PLL lasers report their enable state themselves; only an exact match with
                // the reference reply checks Enable.
                if ((options & OptionsLaser.Uv) == OptionsLaser.Uv || (options & OptionsLaser.Pll) == OptionsLaser.Pll)
                {
                    radioButtonEnable.CheckedChanged -= radioButtonEnable_CheckedChanged;
                    if (Send(StringTable.qb(-414996407)) == StringTable.qb(-414996764))
                    {
                        radioButtonEnable.Checked = true;
                    }
                    else
                    {
                        radioButtonDisable.Checked = true;
                    }
                    radioButtonEnable.CheckedChanged += radioButtonEnable_CheckedChanged;
                    return;
                }
                // MPA enable state: a failed read also hides groupBox1, and then Disable is
                // checked.
                if (char_unit != 0)
                {
                    int actif = 0;
                    if (char_unit == 1)
                    {
                        if (!int.TryParse(parent_lncc.Send(StringTable.qb(-414995284)), out actif))
                        {
                            groupBox1.Visible = false;
                        }
                    }
                    else if (char_unit == 2)
                    {
                        if (!int.TryParse(parent_lncc.Send(StringTable.qb(-414995105)), out actif))
                        {
                            groupBox1.Visible = false;
                        }
                    }
                    else
                    {
                        groupBox1.Visible = false;
                    }
                    radioButtonEnable.CheckedChanged -= radioButtonEnable_CheckedChanged;
                    if (actif > 0)
                    {
                        radioButtonEnable.Checked = true;
                    }
                    else
                    {
                        radioButtonDisable.Checked = true;
                    }
                    radioButtonEnable.CheckedChanged += radioButtonEnable_CheckedChanged;
                }
            }
        }

        // Mise a jour de l'etat du laser a partir des reponses lues
        private void maj_etat()
        {
            int valeur_mesure = 0;
            string mesure;
            float puissance;
            // Slot 2 differing from its default marks a fault; only the reset button stays
            // available.
            if (tab_reponses[2] != StringTable.qb(-414997026))
            {
                BlancheDiode.Text = StringTable.qb(-414996353);
                toolStripStatusEtat.Text = BlancheDiode.Text;
                panelDiode.Visible = false;
                toolStripStatusEtat.BackColor = Color.OrangeRed;
                maj_switch(false);
                buttonEtatLaser.Visible = false;
                button2.Visible = false;
                buttonReset.Visible = true;
                laser_on = false;
            }
            else if (tab_reponses[6] != StringTable.qb(-414996260))
            {
                // On state: the measured value is compared with the setpoint within 3 units.
                // Setpoint 100 with 98.5 lies in (97, 103) and gives the first caption; 96 gives
                // the second. Unparsable values count as 0.
                float consigne;
                try
                {
                    consigne = float.Parse(tab_reponses[5], nfi);
                }
                catch
                {
                    consigne = 0f;
                }
                float valeur;
                try
                {
                    valeur = float.Parse(tab_reponses[4], nfi);
                }
                catch
                {
                    valeur = 0f;
                }
                if (valeur > consigne - 3f && valeur < consigne + 3f)
                {
                    BlancheDiode.Text = StringTable.qb(-414996371);
                    toolStripStatusEtat.Text = BlancheDiode.Text;
                    panelDiode.Visible = true;
                    toolStripStatusEtat.BackColor = Color.LightGreen;
                    buttonEtatLaser.Visible = true;
                    button2.Visible = true;
                    buttonReset.Visible = false;
                    button2.BackColor = SystemColors.Control;
                    buttonEtatLaser.BackColor = Color.LightGreen;
                    maj_switch(true);
                    laser_on = true;
                }
                else
                {
                    BlancheDiode.Text = StringTable.qb(-414996450);
                    toolStripStatusEtat.Text = BlancheDiode.Text;
                    panelDiode.Visible = true;
                    toolStripStatusEtat.BackColor = Color.Orange;
                    buttonEtatLaser.Visible = true;
                    button2.Visible = true;
                    buttonReset.Visible = false;
                    button2.BackColor = SystemColors.Control;
                    buttonEtatLaser.BackColor = Color.LightGreen;
                    maj_switch(true);
                    laser_on = true;
                }
            }
            else
            {
                // Neither fault nor on: off state, with the off button highlighted.
                BlancheDiode.Text = StringTable.qb(-414996468);
                toolStripStatusEtat.Text = BlancheDiode.Text;
                panelDiode.Visible = false;
                toolStripStatusEtat.BackColor = Color.Orange;
                buttonEtatLaser.Visible = true;
                button2.Visible = true;
                button2.BackColor = Color.OrangeRed;
                buttonEtatLaser.BackColor = SystemColors.Control;
                maj_switch(false);
                buttonReset.Visible = false;
                laser_on = false;
            }
            toolStripStatusMsgEtat.Text = string.Empty;
            // While a test runs, its own status text and colour override the classification above.
            if (log_ec)
            {
                toolStripStatusEtat.Text = StringTable.qb(-414996420);
                panelDiode.Visible = true;
                toolStripStatusEtat.BackColor = Color.Orange;
                buttonEtatLaser.Visible = false;
                button2.Visible = true;
                buttonReset.Visible = false;
                button2.BackColor = SystemColors.Control;
                buttonEtatLaser.BackColor = Color.LightGreen;
            }
            // labelMode shows slot 3 trimmed by extractResponse, up to its first space.
            labelMode.Text = extractResponse(tab_reponses[3]).Split(new char[] { ' ' })[0];
            toolStripStatusWL.Text = labelMode.Text;
            // When the laser is off, a fixed text replaces the measured value; if it does not
            // parse, the power stays at 0 and the labels keep their old text.
            if (!laser_on)
            {
                mesure = StringTable.qb(-414996442);
            }
            else
            {
                mesure = tab_reponses[4].Split(new char[] { ' ' })[0];
            }
            try
            {
                puissance = float.Parse(mesure, nfi);
                laTension.Text = puissance.ToString(StringTable.qb(-414996614), nfi);
                labeltension.Text = laTension.Text + StringTable.qb(-414997854);
                toolStripStatusPuissRel.Text = labeltension.Text;
            }
            catch
            {
                puissance = 0f;
            }
            // The gauge value is the integer part of the displayed text, "12.34" giving 12; on
            // failure it stays 0.
            valeur_mesure = 0;
            try
            {
                valeur_mesure = Convert.ToInt32(laTension.Text.Split(new char[] { '.' })[0]);
            }
            catch
            {
            }
            if (type_liaison == TypeLiaison.Lncc)
            {
                // PLL query addressed by the piece of entete_lncc after its first 'L', trimmed at
                // the end.
                string commande = StringTable.qb(-414996753) + entete_lncc.Split(new char[] { 'L' })[1].TrimEnd();
                string etat_pll = parent_lncc.Send(commande);
                // Each pair of PLL replies sets the PLL button and the toggle; the toggle's
                // handler is detached so this readback sends no command.
                if (etat_pll == StringTable.qb(-414997026) || etat_pll == StringTable.qb(-414996649))
                {
                    buttonPin.Text = StringTable.qb(-414996268);
                    buttonPin.BackColor = Color.Orange;
                    checkBoxModePLL.CheckedChanged -= checkBoxModePLL_CheckedChanged;
                    checkBoxModePLL.Checked = false;
                    checkBoxModePLL.CheckedChanged += checkBoxModePLL_CheckedChanged;
                }
                else if (etat_pll == StringTable.qb(-414996764) || etat_pll == StringTable.qb(-414996260))
                {
                    buttonPin.Text = StringTable.qb(-414996225);
                    buttonPin.BackColor = Color.LightGreen;
                    checkBoxModePLL.CheckedChanged -= checkBoxModePLL_CheckedChanged;
                    checkBoxModePLL.Checked = true;
                    checkBoxModePLL.CheckedChanged += checkBoxModePLL_CheckedChanged;
                }
            }
            // Without AOM or MPA the slider follows the laser's setpoint, unless the user is using
            // the slider or the text box, the setpoint slot holds the given marker, or the box is
            // disabled.
            if ((options & OptionsLaser.Aom) != OptionsLaser.Aom && (options & OptionsLaser.Mpa) != OptionsLaser.Mpa)
            {
                if (!trackBarPuiss.Focused && !textBoxPuiss.Focused && !tab_reponses[5].Contains(StringTable.qb(-414996244)) && textBoxPuiss.Enabled)
                {
                    trackBarPuiss.ValueChanged -= LePourCentage_ValueChanged;
                    float consigne;
                    try
                    {
                        consigne = float.Parse(tab_reponses[5], nfi);
                        // A setpoint up to puissance_max + 1 is accepted and truncated: 100.6 with
                        // a maximum of 100 sets 100. A parse failure sets the slider to 0.
                        if (consigne <= puissance_max + 1)
                        {
                            trackBarPuiss.Value = (int)consigne;
                            textBoxPuiss.Text = consigne.ToString(StringTable.qb(-414996614), nfi);
                        }
                    }
                    catch
                    {
                        trackBarPuiss.Value = 0;
                    }
                    trackBarPuiss.ValueChanged += LePourCentage_ValueChanged;
                }
                try
                {
                    // Out-of-range gauge values throw and are ignored.
                    progressBarMesurabsolue.Value = valeur_mesure;
                }
                catch
                {
                }
            }
            else
            {
                // AOM and MPA: the gauge shows the power scaled by 100 / (100 + offset_puissance),
                // rounded by Convert, so 42.7 with offset 0 gives 43.
                progressBarMesurabsolue.Value = (int)Convert.ToInt16(puissance * 100f / (100 + offset_puissance));
                laTension.Text += StringTable.qb(-414996329);
            }
        }

        private void maj_switch(bool valeur)
        {
            // The switch is changed only when it differs, with its handler detached so that
            // showing the laser's state does not send on or off commands.
            if ((valeur && !checkBoxMode.Checked) || (!valeur && checkBoxMode.Checked))
            {
                checkBoxMode.CheckedChanged -= checkBoxMode_CheckedChanged;
                checkBoxMode.Checked = valeur;
                checkBoxMode.CheckedChanged += checkBoxMode_CheckedChanged;
            }
        }

        /// <summary>
        /// Each second, a sweep is requested unless a command file or simulation runs, then the
        /// test advances one step and the command file one line.
        /// </summary>
        private void timerSerial_Tick(object sender, EventArgs e)
        {
            if (liaison_ouverte())
            {
                // The request is picked up by timerTempo_Elapsed within 100 ms.
                maj_demandee = !log_aom_lncc && !mode_simu;
            }
            date_debut_maj = DateTime.Now;
            if (log_ec)
            {
                procedure_tick();
            }
            if (log_aom_lncc)
            {
                execution_fichier_cmd();
            }
        }

        // Deroulement de la procedure de test
        private void procedure_tick()
        {
            TimeSpan duree;
            switch (etape)
            {
                // The first step dumps parameters: every listed entry is sent in order within this
                // one tick, and each command with its reply becomes one encrypted record line.
                case LaserParams.LectureParametres:
                    string commande = string.Empty;
                    foreach (int id in new int[] { -414996339, -414996349, -414996295, -414996305, -414996314, -414996131, -414996142, -414996153, -414996098, -414996111, -414996124, -414996201, -414996214, -414996163, -414996176, -414996189, -414996010, -414996023, -414995972, -414995986, -414996000, -414996078, -414996092, -414996042, -414996056, -414995875, -414995886, -414995897, -414995844, -414995855, -414995866, -414995941, -414995952, -414995963, -414995910, -414995921, -414995932, -414995751, -414995762, -414995773, -414995720, -414995731, -414995742, -414995818, -414995830, -414995778, -414995790, -414995802, -414995622, -414995634, -414995646, -414995594, -414995606, -414995683, -414995696, -414995708, -414995655, -414995666, -414995677, -414995496, -414995507, -414995518, -414995465, -414995476, -414995487, -414995562, -414995574, -414995522, -414995534, -414995546, -414993318, -414993330, -414993339, -414993284, -414993296, -414993307, -414993382, -414993393, -414993404, -414993351, -414993362, -414993373, -414993192, -414993203, -414993214, -414993161, -414993172, -414993183, -414993258, -414993269, -414993280, -414993227, -414993238, -414993057, -414993068, -414993079, -414993088, -414993033, -414993044, -414993055, -414993130, -414993141, -414993152, -414993099, -414993111, -414992931, -414992943, -414992955, -414992903, -414992915, -414992927, -414993002, -414993013, -414993024, -414992971, -414992982, -414992801, -414992812, -414992823, -414992770, -414992781, -414992790, -414992799, -414992872, -414992881, -414992891, -414992841, -414992855, -414992864, -414992681, -414992691, -414992700, -414992649, -414992664, -414992741, -414992755, -414992764, -414992709, -414992718, -414992730, -414992550, -414992562, -414992574, -414992522, -414992534, -414992610, -414992622, -414992634, -414992582, -414992594, -414992606, -414992426, -414992435, -414992444, -414992390, -414992399, -414992409, -414992483, -414992494, -414992505, -414992452, -414992463, -414992474, -414994342, -414994354, -414994366, -414994311, -414994320, -414994329, -414994402, -414994416, -414994430, -414994379, -414994392, -414994213, -414994226, -414994239, -414994188, -414994201, -414994278, -414994291, -414994304, -414994253, -414994266, -414994087, -414994101, -414994051, -414994064, -414994077, -414994154, -414994167, -414994116, -414994129, -414994142, -414993963, -414993976, -414993925, -414993938, -414993951, -414994028, -414994042, -414993992, -414994005, -414993826, -414993839, -414993852, -414993801, -414993814, -414993891, -414993904, -414993917, -414993866, -414993879, -414993700, -414993713, -414993727, -414993677, -414993690, -414993767, -414993780, -414993729, -414993742, -414993755, -414993576, -414993589, -414993538, -414993551, -414993564, -414993641, -414993654, -414993663, -414993609, -414993619, -414993631, -414993452, -414993466, -414993415, -414993429, -414993506, -414993520, -414993533, -414993483, -414993497, -414991270, -414991283, -414991296, -414991247, -414991262, -414991339, -414991353, -414991303, -414991317, -414991138, -414991152, -414991167, -414991117, -414991130, -414991207, -414991221, -414991171, -414991182, -414991193, -414991012, -414991025, -414991036, -414990985, -414990996, -414991073, -414991084, -414991097, -414991044, -414991057, -414991068, -414990889, -414990900, -414990849, -414990860, -414990873, -414990948, -414990961, -414990972, -414990921, -414990933, -414990755, -414990767, -414990781, -414990729, -414990743, -414990819, -414990833, -414990845, -414990795, -414990807, -414990629, -414990641, -414990655, -414990603, -414990617, -414990693, -414990707, -414990719, -414990669, -414990681, -414990503, -414990515, -414990465, -414990477, -414990491, -414990567, -414990581, -414990529, -414990543, -414990555, -414990377, -414990389, -414990339, -414990351, -414990365, -414990441, -414990455, -414990403, -414990417, -414990429, -414992299, -414992311, -414992261, -414992273, -414992287, -414992363, -414992377, -414992325, -414992339, -414992351, -414992173, -414992185, -414992135, -414992147, -414992225, -414992237, -414992251, -414992199, -414992213, -414992033, -414992047, -414992059, -414992009, -414992021, -414992099, -414992111, -414992125, -414992073, -414992087, -414991907, -414991921, -414991933, -414991883, -414991894, -414991969, -414991980, -414991991, -414991938, -414991949, -414991960, -414991779, -414991790, -414991801, -414991749, -414991761, -414991773, -414991849, -414991861, -414991809, -414991821, -414991833, -414991653, -414991665, -414991677, -414991625, -414991637, -414991713, -414991725, -414991737, -414991685, -414991697, -414991709, -414991529, -414991541, -414991489, -414991501, -414991513, -414991589, -414991601, -414991613, -414991561, -414991573, -414991393, -414991405, -414991417, -414991365, -414991377, -414991389, -414991465, -414991477, -414991425, -414991437, -414991449, -415005605, -415005617, -415005629, -415005577, -415005589, -415005665, -415005677, -415005689, -415005637, -415005649, -415005661, -415005481, -415005493, -415005441, -415005453, -415005465, -415005541, -415005553, -415005565, -415005513, -415005525, -415005345, -415005357, -415005369, -415005317, -415005329, -415005341, -415005417, -415005429, -415005377, -415005389, -415005401, -415005221, -415005233, -415005245, -415005193, -415005205, -415005281, -415005293, -415005305, -415005253, -415005265, -415005277, -415005097, -415005109, -415005057, -415005069, -415005081, -415005157, -415005169 })
                    {
                        commande = StringTable.qb(id);
                        commande = commande + StringTable.qb(-414994862) + Send(commande);
                        // num_ligne rises once per written line, keeping the key offset aligned
                        // with the line's position in the file.
                        cmdFile.WriteLine(CryptageChaine(commande, num_ligne));
                        num_ligne++;
                    }
                    // Type 4 is a parameter dump only and stops here; the other types write the
                    // column header and move to Attente.
                    if (type_test == 4)
                    {
                        arret_log_ec();
                        textBoxReponse.Text = StringTable.qb(-415005182);
                    }
                    else
                    {
                        commande = StringTable.qb(-415005145);
                        for (int i = 0; i < tab_commandes_extra.Length; i++)
                        {
                            commande += tab_commandes_extra[i];
                            commande += StringTable.qb(-414994862);
                        }
                        cmdFile.WriteLine(CryptageChaine(commande, num_ligne));
                        num_ligne++;
                        etape = LaserParams.Attente;
                    }
                    break;
                case LaserParams.AttenteDemarrage:
                    // Start-up supervision: the reply code is read from the fifth character on; a
                    // short or non-numeric reply counts as 253.
                    string reponse = Send(StringTable.qb(-415004965));
                    int code;
                    try
                    {
                        reponse = reponse.Substring(4);
                        code = Convert.ToInt32(reponse);
                    }
                    catch
                    {
                        code = 253;
                    }
                    // 253 is a start error. 251 and 252 keep waiting, but only up to 15 s after
                    // the last pass through Attente. Any other code goes back to Attente.
                    if (code == 253)
                    {
                        etape = LaserParams.ErreurDemarrage;
                    }
                    else if (code != 251 && code != 252)
                    {
                        etape = LaserParams.Attente;
                    }
                    else if (DateTime.Now.Subtract(date_debut_superv_debit).TotalSeconds > 15d)
                    {
                        etape = LaserParams.ErreurDemarrage;
                    }
                    break;
                case LaserParams.Attente:
                    // Each pass through Attente restarts the clock used by the timeouts of the
                    // steps that follow.
                    date_debut_superv_debit = DateTime.Now;
                    // A reply containing the given string sends a start command and waits for it
                    // in AttenteDemarrage.
                    if (Send(StringTable.qb(-415004974)).Contains(StringTable.qb(-414996353)))
                    {
                        Send(StringTable.qb(-415004984));
                        etape = LaserParams.AttenteDemarrage;
                    }
                    else
                    {
                        // Otherwise four values are read through parseSend; a failure goes to
                        // ErreurLecture.
                        Send(StringTable.qb(-415004932));
                        try
                        {
                            debit = Convert.ToInt32(parseSend(StringTable.qb(-415004943)), nfi);
                            temperature_amb = Convert.ToDouble(parseSend(StringTable.qb(-415004952)), nfi);
                            temperature_laser = Convert.ToDouble(parseSend(StringTable.qb(-415005028)), nfi);
                            temper_laser_debut = Convert.ToDouble(parseSend(StringTable.qb(-415005040)), nfi);
                        }
                        catch
                        {
                            // A read failure sets the error step and ends this step for the tick,
                            // so no setpoint is sent. Fields that failed to parse keep their
                            // previous values.
                            etape = LaserParams.ErreurLecture;
                            break;
                        }
                        // Types 1 and 3 send one command and go straight to the 20-minute Suivi.
                        if (type_test == 1 || type_test == 3)
                        {
                            Send(StringTable.qb(-415005051));
                            etape = LaserParams.Suivi;
                        }
                        else
                        {
                            // The other types send back the flow and ambient values, then set the
                            // temperature setpoint 2 below the laser temperature, for example 23.0
                            // when 25.0 was read.
                            Send(StringTable.qb(-415004998) + debit.ToString());
                            Send(StringTable.qb(-415005008) + temperature_amb.ToString(nfi));
                            temperature_consigne = temperature_laser - 2d;
                            Send(StringTable.qb(-415005020) + temperature_consigne.ToString(nfi));
                            etape = LaserParams.Stabilisation;
                        }
                    }
                    break;
                case LaserParams.Stabilisation:
                    duree = DateTime.Now.Subtract(date_debut_superv_debit);
                    // Stabilisation: one reply keeps waiting, one starts Cycle1 and fixes the
                    // total time, and any other marks an error.
                    string etat_stab = parseSend(StringTable.qb(-415004965));
                    if (etat_stab != StringTable.qb(-415004840))
                    {
                        if (etat_stab == StringTable.qb(-415004850))
                        {
                            etape = LaserParams.ErreurStabilisation;
                        }
                        else if (etat_stab == StringTable.qb(-415004860))
                        {
                            temperAugmente = true;
                            etape = LaserParams.Cycle1;
                            // Elapsed seconds plus 2400 for three sweeps plus 1200 for Suivi;
                            // after 95 s this gives 3695.
                            duree_totale = (int)(duree.TotalSeconds + 2400d + 1200d);
                        }
                        else
                        {
                            etape = LaserParams.ErreurStabilisation;
                        }
                    }
                    // This check runs after the reply check: past 5 minutes it moves to Cycle1
                    // even if an error was just chosen, leaving duree_totale unchanged.
                    if (duree > new TimeSpan(0, 5, 0))
                    {
                        temperAugmente = true;
                        etape = LaserParams.Cycle1;
                    }
                    break;
                // Each sweep moves the setpoint 0.01 per tick up to laser + 2 and back down to
                // laser - 2, about 400 ticks each way, so roughly 800 s per cycle.
                case LaserParams.Cycle1:
                    if (temperAugmente)
                    {
                        temperature_consigne += 0.01;
                        temperAugmente = temperature_consigne < temperature_laser + 2d;
                    }
                    else
                    {
                        temperature_consigne -= 0.01;
                        // Reaching the lower bound ends the cycle and starts the next one rising
                        // again.
                        if (temperature_consigne <= temperature_laser - 2d)
                        {
                            temperAugmente = true;
                            etape = LaserParams.Cycle2;
                        }
                    }
                    // The new setpoint is sent on every tick with a fixed format and the fixed
                    // culture.
                    Send(StringTable.qb(-415005020) + temperature_consigne.ToString(StringTable.qb(-415004806), nfi));
                    break;
                case LaserParams.Cycle2:
                    if (temperAugmente)
                    {
                        temperature_consigne += 0.01;
                        temperAugmente = temperature_consigne < temperature_laser + 2d;
                    }
                    else
                    {
                        temperature_consigne -= 0.01;
                        if (temperature_consigne <= temperature_laser - 2d)
                        {
                            temperAugmente = true;
                            // At the end of Cycle2 the flow is sent at 102 percent in integer
                            // arithmetic, 500 giving 510 and 49 giving 49, with one more command,
                            // before Cycle3.
                            Send(StringTable.qb(-415004998) + (debit * 102 / 100).ToString());
                            Send(StringTable.qb(-415004815));
                            etape = LaserParams.Cycle3;
                        }
                    }
                    Send(StringTable.qb(-415005020) + temperature_consigne.ToString(StringTable.qb(-415004806), nfi));
                    break;
                case LaserParams.Cycle3:
                    if (temperAugmente)
                    {
                        temperature_consigne += 0.01;
                        temperAugmente = temperature_consigne < temperature_laser + 2d;
                    }
                    else
                    {
                        temperature_consigne -= 0.01;
                        if (temperature_consigne <= temperature_laser - 2d)
                        {
                            temperAugmente = true;
                            etape = LaserParams.Retour;
                        }
                    }
                    Send(StringTable.qb(-415005020) + temperature_consigne.ToString(StringTable.qb(-415004806), nfi));
                    break;
                // Return: sends closing commands, sets the setpoint to temperature_laser +
                // temper_laser_debut, and starts the Suivi clock.
                case LaserParams.Retour:
                    Send(StringTable.qb(-415004828));
                    Send(StringTable.qb(-415004932));
                    temperature_consigne = temperature_laser + temper_laser_debut;
                    Send(StringTable.qb(-415005020) + temperature_consigne.ToString(StringTable.qb(-415004806), nfi));
                    Send(StringTable.qb(-415005051));
                    etape = LaserParams.Suivi;
                    date_debut_superv_debit = DateTime.Now;
                    break;
                case LaserParams.Suivi:
                    duree = DateTime.Now.Subtract(date_debut_superv_debit);
                    // Suivi ends the test after 20 minutes, except for type 3, which runs until
                    // stopped by hand.
                    if (duree > new TimeSpan(0, 20, 0) && type_test != 3)
                    {
                        arret_log_ec();
                        textBoxReponse.Text = StringTable.qb(-415005182);
                    }
                    break;
                // Error steps stop the test and show a message; ErreurStabilisation first sends
                // the same final setpoint as Retour.
                case LaserParams.ErreurDemarrage:
                    arret_log_ec();
                    textBoxReponse.Text = StringTable.qb(-414996353);
                    break;
                case LaserParams.ErreurLecture:
                    arret_log_ec();
                    textBoxReponse.Text = StringTable.qb(-415005182);
                    break;
                case LaserParams.ErreurStabilisation:
                    temperature_consigne = temperature_laser + temper_laser_debut;
                    Send(StringTable.qb(-415005020) + temperature_consigne.ToString(StringTable.qb(-415004806), nfi));
                    arret_log_ec();
                    textBoxReponse.Text = StringTable.qb(-415005182);
                    break;
            }
            duree = DateTime.Now.Subtract(date_debut);
            try
            {
                // The cast applies to TotalSeconds before the multiply: 600 s of 3900 gives 15.
                // Division by zero or a value over 100 throws and is ignored.
                progressBarSimu.Value = (int)duree.TotalSeconds * 100 / duree_totale;
            }
            catch
            {
            }
        }

        private void BFilecomp_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the plain log; any exception while opening or closing is ignored.
                if (!log_actif)
                {
                    lancementacqui();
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

        // Demarrage de l'enregistrement des mesures
        private void lancementacqui()
        {
            // The timestamps of the log lines count from here.
            date_debut = DateTime.Now;
            string date = DateTime.Now.Month.ToString(StringTable.qb(-415004903)) + StringTable.qb(-414994992) + DateTime.Now.Day.ToString(StringTable.qb(-415004903)) + StringTable.qb(-414994992) + DateTime.Now.Hour.ToString(StringTable.qb(-415004903)) + StringTable.qb(-414995000) + DateTime.Now.Minute.ToString(StringTable.qb(-415004903));
            // The file name comes from the window title, with the separator replaced and spaces
            // turned into underscores, followed by the date.
            string filename = this.Text.Replace(StringTable.qb(-414995273), StringTable.qb(-414996778)).Replace(' ', '_') + StringTable.qb(-414994992) + date + StringTable.qb(-415004912);
            if (Directory.Exists(repertoire_log) && repertoire_log != string.Empty)
            {
                // An existing file is never overwritten: a suffix counting up from 2 is added
                // until the name is free.
                if (File.Exists(repertoire_log + StringTable.qb(-414994648) + filename + StringTable.qb(-415004923)))
                {
                    int num = 2;
                    while (File.Exists(repertoire_log + StringTable.qb(-414994648) + filename + StringTable.qb(-414994992) + num.ToString() + StringTable.qb(-415004923)))
                    {
                        num++;
                    }
                    filename = filename + StringTable.qb(-414994992) + num.ToString();
                }
                // Without a valid log directory, the file goes to the current directory, through a
                // relative path.
                cmdFile = new StreamWriter(repertoire_log + StringTable.qb(-414994648) + filename + StringTable.qb(-415004923));
            }
            else
            {
                if (File.Exists(Directory.GetCurrentDirectory() + StringTable.qb(-414994648) + filename + StringTable.qb(-415004923)))
                {
                    int num = 2;
                    while (File.Exists(Directory.GetCurrentDirectory() + StringTable.qb(-414994648) + filename + StringTable.qb(-414994992) + num.ToString() + StringTable.qb(-415004923)))
                    {
                        num++;
                    }
                    filename = filename + StringTable.qb(-414994992) + num.ToString();
                }
                cmdFile = new StreamWriter(filename + StringTable.qb(-415004923));
            }
            string entete = StringTable.qb(-415005145);
            for (int i = 0; i < tab_commandes_extra.Length; i++)
            {
                entete += tab_commandes_extra[i];
                entete += StringTable.qb(-414994862);
            }
            // The header lists the tab_commandes_extra columns and is flushed so it is on disk
            // before the first data line.
            cmdFile.WriteLine(entete);
            cmdFile.Flush();
            BFilecomp.Text = StringTable.qb(-415004870);
            log_actif = true;
        }

        // Demarrage de la procedure de test
        private void lancementacquiuv(string fichier)
        {
            date_debut = DateTime.Now;
            // A running plain log is closed first because the test reuses cmdFile.
            if (log_actif)
            {
                arret_log();
            }
            Send(StringTable.qb(-415004883));
            Send(StringTable.qb(-415004932));
            // The chosen file is opened for writing, and num_ligne restarts at 0 to match the
            // offsets buttonPreviousFile will use.
            cmdFile = new StreamWriter(fichier);
            num_ligne = 0;
            tab_commandes_extra = new string[] { StringTable.qb(-414997150), StringTable.qb(-414997223), StringTable.qb(-414997234), StringTable.qb(-414997245), StringTable.qb(-414997190), StringTable.qb(-414997200), StringTable.qb(-414997209) };
            // Expected length: 1200 s for type 1 (Suivi only); otherwise 3900 = 300 for the
            // stabilisation limit + 2400 for the sweeps + 1200 for Suivi.
            if (type_test == 1)
            {
                duree_totale = 1200;
            }
            else
            {
                duree_totale = 3900;
            }
            buttonPin.Visible = false;
            progressBarSimu.Value = 0;
            progressBarSimu.Visible = true;
            etape = LaserParams.LectureParametres;
            // A one-second log during the test; arret_log_ec restores log_interval.
            timerAcqui.Interval = 1000d;
            // Set last, so procedure_tick starts with LectureParametres on the next timerSerial
            // tick.
            log_ec = true;
        }

        // Execution d'un fichier de commandes
        private void lancement_fichier_cmd(string fichier, string source)
        {
            int attente_totale = 0;
            if (log_actif)
            {
                arret_log();
            }
            string contenu = string.Empty;
            // With no source given, the user picks the file; cancelling leaves the content empty
            // and the check below returns.
            if (source == string.Empty)
            {
                openFileDialog1.FileName = string.Empty;
                if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName.Length > 0)
                {
                    contenu = File.ReadAllText(openFileDialog1.FileName);
                }
            }
            else
            {
                contenu = File.ReadAllText(source);
            }
            lignes_fichier = contenu.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // Comment lines are dropped; a file needs at least the column line and one step.
            lignes_fichier = lignes_fichier.Where(ligne => !ligne.StartsWith(StringTable.qb(-414995355))).ToArray();
            lignes_fichier = lignes_fichier.Where(ligne => ligne != string.Empty).ToArray();
            if (lignes_fichier.Length < 2)
            {
                return;
            }
            // Compact 170-pixel layout for playback; OnSapphireMinimizeMaximize leaves it alone
            // while the file runs.
            this.Height = 170;
            groupBoxControle.Visible = false;
            groupBox1.Visible = false;
            BEnvoiParam.Visible = false;
            groupBoxPissance.Visible = false;
            toolStripStatusMsgEtat.Visible = false;
            toolStripStatusPuiss.Visible = false;
            toolStripStatusPuissAbs.Visible = false;
            toolStripStatusPuissRel.Visible = false;
            toolStripStatusWL.Visible = false;
            labelMode.Visible = false;
            labelLabTemp.Visible = false;
            buttonPin.Visible = false;
            toolStripStatusbarEcoMode.Visible = false;
            progressBarSimu.Location = new Point(10, 130);
            progressBarSimu.Size = new Size(225, 12);
            groupBoxComposants.Location = new Point(10, 30);
            textBoxReponse.Location = new Point(9, 55);
            groupBoxComposants.Size = new Size(225, 80);
            BEnvCmd.Location = new Point(140, 30);
            Send(StringTable.qb(-415004883));
            cmdFile = new StreamWriter(fichier);
            // The first line is a comma-separated column list that replaces the log header.
            tab_commandes_extra = lignes_fichier[0].Split(new char[] { ',' });
            // The wait values are summed from the text after '='; a malformed wait line throws
            // here.
            string[] attentes = lignes_fichier.Where(ligne => ligne.StartsWith(StringTable.qb(-414995427))).ToArray();
            for (int i = 0; i < attentes.Length; i++)
            {
                attente_totale += Convert.ToInt32(attentes[i].Split(new char[] { '=' })[1]);
            }
            string entete = StringTable.qb(-415005145);
            for (int i = 0; i < tab_commandes_extra.Length; i++)
            {
                entete += tab_commandes_extra[i];
                entete += StringTable.qb(-414994862);
            }
            cmdFile.WriteLine(entete);
            date_debut = DateTime.Now;
            timerAcqui.Interval = 1000d;
            progressBarSimu.Visible = true;
            progressBarSimu.Value = 0;
            index_ligne = 1;
            compteur_attente = -1;
            // A command line takes one tick and a wait of N takes N + 1, so the total is lines +
            // waits - 1. Header, three commands and a wait of 10: 5 + 10 - 1 = 14 s.
            duree_fichier = lignes_fichier.Length + attente_totale - 1;
            // Set last; from the next tick execution_fichier_cmd runs, and sweep requests stop.
            log_aom_lncc = true;
        }

        private void arret_log_ec()
        {
            // Cleared first so procedure_tick and the encrypted branch of ecriture_log stop before
            // the file is closed.
            log_ec = false;
            cmdFile.Close();
            Send(StringTable.qb(-415004932));
            Send(StringTable.qb(-415004705));
            progressBarSimu.Visible = false;
            string param = Properties.Settings.Default.slim_parameters;
            // The column list and log interval return to the settings values.
            tab_commandes_extra = param.Split(new char[] { ',' });
            timerAcqui.Interval = log_interval;
        }

        private void arret_fichier_cmd()
        {
            // Same clean-up as arret_log_ec for command-file playback, with one closing command.
            log_aom_lncc = false;
            cmdFile.Close();
            Send(StringTable.qb(-415004705));
            string param = Properties.Settings.Default.slim_parameters;
            tab_commandes_extra = param.Split(new char[] { ',' });
            timerAcqui.Interval = log_interval;
        }

        private void arret_log()
        {
            log_actif = false;
            cmdFile.Close();
            BFilecomp.Text = StringTable.qb(-415004716);
        }

        private void trackBar_param_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the slider value with a suffix.
                labelCapture.Text = trackBar_param.Value.ToString();
                if (etat == 12 || etat == 19)
                {
                    labelCapture.Text += StringTable.qb(-414996329);
                }
                else
                {
                    labelCapture.Text += StringTable.qb(-414996329);
                }
            }
            catch
            {
            }
        }
        // Envoi des consignes
        private void trackBar_param_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // In states 12 and 19 the value is sent and read back; the second space-separated
                // word of the reply, before its '.', becomes the new value, for example 42 from a
                // reply "X 42.0". Exceptions are ignored.
                if (etat == 12 || etat == 19)
                {
                    Send(StringTable.qb(-415004730) + trackBar_param.Value.ToString());
                    string response = Send(StringTable.qb(-414992444));
                    response = response.Split(new char[] { ' ' })[1];
                    response = response.Split(new char[] { '.' })[0];
                    labelCapture.Text = response + StringTable.qb(-414996329);
                    trackBar_param.Value = Convert.ToInt32(response);
                }
                else if (Send(StringTable.qb(-415004677) + trackBar_param.Value.ToString()) == StringTable.qb(-415004686))
                {
                    labelCapture.Text = Send(StringTable.qb(-414994536));
                    trackBar_param.Value = Convert.ToInt32(labelCapture.Text.Split(new char[] { '.' })[0]);
                }
            }
            catch
            {
            }
        }

        private void BlancheDiode_Click(object sender, EventArgs e)
        {
            // The command depends on the current caption set by maj_etat, so changing those
            // captions changes what a click sends.
            string texte = BlancheDiode.Text;
            if (texte == StringTable.qb(-414996468))
            {
                Send(StringTable.qb(-414996623));
            }
            else if (texte == StringTable.qb(-414996371))
            {
                Send(StringTable.qb(-414996634));
            }
            else if (texte == StringTable.qb(-414996353))
            {
                Send(StringTable.qb(-415004984));
            }
            else if (texte != StringTable.qb(-415004771))
            {
                Send(StringTable.qb(-414996634));
            }
        }

        private void BEnvoiParam_Click(object sender, EventArgs e)
        {
            if (!log_actif)
            {
                MessageBox.Show(StringTable.qb(-415004783), StringTable.qb(-414996850), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show(StringTable.qb(-415004757), StringTable.qb(-414996850), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void FormClosingEvent(object sender, FormClosingEventArgs e)
        {
            // Polling requests stop first, so a tick during closing starts no new sweep.
            maj_demandee = false;
            log_demande = false;
            etat_acqui = EtatAcquisition.Inactif;
            if (log_actif)
            {
                arret_log();
            }
            if (log_ec)
            {
                arret_log_ec();
            }
            if (log_aom_lncc)
            {
                arret_fichier_cmd();
            }
            // The link is released: the Boxx is closed, or the serial port is disposed; the LNCC
            // link is left to its parent.
            if (type_com == Type_com.Boxx)
            {
                Boxx.Close();
            }
            else if (port_ouvert)
            {
                try
                {
                    port_ouvert = false;
                    port_serie.Dispose();
                }
                catch
                {
                }
            }
            // Related MDI children whose title contains this title and whose name matches are
            // closed with this form.
            int nb_fenetres = MdiParent.MdiChildren.Length;
            Form[] fenetres = MdiParent.MdiChildren;
            for (int i = 0; i < nb_fenetres; i++)
            {
                if (fenetres[i] != this && fenetres[i].Text.Contains(this.Text) && fenetres[i].Name == StringTable.qb(-415006632))
                {
                    fenetres[i].Close();
                }
            }
            // The parent must be a MainWindow, which restacks its pinned children without this
            // one.
            epingle = false;
            ((MainWindow)MdiParent).StackPinnedChildren();
        }

        private void buttonEtatLaser_Click(object sender, EventArgs e)
        {
            // On the LNCC the on command goes through Send with the prefix; otherwise a different
            // command is sent and a separate entry is recorded for the log.
            if (entete_lncc != string.Empty)
            {
                Send(StringTable.qb(-414996623));
                add_cmd_ec(StringTable.qb(-414996623));
                return;
            }
            Send(StringTable.qb(-414989560));
            add_cmd_ec(StringTable.qb(-415006644));
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // During a test this button stops the test instead of switching the laser off.
            if (log_ec)
            {
                arret_log_ec();
                textBoxReponse.Text = StringTable.qb(-414994668);
                return;
            }
            if (entete_lncc != string.Empty)
            {
                Send(StringTable.qb(-414996634));
                add_cmd_ec(StringTable.qb(-414996634));
                return;
            }
            Send(StringTable.qb(-414989506));
            add_cmd_ec(StringTable.qb(-415006653));
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // The reset counts only if the reply matches exactly; the on/off buttons then replace
            // the reset button.
            if (Send(StringTable.qb(-415006598)) == StringTable.qb(-415006607))
            {
                buttonEtatLaser.Visible = true;
                button2.Visible = true;
                buttonReset.Visible = false;
                buttonEtatLaser.BackColor = SystemColors.Control;
                button2.BackColor = SystemColors.Control;
            }
        }

        private void LePourCentage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the slider in the text box; maj_interface and maj_etat detach this
                // handler when they set the slider themselves.
                textBoxPuiss.Text = trackBarPuiss.Value.ToString(StringTable.qb(-414996614), nfi);
            }
            catch
            {
            }
        }

        private void textBoxPuiss_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Return sends the typed power; for AOM and MPA the raw text goes to the LNCC
            // with this laser's position.
            if (e.KeyCode == Keys.Return)
            {
                if ((options & OptionsLaser.Aom) == OptionsLaser.Aom || (options & OptionsLaser.Mpa) == OptionsLaser.Mpa)
                {
                    string commande = StringTable.qb(-414996691) + position_lncc + StringTable.qb(-414996778) + textBoxPuiss.Text;
                    parent_lncc.Send(commande);
                    add_cmd_ec(commande);
                }
                else
                {
                    float valeur;
                    try
                    {
                        // The typed value is sent in the unit it is read in. An unparsable entry
                        // sends 0.
                        valeur = float.Parse(textBoxPuiss.Text);
                    }
                    catch
                    {
                        valeur = 0f;
                    }
                    // The parsed value is formatted with the fixed culture before sending, while
                    // the text as typed is what gets recorded for the log.
                    string param = valeur.ToString(StringTable.qb(-415006564), nfi);
                    Send(StringTable.qb(-415006481) + param);
                    add_cmd_ec(StringTable.qb(-415006481) + textBoxPuiss.Text);
                }
                maj_interface();
            }
        }

        private void trackBarPuiss_MouseUp(object sender, MouseEventArgs e)
        {
            if ((options & OptionsLaser.Aom) == OptionsLaser.Aom || (options & OptionsLaser.Mpa) == OptionsLaser.Mpa)
            {
                // For AOM and MPA the slider position goes to the LNCC directly.
                parent_lncc.Send(StringTable.qb(-414996691) + position_lncc + StringTable.qb(-414996778) + trackBarPuiss.Value.ToString());
                add_cmd_ec(StringTable.qb(-414996691) + position_lncc + StringTable.qb(-414996778) + textBoxPuiss.Text);
            }
            else
            {
                // The 200 ms pause gives the unit time before maj_interface reads back.
                float valeur = trackBarPuiss.Value;
                string param = valeur.ToString(StringTable.qb(-415006564), nfi);
                Send(StringTable.qb(-415006481) + param);
                Thread.Sleep(200);
                add_cmd_ec(StringTable.qb(-415006481) + textBoxPuiss.Text);
            }
            maj_interface();
        }

        private void LaserInterface_Shown(object sender, EventArgs e)
        {
            // The timers start first, but their handlers run on the UI thread and cannot fire
            // until this handler returns, so layout and the first refresh come before any sweep.
            demarrage_timers();
            interface_config();
            maj_interface();
        }

        private void timerAcqui_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (liaison_ouverte())
            {
                // Only flags a log line, and not during the parameter dump, which writes its own
                // lines.
                if (log_actif || (log_ec && etape != LaserParams.LectureParametres) || log_aom_lncc || mode_simu)
                {
                    log_demande = true;
                }
            }
        }

        private void textBoxReponse_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                textBoxReponse.Copy();
            }
        }

        private void textBoxCommande_KeyDown(object sender, KeyEventArgs e)
        {
        }

        // Ecriture d'une ligne dans le fichier de log
        private void ecriture_log()
        {
            string ligne = string.Empty;
            TimeSpan duree = DateTime.Now.Subtract(date_debut);
            // The timestamp adds days into hours, so 1 day 2 h 5 min 9 s is written as 26 hours.
            ligne = ligne + (duree.Days * 24 + duree.Hours).ToString(StringTable.qb(-415004903)) + StringTable.qb(-415006583) + duree.Minutes.ToString(StringTable.qb(-415004903)) + StringTable.qb(-415006583) + duree.Seconds.ToString(StringTable.qb(-415004903)) + StringTable.qb(-414994862);
            int i = 0;
            // All seven replies from the latest sweep are written in table order.
            for (; i < tab_commandes.Length; i++)
            {
                ligne += tab_reponses[i];
                ligne += StringTable.qb(-414994862);
            }
            // Pending manual commands are added and cleared here, even if the plain line below is
            // not written.
            if (commandes_log != string.Empty)
            {
                ligne = ligne + commandes_log + StringTable.qb(-414994862);
                commandes_log = string.Empty;
            }
            // The plain line is skipped when the last reply is the error string.
            if (i > 0 && StringTable.qb(-414996850) != tab_reponses[i - 1])
            {
                if (log_actif || log_aom_lncc)
                {
                    cmdFile.WriteLine(ligne);
                    cmdFile.Flush();
                }
            }
            // During a test, after the parameter dump, each line is encrypted with the running
            // line index instead.
            if (log_ec && etape != LaserParams.LectureParametres)
            {
                cmdFile.WriteLine(CryptageChaine(ligne, num_ligne));
                num_ligne++;
                cmdFile.Flush();
            }
        }

        private void timerSimu_Tick(object sender, EventArgs e)
        {
        }

        // Lecture cyclique des parametres du laser
        private void timerTempo_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Sweep state machine on a 100 ms tick. Over Boxx or the LNCC a sweep takes 7 ticks,
            // over serial 8 (one write tick and seven reads), so it fits within the 1 s request
            // period.
            switch (etat_acqui)
            {
                case EtatAcquisition.Inactif:
                    if (maj_demandee)
                    {
                        // A sweep always starts at command 0.
                        index_cmd = 0;
                        if (type_com == Type_com.Boxx)
                        {
                            // Boxx and the LNCC answer synchronously, so the first reply is stored
                            // at once and the next command is sent on the next tick.
                            tab_reponses[index_cmd] = Boxx.Send(tab_commandes[index_cmd]);
                            if (tab_reponses[index_cmd] == string.Empty)
                            {
                                Close();
                            }
                            etat_acqui = EtatAcquisition.LectureLiaison;
                            index_cmd++;
                        }
                        else if (type_com == Type_com.SapphireCOM)
                        {
                            // An empty reply or one holding the given marker closes the form.
                            tab_reponses[index_cmd] = parent_lncc.Send(entete_lncc + tab_commandes[index_cmd]);
                            if (index_cmd < tab_reponses.Length)
                            {
                                if (tab_reponses[index_cmd] == string.Empty || tab_reponses[index_cmd].Contains(StringTable.qb(-414996836)))
                                {
                                    Close();
                                }
                            }
                            else
                            {
                                Close();
                            }
                            etat_acqui = EtatAcquisition.LectureLiaison;
                            index_cmd++;
                        }
                        else if (port_ouvert)
                        {
                            try
                            {
                                // Serial: only the write happens now; the reply is read on the
                                // next tick, and a failed write adds 3.
                                port_serie.WriteLine(tab_commandes[index_cmd]);
                            }
                            catch
                            {
                                nb_erreurs += 3;
                            }
                            etat_acqui = EtatAcquisition.LectureSerie;
                        }
                        else
                        {
                            // No usable link: 5 ensures the check below closes the form.
                            nb_erreurs = 5;
                        }
                    }
                    break;
                case EtatAcquisition.LectureLiaison:
                    if (type_com == Type_com.Boxx)
                    {
                        tab_reponses[index_cmd] = Boxx.Send(tab_commandes[index_cmd]);
                    }
                    else
                    {
                        tab_reponses[index_cmd] = parent_lncc.Send(entete_lncc + tab_commandes[index_cmd]);
                    }
                    if (index_cmd < tab_reponses.Length)
                    {
                        if (tab_reponses[index_cmd] == string.Empty || tab_reponses[index_cmd].Contains(StringTable.qb(-414996836)))
                        {
                            try
                            {
                                Close();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        Close();
                    }
                    // After the last command, the sweep ends: display refresh, then a pending log
                    // line.
                    index_cmd++;
                    if (index_cmd >= tab_commandes.Length)
                    {
                        etat_acqui = EtatAcquisition.Inactif;
                        maj_demandee = false;
                        maj_etat();
                        if (log_demande)
                        {
                            ecriture_log();
                            log_demande = false;
                        }
                    }
                    break;
                case EtatAcquisition.LectureSerie:
                    if (type_com == Type_com.PortRS232)
                    {
                        try
                        {
                            // Reads the reply to the command written on the previous tick; a good
                            // reply resets the error count.
                            tab_reponses[index_cmd] = port_serie.ReadLine().Trim();
                            if (tab_reponses[index_cmd] == StringTable.qb(-414996850))
                            {
                                nb_erreurs++;
                            }
                            else
                            {
                                nb_erreurs = 0;
                            }
                        }
                        catch
                        {
                            nb_erreurs++;
                        }
                        // Writes the next command right after reading, keeping exactly one reply
                        // pending between ticks.
                        if (index_cmd < tab_reponses.Length - 1)
                        {
                            index_cmd++;
                            try
                            {
                                port_serie.WriteLine(tab_commandes[index_cmd]);
                            }
                            catch
                            {
                                nb_erreurs += 2;
                            }
                        }
                        else
                        {
                            etat_acqui = EtatAcquisition.Inactif;
                            maj_demandee = false;
                            maj_etat();
                            if (log_demande)
                            {
                                ecriture_log();
                                log_demande = false;
                            }
                        }
                    }
                    break;
            }
            // Same closing rule as Send: above 2 errors, running logs stop and the form closes.
            if (nb_erreurs > 2)
            {
                if (log_ec)
                {
                    arret_log_ec();
                }
                if (log_actif)
                {
                    arret_log();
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

        // Execution pas a pas du fichier de commandes
        private void execution_fichier_cmd()
        {
            TimeSpan duree;
            // One line per timerSerial tick; the line at index_ligne is read before the end check,
            // which is why the end check below stops playback once the index passes the last line.
            string ligne = lignes_fichier[index_ligne];
            // A line with this prefix sets the log interval in seconds from the value after '='.
            if (ligne.StartsWith(StringTable.qb(-415006538)))
            {
                timerAcqui.Interval = Convert.ToInt32(ligne.Split(new char[] { '=' })[1]) * 1000;
                index_ligne++;
            }
            else if (ligne.StartsWith(StringTable.qb(-414995427)))
            {
                // A wait line with value N: the first tick loads N, then each tick counts down,
                // and at 0 the index moves on and the counter returns to -1. "wait 3" spans 4
                // ticks.
                if (compteur_attente == -1)
                {
                    compteur_attente = Convert.ToInt32(ligne.Split(new char[] { '=' })[1]);
                }
                else
                {
                    compteur_attente--;
                    if (compteur_attente == 0)
                    {
                        index_ligne++;
                        compteur_attente--;
                    }
                }
            }
            else
            {
                // Any other line is sent to the laser as a command.
                Send(ligne);
                index_ligne++;
            }
            duree = DateTime.Now.Subtract(date_debut);
            // Progress follows elapsed time against the estimate, capped at 100.
            if (duree.TotalSeconds <= duree_fichier)
            {
                progressBarSimu.Value = Convert.ToInt32(duree.TotalSeconds * 100d / duree_fichier);
            }
            else
            {
                progressBarSimu.Value = 100;
            }
            // Past the last line playback stops, so later ticks no longer call this method.
            if (index_ligne >= lignes_fichier.Length)
            {
                textBoxReponse.Text = StringTable.qb(-415006551);
                progressBarSimu.Value = 100;
                arret_fichier_cmd();
            }
            // The status label is derived from slot 0 of the extra replies by comparison with
            // several fixed strings.
            string etat_laser = tab_reponses_extra[0];
            if (etat_laser == StringTable.qb(-414997026))
            {
                toolStripStatusEtat.Text = StringTable.qb(-414996468);
                toolStripStatusEtat.BackColor = Color.Orange;
            }
            else if (etat_laser == StringTable.qb(-415006382) || etat_laser == StringTable.qb(-415006391) || etat_laser == StringTable.qb(-415006400) || etat_laser == StringTable.qb(-415006345) || etat_laser == StringTable.qb(-415006354) || etat_laser == StringTable.qb(-415006363) || etat_laser == StringTable.qb(-415006436))
            {
                toolStripStatusEtat.Text = StringTable.qb(-415006325);
                toolStripStatusEtat.BackColor = Color.Orange;
            }
            else if (etat_laser == StringTable.qb(-415006445) || etat_laser == StringTable.qb(-415006454) || etat_laser == StringTable.qb(-415006463))
            {
                toolStripStatusEtat.Text = StringTable.qb(-414996371);
                toolStripStatusEtat.BackColor = Color.LightGreen;
            }
            else if (etat_laser == StringTable.qb(-415004850))
            {
                toolStripStatusEtat.Text = StringTable.qb(-414996353);
                toolStripStatusEtat.BackColor = Color.OrangeRed;
            }
            else if (etat_laser == StringTable.qb(-415006408))
            {
                toolStripStatusEtat.Text = StringTable.qb(-415006293);
                toolStripStatusEtat.BackColor = Color.LightGreen;
            }
            else
            {
                toolStripStatusEtat.Text = StringTable.qb(-414996450);
                toolStripStatusEtat.BackColor = Color.Orange;
            }
        }

        private void LaserInterface_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void LaserInterface_Resize(object sender, EventArgs e)
        {
        }

        private void OnCloseSapphireClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnSapphirePinClick(object sender, EventArgs e)
        {
            // The parent must be a MainWindow; unpinning also centres this form inside it before
            // the pinned children are restacked.
            MainWindow fenetre = (MainWindow)MdiParent;
            epingle = !epingle;
            if (!epingle)
            {
                Location = new Point((fenetre.Width - this.Width) / 2, (fenetre.Height - this.Height) / 2);
            }
            fenetre.StackPinnedChildren();
            labelTitle.Focus();
        }

        private void OnSapphireMinimizeMaximize(object sender, EventArgs e)
        {
            // Toggles between 48 and 212, except during command-file playback, which uses its own
            // 170-pixel layout; any height above 150 counts as expanded.
            if (!log_aom_lncc)
            {
                bool agrandi = false;
                if (this.Height > 150)
                {
                    this.Height = 48;
                    this.Width = 481;
                    buttonOnOff.Text = StringTable.qb(-414996800);
                    agrandi = false;
                }
                else
                {
                    this.Height = 212;
                    this.Width = 481;
                    buttonOnOff.Text = StringTable.qb(-414996744);
                    agrandi = true;
                }
                this.Invalidate();
                ((MainWindow)MdiParent).StackPinnedChildren();
                display_extra_interface(agrandi);
                labelTitle.Focus();
            }
        }

        private void OnSapphirePaint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            // Draws a 2-pixel border in the laser colour and gives the title label the same
            // background.
            Rectangle cadre = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            Pen crayon = new Pen(couleur, 2f);
            e.Graphics.DrawRectangle(crayon, cadre);
            labelTitle.BackColor = couleur;
        }

        private void OnSapphireMouseUp(object sender, MouseEventArgs e)
        {
            deplacement = false;
        }

        private void OnSapphireMouseMove(object sender, MouseEventArgs e)
        {
            if (deplacement && !epingle)
            {
                // The form moves by the mouse's shift from the press point, so the same point of
                // the title stays under the cursor.
                int haut = this.Top + (e.Y - souris_y);
                int gauche = this.Left + (e.X - souris_x);
                Location = new Point(gauche, haut);
            }
        }

        private void OnSapphireMouseDown(object sender, MouseEventArgs e)
        {
            deplacement = true;
            souris_x = e.X;
            souris_y = e.Y;
        }

        private void buttonPin_Click(object sender, EventArgs e)
        {
            // Toggles the PLL switch from the button's caption; checkBoxModePLL_CheckedChanged
            // then sends the commands and updates the caption.
            if (buttonPin.Text.Contains(StringTable.qb(-415006119)))
            {
                checkBoxModePLL.Checked = false;
                return;
            }
            checkBoxModePLL.Checked = true;
        }

        private void checkBoxDirect_CheckedChanged(object sender, EventArgs e)
        {
            // The direct-mode flag is stored on the LNCC for AOM 1 or 2. While enabled, the direct
            // or non-direct enable command is sent; otherwise the disable command is sent.
            if (index_aom == 1)
            {
                parent_lncc.aom1_direct_mode = checkBoxDirect.Checked;
                if (radioButtonEnable.Checked)
                {
                    if (checkBoxDirect.Checked)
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
            parent_lncc.aom2_direct_mode = checkBoxDirect.Checked;
            if (radioButtonEnable.Checked)
            {
                if (checkBoxDirect.Checked)
                {
                    parent_lncc.Send(StringTable.qb(-415006178));
                    return;
                }
                parent_lncc.Send(StringTable.qb(-415006194));
                return;
            }
            parent_lncc.Send(StringTable.qb(-415006146));
        }

        private void radioButtonEnable_CheckedChanged(object sender, EventArgs e)
        {
            // One handler covers both radio buttons, since it also fires when Enable is unchecked.
            // AOM, UV/PLL and MPA each send their own command, and both displays are then
            // refreshed.
            if ((options & OptionsLaser.Aom) == OptionsLaser.Aom)
            {
                if (index_aom == 1)
                {
                    if (radioButtonEnable.Checked)
                    {
                        if (checkBoxDirect.Checked)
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
                else if (radioButtonEnable.Checked)
                {
                    if (checkBoxDirect.Checked)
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
            else if ((options & OptionsLaser.Uv) == OptionsLaser.Uv || (options & OptionsLaser.Pll) == OptionsLaser.Pll)
            {
                if (radioButtonEnable.Checked)
                {
                    Send(StringTable.qb(-415006162));
                }
                else
                {
                    Send(StringTable.qb(-415006173));
                }
            }
            else if ((options & OptionsLaser.Mpa) == OptionsLaser.Mpa)
            {
                // MPA switching works only for char_unit 1 or 2, whose value is placed inside the
                // command.
                if (char_unit == 1 || char_unit == 2)
                {
                    if (radioButtonEnable.Checked)
                    {
                        parent_lncc.Send(StringTable.qb(-415005992) + char_unit.ToString() + StringTable.qb(-415006001));
                    }
                    else
                    {
                        parent_lncc.Send(StringTable.qb(-415005992) + char_unit.ToString() + StringTable.qb(-415006013));
                    }
                }
            }
            maj_interface();
            if (entete_lncc != string.Empty)
            {
                parent_lncc.maj_interface();
            }
        }

        private void radioButtonAomOn_CheckedChanged(object sender, EventArgs e)
        {
            // Modulation on or off for AOM 1 or the other channel, followed by a refresh of the
            // LNCC display.
            if (index_aom == 1)
            {
                if (radioButtonAomOn.Checked)
                {
                    parent_lncc.Send(StringTable.qb(-415005961));
                }
                else
                {
                    parent_lncc.Send(StringTable.qb(-415005978));
                }
            }
            else if (radioButtonAomOn.Checked)
            {
                parent_lncc.Send(StringTable.qb(-415006059));
            }
            else
            {
                parent_lncc.Send(StringTable.qb(-415006076));
            }
            parent_lncc.maj_interface();
        }

        private void SapphireInterface_Deactivate(object sender, EventArgs e)
        {
            textBoxCommande.Focus();
        }

        private void checkBoxModePLL_CheckedChanged(object sender, EventArgs e)
        {
            // Commands are sent only on an LNCC link; the caption and colour, which
            // buttonPin_Click reads, change on every link type.
            if (checkBoxModePLL.Checked)
            {
                if (type_liaison == TypeLiaison.Lncc)
                {
                    Send(StringTable.qb(-415005051));
                }
                buttonPin.Text = StringTable.qb(-414996225);
                buttonPin.BackColor = Color.LightGreen;
                return;
            }
            if (type_liaison == TypeLiaison.Lncc)
            {
                Send(StringTable.qb(-415004932));
            }
            buttonPin.Text = StringTable.qb(-414996268);
            buttonPin.BackColor = Color.Orange;
        }

        private void checkBoxMode_CheckedChanged(object sender, EventArgs e)
        {
            // On sends the on command. Off during a test stops the test in place, closing the file
            // and restoring the column list and interval as arret_log_ec does, but sends only the
            // off command.
            if (checkBoxMode.Checked)
            {
                Send(StringTable.qb(-414989560));
                add_cmd_ec(StringTable.qb(-414989560));
                return;
            }
            if (log_ec)
            {
                log_ec = false;
                cmdFile.Close();
                Send(StringTable.qb(-414989506));
                progressBarSimu.Visible = false;
                string param = Properties.Settings.Default.slim_parameters;
                tab_commandes_extra = param.Split(new char[] { ',' });
                timerAcqui.Interval = log_interval;
                textBoxReponse.Text = StringTable.qb(-414994668);
                return;
            }
            Send(StringTable.qb(-414989506));
            add_cmd_ec(StringTable.qb(-414989506));
        }

        /// <summary>
        /// Release all resource used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which holds the two Windows Forms timers.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control and timer. timerSerial ticks every 1000 ms, timerTempo
        /// every 100 ms, and timerAcqui every 1000 ms until lecture_params sets it. No timer is
        /// enabled here; demarrage_timers does that once the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SapphireInterface));
            this.timerSerial = new System.Windows.Forms.Timer(this.components);
            this.groupBoxComposants = new System.Windows.Forms.GroupBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxCommande = new System.Windows.Forms.TextBox();
            this.textBoxReponse = new System.Windows.Forms.TextBox();
            this.BEnvCmd = new System.Windows.Forms.Button();
            this.BlancheDiode = new System.Windows.Forms.Button();
            this.BFilecomp = new System.Windows.Forms.Button();
            this.progressBarSousTension = new System.Windows.Forms.ProgressBar();
            this.labeltension = new System.Windows.Forms.Label();
            this.laTension = new System.Windows.Forms.Label();
            this.progressBarNbHeures = new System.Windows.Forms.ProgressBar();
            this.labelNbHeures = new System.Windows.Forms.Label();
            this.labelConsigne = new System.Windows.Forms.Label();
            this.trackBar_param = new System.Windows.Forms.TrackBar();
            this.labelCapt = new System.Windows.Forms.Label();
            this.labelCapture = new System.Windows.Forms.Label();
            this.BEnvoiParam = new System.Windows.Forms.Button();
            this.textBoxParam = new System.Windows.Forms.TextBox();
            this.labelParam = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusEtat = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusMsgEtat = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusPuiss = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusPuissAbs = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusPuissRel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusbarEcoMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusWL = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxPissance = new System.Windows.Forms.GroupBox();
            this.panelDiode = new System.Windows.Forms.Panel();
            this.buttonReset = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonEtatLaser = new System.Windows.Forms.Button();
            this.progressBarInterne = new VerticalProgressBar.VerticalProgressBar();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelMesurInt = new System.Windows.Forms.Label();
            this.LabelMesureReelle = new System.Windows.Forms.Label();
            this.groupBoxControle = new System.Windows.Forms.GroupBox();
            this.textBoxPuiss = new System.Windows.Forms.TextBox();
            this.progressBarMesurabsolue = new VerticalProgressBar.VerticalProgressBar();
            this.labelMesureAbsolue = new System.Windows.Forms.Label();
            this.trackBarPuiss = new System.Windows.Forms.TrackBar();
            this.textBoxPuissMW = new System.Windows.Forms.TextBox();
            this.textBoxFreq = new System.Windows.Forms.TextBox();
            this.timerAcqui = new System.Timers.Timer();
            this.timerGestionDebit = new System.Timers.Timer();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.progressBarSimu = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerSimu = new System.Windows.Forms.Timer(this.components);
            this.timerTempo = new System.Timers.Timer();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonOnOff = new System.Windows.Forms.Button();
            this.buttonMinimiser = new System.Windows.Forms.Button();
            this.buttonRetablir = new System.Windows.Forms.Button();
            this.buttonPin = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxDirect = new System.Windows.Forms.CheckBox();
            this.radioButtonDisable = new System.Windows.Forms.RadioButton();
            this.radioButtonEnable = new System.Windows.Forms.RadioButton();
            this.groupBoxAom = new System.Windows.Forms.GroupBox();
            this.radioButtonAomOff = new System.Windows.Forms.RadioButton();
            this.radioButtonAomOn = new System.Windows.Forms.RadioButton();
            this.labelMode = new System.Windows.Forms.Label();
            this.labelLabTemp = new System.Windows.Forms.Label();
            this.saveDialogRec = new System.Windows.Forms.SaveFileDialog();
            this.checkBoxMode = new JCS.ToggleSwitch();
            this.checkBoxModePLL = new JCS.ToggleSwitch();
            this.saveFileDialogEeprom = new System.Windows.Forms.SaveFileDialog();
            this.openTrackerDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxComposants.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_param)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.groupBoxPissance.SuspendLayout();
            this.groupBoxControle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPuiss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerAcqui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerGestionDebit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerTempo)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBoxAom.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerSerial
            // 
            this.timerSerial.Interval = 1000;
            this.timerSerial.Tick += new System.EventHandler(this.timerSerial_Tick);
            // 
            // groupBoxComposants
            // 
            this.groupBoxComposants.Controls.Add(this.labelVersion);
            this.groupBoxComposants.Controls.Add(this.textBoxCommande);
            this.groupBoxComposants.Controls.Add(this.textBoxReponse);
            this.groupBoxComposants.Controls.Add(this.BEnvCmd);
            this.groupBoxComposants.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBoxComposants.Location = new System.Drawing.Point(319, 32);
            this.groupBoxComposants.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.groupBoxComposants.Name = StringTable.qb(-415006029);
            this.groupBoxComposants.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.groupBoxComposants.Size = new System.Drawing.Size(147, 115);
            this.groupBoxComposants.TabIndex = 12;
            this.groupBoxComposants.TabStop = false;
            this.groupBoxComposants.Text = StringTable.qb(-415006045);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelVersion.Location = new System.Drawing.Point(6, 16);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelVersion.Name = StringTable.qb(-415005875);
            this.labelVersion.Size = new System.Drawing.Size(54, 13);
            this.labelVersion.TabIndex = 3;
            this.labelVersion.Text = StringTable.qb(-415005888);
            // 
            // textBoxCommande
            // 
            this.textBoxCommande.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBoxCommande.Location = new System.Drawing.Point(9, 32);
            this.textBoxCommande.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBoxCommande.Name = StringTable.qb(-415005888);
            this.textBoxCommande.Size = new System.Drawing.Size(126, 20);
            this.textBoxCommande.TabIndex = 0;
            this.textBoxCommande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCommande_KeyDown);
            this.textBoxCommande.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxCommande_KeyUp);
            // 
            // textBoxReponse
            // 
            this.textBoxReponse.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxReponse.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBoxReponse.Location = new System.Drawing.Point(9, 84);
            this.textBoxReponse.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBoxReponse.Name = StringTable.qb(-415005838);
            this.textBoxReponse.ReadOnly = true;
            this.textBoxReponse.Size = new System.Drawing.Size(126, 20);
            this.textBoxReponse.TabIndex = 2;
            this.textBoxReponse.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxReponse_KeyUp);
            // 
            // BEnvCmd
            // 
            this.BEnvCmd.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BEnvCmd.Location = new System.Drawing.Point(9, 58);
            this.BEnvCmd.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.BEnvCmd.Name = StringTable.qb(-415005851);
            this.BEnvCmd.Size = new System.Drawing.Size(83, 23);
            this.BEnvCmd.TabIndex = 1;
            this.BEnvCmd.Text = StringTable.qb(-415005933);
            this.BEnvCmd.UseMnemonic = false;
            this.BEnvCmd.UseVisualStyleBackColor = true;
            this.BEnvCmd.Click += new System.EventHandler(this.BEnvCmd_Click);
            // 
            // BlancheDiode
            // 
            this.BlancheDiode.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BlancheDiode.Location = new System.Drawing.Point(181, 403);
            this.BlancheDiode.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.BlancheDiode.Name = StringTable.qb(-415005944);
            this.BlancheDiode.Size = new System.Drawing.Size(198, 46);
            this.BlancheDiode.TabIndex = 13;
            this.BlancheDiode.Text = StringTable.qb(-415005900);
            this.BlancheDiode.UseVisualStyleBackColor = true;
            this.BlancheDiode.Click += new System.EventHandler(this.BlancheDiode_Click);
            // 
            // BFilecomp
            // 
            this.BFilecomp.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BFilecomp.Location = new System.Drawing.Point(470, 378);
            this.BFilecomp.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.BFilecomp.Name = StringTable.qb(-415005908);
            this.BFilecomp.Size = new System.Drawing.Size(73, 23);
            this.BFilecomp.TabIndex = 15;
            this.BFilecomp.Text = StringTable.qb(-415004716);
            this.BFilecomp.UseVisualStyleBackColor = true;
            this.BFilecomp.Click += new System.EventHandler(this.BFilecomp_Click);
            // 
            // progressBarSousTension
            // 
            this.progressBarSousTension.Location = new System.Drawing.Point(107, 604);
            this.progressBarSousTension.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.progressBarSousTension.MarqueeAnimationSpeed = 0;
            this.progressBarSousTension.Name = StringTable.qb(-415005733);
            this.progressBarSousTension.Size = new System.Drawing.Size(349, 13);
            this.progressBarSousTension.Step = 1;
            this.progressBarSousTension.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarSousTension.TabIndex = 19;
            // 
            // labeltension
            // 
            this.labeltension.AutoSize = true;
            this.labeltension.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labeltension.Location = new System.Drawing.Point(23, 604);
            this.labeltension.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labeltension.Name = StringTable.qb(-415005757);
            this.labeltension.Size = new System.Drawing.Size(75, 13);
            this.labeltension.TabIndex = 20;
            this.labeltension.Text = StringTable.qb(-415005719);
            this.labeltension.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // laTension
            // 
            this.laTension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.laTension.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.laTension.Location = new System.Drawing.Point(29, 15);
            this.laTension.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.laTension.Name = StringTable.qb(-415005803);
            this.laTension.Size = new System.Drawing.Size(72, 13);
            this.laTension.TabIndex = 21;
            this.laTension.Text = StringTable.qb(-415005765);
            this.laTension.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.laTension.Visible = false;
            // 
            // progressBarNbHeures
            // 
            this.progressBarNbHeures.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.progressBarNbHeures.Location = new System.Drawing.Point(107, 516);
            this.progressBarNbHeures.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.progressBarNbHeures.MarqueeAnimationSpeed = 0;
            this.progressBarNbHeures.Maximum = 60;
            this.progressBarNbHeures.Name = StringTable.qb(-415005776);
            this.progressBarNbHeures.Size = new System.Drawing.Size(349, 13);
            this.progressBarNbHeures.Step = 1;
            this.progressBarNbHeures.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarNbHeures.TabIndex = 16;
            // 
            // labelNbHeures
            // 
            this.labelNbHeures.AutoSize = true;
            this.labelNbHeures.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelNbHeures.Location = new System.Drawing.Point(23, 516);
            this.labelNbHeures.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelNbHeures.Name = StringTable.qb(-415003566);
            this.labelNbHeures.Size = new System.Drawing.Size(64, 13);
            this.labelNbHeures.TabIndex = 17;
            this.labelNbHeures.Text = StringTable.qb(-415003526);
            this.labelNbHeures.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelConsigne
            // 
            this.labelConsigne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelConsigne.Location = new System.Drawing.Point(733, 471);
            this.labelConsigne.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelConsigne.Name = StringTable.qb(-415003545);
            this.labelConsigne.Size = new System.Drawing.Size(54, 13);
            this.labelConsigne.TabIndex = 18;
            this.labelConsigne.Text = StringTable.qb(-415003641);
            this.labelConsigne.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar_param
            // 
            this.trackBar_param.Location = new System.Drawing.Point(96, 555);
            this.trackBar_param.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.trackBar_param.Maximum = 100;
            this.trackBar_param.Name = StringTable.qb(-415003588);
            this.trackBar_param.Size = new System.Drawing.Size(371, 45);
            this.trackBar_param.TabIndex = 22;
            this.trackBar_param.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_param.ValueChanged += new System.EventHandler(this.trackBar_param_ValueChanged);
            this.trackBar_param.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_param_MouseUp);
            // 
            // labelCapt
            // 
            this.labelCapt.AutoSize = true;
            this.labelCapt.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelCapt.Location = new System.Drawing.Point(23, 558);
            this.labelCapt.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCapt.Name = StringTable.qb(-415003612);
            this.labelCapt.Size = new System.Drawing.Size(80, 13);
            this.labelCapt.TabIndex = 23;
            this.labelCapt.Text = StringTable.qb(-415003452);
            // 
            // labelCapture
            // 
            this.labelCapture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCapture.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelCapture.Location = new System.Drawing.Point(728, 494);
            this.labelCapture.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCapture.Name = StringTable.qb(-415003410);
            this.labelCapture.Size = new System.Drawing.Size(59, 13);
            this.labelCapture.TabIndex = 24;
            this.labelCapture.Text = StringTable.qb(-415005765);
            this.labelCapture.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BEnvoiParam
            // 
            this.BEnvoiParam.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.BEnvoiParam.Location = new System.Drawing.Point(36, 124);
            this.BEnvoiParam.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.BEnvoiParam.Name = StringTable.qb(-415003500);
            this.BEnvoiParam.Size = new System.Drawing.Size(95, 23);
            this.BEnvoiParam.TabIndex = 25;
            this.BEnvoiParam.Text = StringTable.qb(-415006632);
            this.BEnvoiParam.UseVisualStyleBackColor = true;
            this.BEnvoiParam.Click += new System.EventHandler(this.BEnvoiParam_Click);
            // 
            // textBoxParam
            // 
            this.textBoxParam.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBoxParam.Location = new System.Drawing.Point(537, 464);
            this.textBoxParam.Name = StringTable.qb(-415003519);
            this.textBoxParam.Size = new System.Drawing.Size(44, 20);
            this.textBoxParam.TabIndex = 27;
            this.textBoxParam.Text = StringTable.qb(-414997026);
            this.textBoxParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelParam
            // 
            this.labelParam.AutoSize = true;
            this.labelParam.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelParam.Location = new System.Drawing.Point(524, 445);
            this.labelParam.Name = StringTable.qb(-415003470);
            this.labelParam.Size = new System.Drawing.Size(57, 13);
            this.labelParam.TabIndex = 28;
            this.labelParam.Text = StringTable.qb(-415003486);
            // 
            // statusStrip
            // 
            this.statusStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusStrip.AutoSize = false;
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Font = new System.Drawing.Font(StringTable.qb(-414996483), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusEtat,
            this.toolStripStatusMsgEtat,
            this.toolStripStatusPuiss,
            this.toolStripStatusPuissAbs,
            this.toolStripStatusPuissRel,
            this.toolStripStatusbarEcoMode,
            this.toolStripStatusWL});
            this.statusStrip.Location = new System.Drawing.Point(2, 187);
            this.statusStrip.Name = StringTable.qb(-414996498);
            this.statusStrip.Size = new System.Drawing.Size(476, 22);
            this.statusStrip.TabIndex = 29;
            this.statusStrip.Text = StringTable.qb(-414996498);
            // 
            // toolStripStatusEtat
            // 
            this.toolStripStatusEtat.Name = StringTable.qb(-415003310);
            this.toolStripStatusEtat.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusEtat.Text = StringTable.qb(-415003269);
            // 
            // toolStripStatusMsgEtat
            // 
            this.toolStripStatusMsgEtat.Name = StringTable.qb(-415003282);
            this.toolStripStatusMsgEtat.Size = new System.Drawing.Size(53, 17);
            this.toolStripStatusMsgEtat.Text = StringTable.qb(-415003373);
            // 
            // toolStripStatusPuiss
            // 
            this.toolStripStatusPuiss.Name = StringTable.qb(-415003389);
            this.toolStripStatusPuiss.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusPuiss.Text = StringTable.qb(-415003347);
            this.toolStripStatusPuiss.Visible = false;
            // 
            // toolStripStatusPuissAbs
            // 
            this.toolStripStatusPuissAbs.Name = StringTable.qb(-415003358);
            this.toolStripStatusPuissAbs.Size = new System.Drawing.Size(43, 17);
            this.toolStripStatusPuissAbs.Text = StringTable.qb(-415003188);
            // 
            // toolStripStatusPuissRel
            // 
            this.toolStripStatusPuissRel.Name = StringTable.qb(-415003137);
            this.toolStripStatusPuissRel.Size = new System.Drawing.Size(35, 17);
            this.toolStripStatusPuissRel.Text = StringTable.qb(-415003154);
            // 
            // toolStripStatusbarEcoMode
            // 
            this.toolStripStatusbarEcoMode.Name = StringTable.qb(-415003164);
            this.toolStripStatusbarEcoMode.Size = new System.Drawing.Size(42, 17);
            this.toolStripStatusbarEcoMode.Text = StringTable.qb(-415003250);
            this.toolStripStatusbarEcoMode.Visible = false;
            // 
            // toolStripStatusWL
            // 
            this.toolStripStatusWL.Name = StringTable.qb(-415003263);
            this.toolStripStatusWL.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusWL.Text = StringTable.qb(-414997026);
            this.toolStripStatusWL.Visible = false;
            // 
            // groupBoxPissance
            // 
            this.groupBoxPissance.Controls.Add(this.panelDiode);
            this.groupBoxPissance.Controls.Add(this.buttonReset);
            this.groupBoxPissance.Controls.Add(this.button2);
            this.groupBoxPissance.Controls.Add(this.buttonEtatLaser);
            this.groupBoxPissance.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBoxPissance.Location = new System.Drawing.Point(15, 32);
            this.groupBoxPissance.Name = StringTable.qb(-414996581);
            this.groupBoxPissance.Size = new System.Drawing.Size(147, 52);
            this.groupBoxPissance.TabIndex = 30;
            this.groupBoxPissance.TabStop = false;
            this.groupBoxPissance.Text = StringTable.qb(-414996545);
            // 
            // panelDiode
            // 
            this.panelDiode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.qb(-414996566))));
            this.panelDiode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelDiode.Location = new System.Drawing.Point(104, 15);
            this.panelDiode.Name = StringTable.qb(-414998456);
            this.panelDiode.Size = new System.Drawing.Size(37, 35);
            this.panelDiode.TabIndex = 1;
            this.panelDiode.Visible = false;
            // 
            // buttonReset
            // 
            this.buttonReset.BackColor = System.Drawing.SystemColors.Control;
            this.buttonReset.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonReset.Location = new System.Drawing.Point(21, 19);
            this.buttonReset.Name = StringTable.qb(-415003216);
            this.buttonReset.Size = new System.Drawing.Size(92, 22);
            this.buttonReset.TabIndex = 0;
            this.buttonReset.Tag = StringTable.qb(-415003043);
            this.buttonReset.Text = StringTable.qb(-415004771);
            this.buttonReset.UseVisualStyleBackColor = false;
            this.buttonReset.Visible = false;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(55, 19);
            this.button2.Name = StringTable.qb(-414998410);
            this.button2.Size = new System.Drawing.Size(43, 22);
            this.button2.TabIndex = 0;
            this.button2.Text = StringTable.qb(-414998427);
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonEtatLaser
            // 
            this.buttonEtatLaser.BackColor = System.Drawing.SystemColors.Control;
            this.buttonEtatLaser.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonEtatLaser.Location = new System.Drawing.Point(6, 19);
            this.buttonEtatLaser.Name = StringTable.qb(-414998501);
            this.buttonEtatLaser.Size = new System.Drawing.Size(43, 22);
            this.buttonEtatLaser.TabIndex = 0;
            this.buttonEtatLaser.Text = StringTable.qb(-414998517);
            this.buttonEtatLaser.UseVisualStyleBackColor = false;
            this.buttonEtatLaser.Click += new System.EventHandler(this.buttonEtatLaser_Click);
            // 
            // progressBarInterne
            // 
            this.progressBarInterne.BorderStyle = VerticalProgressBar.BorderStyles.None;
            this.progressBarInterne.Color = System.Drawing.Color.RoyalBlue;
            this.progressBarInterne.Location = new System.Drawing.Point(78, 31);
            this.progressBarInterne.Maximum = 60;
            this.progressBarInterne.Minimum = 0;
            this.progressBarInterne.Name = StringTable.qb(-414998526);
            this.progressBarInterne.Size = new System.Drawing.Size(10, 110);
            this.progressBarInterne.Step = 1;
            this.progressBarInterne.Style = VerticalProgressBar.Styles.Solid;
            this.progressBarInterne.TabIndex = 21;
            this.progressBarInterne.Value = 0;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(28, 137);
            this.label11.Name = StringTable.qb(-414998488);
            this.label11.Size = new System.Drawing.Size(35, 18);
            this.label11.TabIndex = 8;
            this.label11.Text = StringTable.qb(-414998309);
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(37, 28);
            this.label12.Name = StringTable.qb(-414998319);
            this.label12.Size = new System.Drawing.Size(35, 18);
            this.label12.TabIndex = 8;
            this.label12.Text = StringTable.qb(-414998332);
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMesurInt
            // 
            this.labelMesurInt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMesurInt.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelMesurInt.Location = new System.Drawing.Point(50, 163);
            this.labelMesurInt.Name = StringTable.qb(-414998279);
            this.labelMesurInt.Size = new System.Drawing.Size(53, 18);
            this.labelMesurInt.TabIndex = 8;
            this.labelMesurInt.Text = StringTable.qb(-414998292);
            this.labelMesurInt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelMesureReelle
            // 
            this.LabelMesureReelle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelMesureReelle.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.LabelMesureReelle.Location = new System.Drawing.Point(37, 149);
            this.LabelMesureReelle.Name = StringTable.qb(-414998373);
            this.LabelMesureReelle.Size = new System.Drawing.Size(63, 15);
            this.LabelMesureReelle.TabIndex = 5;
            this.LabelMesureReelle.Text = StringTable.qb(-415003641);
            this.LabelMesureReelle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxControle
            // 
            this.groupBoxControle.Controls.Add(this.textBoxPuiss);
            this.groupBoxControle.Controls.Add(this.progressBarMesurabsolue);
            this.groupBoxControle.Controls.Add(this.labelMesureAbsolue);
            this.groupBoxControle.Controls.Add(this.trackBarPuiss);
            this.groupBoxControle.Controls.Add(this.laTension);
            this.groupBoxControle.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBoxControle.Location = new System.Drawing.Point(172, 32);
            this.groupBoxControle.Name = StringTable.qb(-414997765);
            this.groupBoxControle.Size = new System.Drawing.Size(137, 150);
            this.groupBoxControle.TabIndex = 32;
            this.groupBoxControle.TabStop = false;
            this.groupBoxControle.Text = StringTable.qb(-414997787);
            // 
            // textBoxPuiss
            // 
            this.textBoxPuiss.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBoxPuiss.Location = new System.Drawing.Point(57, 117);
            this.textBoxPuiss.Name = StringTable.qb(-414997863);
            this.textBoxPuiss.Size = new System.Drawing.Size(45, 20);
            this.textBoxPuiss.TabIndex = 9;
            this.textBoxPuiss.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPuiss_KeyUp);
            // 
            // progressBarMesurabsolue
            // 
            this.progressBarMesurabsolue.BorderStyle = VerticalProgressBar.BorderStyles.None;
            this.progressBarMesurabsolue.Color = System.Drawing.Color.RoyalBlue;
            this.progressBarMesurabsolue.Location = new System.Drawing.Point(41, 32);
            this.progressBarMesurabsolue.Maximum = 100;
            this.progressBarMesurabsolue.Minimum = 0;
            this.progressBarMesurabsolue.Name = StringTable.qb(-415003060);
            this.progressBarMesurabsolue.Size = new System.Drawing.Size(10, 98);
            this.progressBarMesurabsolue.Step = 1;
            this.progressBarMesurabsolue.Style = VerticalProgressBar.Styles.Solid;
            this.progressBarMesurabsolue.TabIndex = 20;
            this.progressBarMesurabsolue.Value = 0;
            // 
            // labelMesureAbsolue
            // 
            this.labelMesureAbsolue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMesureAbsolue.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelMesureAbsolue.Location = new System.Drawing.Point(102, 119);
            this.labelMesureAbsolue.Name = StringTable.qb(-414997826);
            this.labelMesureAbsolue.Size = new System.Drawing.Size(29, 17);
            this.labelMesureAbsolue.TabIndex = 8;
            this.labelMesureAbsolue.Text = StringTable.qb(-414997854);
            this.labelMesureAbsolue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBarPuiss
            // 
            this.trackBarPuiss.Location = new System.Drawing.Point(6, 19);
            this.trackBarPuiss.Maximum = 100;
            this.trackBarPuiss.Name = StringTable.qb(-414997671);
            this.trackBarPuiss.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarPuiss.Size = new System.Drawing.Size(45, 124);
            this.trackBarPuiss.TabIndex = 6;
            this.trackBarPuiss.TickFrequency = 25;
            this.trackBarPuiss.ValueChanged += new System.EventHandler(this.LePourCentage_ValueChanged);
            this.trackBarPuiss.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarPuiss_MouseUp);
            // 
            // textBoxPuissMW
            // 
            this.textBoxPuissMW.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBoxPuissMW.Location = new System.Drawing.Point(496, 187);
            this.textBoxPuissMW.Name = StringTable.qb(-415003023);
            this.textBoxPuissMW.Size = new System.Drawing.Size(71, 20);
            this.textBoxPuissMW.TabIndex = 27;
            this.textBoxPuissMW.Text = StringTable.qb(-414997026);
            this.textBoxPuissMW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFreq
            // 
            this.textBoxFreq.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.textBoxFreq.Location = new System.Drawing.Point(573, 187);
            this.textBoxFreq.Name = StringTable.qb(-415003110);
            this.textBoxFreq.Size = new System.Drawing.Size(103, 20);
            this.textBoxFreq.TabIndex = 27;
            this.textBoxFreq.Text = StringTable.qb(-414997026);
            this.textBoxFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // timerAcqui
            // 
            this.timerAcqui.Interval = 1000D;
            this.timerAcqui.SynchronizingObject = this;
            this.timerAcqui.Elapsed += new System.Timers.ElapsedEventHandler(this.timerAcqui_Elapsed);
            // 
            // timerGestionDebit
            // 
            this.timerGestionDebit.SynchronizingObject = this;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = StringTable.qb(-414998337);
            this.saveFileDialog1.Filter = StringTable.qb(-414998347);
            // 
            // progressBarSimu
            // 
            this.progressBarSimu.Location = new System.Drawing.Point(322, 162);
            this.progressBarSimu.Name = StringTable.qb(-415003124);
            this.progressBarSimu.Size = new System.Drawing.Size(141, 10);
            this.progressBarSimu.TabIndex = 38;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringTable.qb(-414998194);
            // 
            // timerSimu
            // 
            this.timerSimu.Interval = 5;
            this.timerSimu.Tick += new System.EventHandler(this.timerSimu_Tick);
            // 
            // timerTempo
            // 
            this.timerTempo.Interval = 100D;
            this.timerTempo.SynchronizingObject = this;
            this.timerTempo.Elapsed += new System.Timers.ElapsedEventHandler(this.timerTempo_Elapsed);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font(StringTable.qb(-414997499), 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(2, 2);
            this.labelTitle.Name = StringTable.qb(-414998156);
            this.labelTitle.Size = new System.Drawing.Size(28, 13);
            this.labelTitle.TabIndex = 39;
            this.labelTitle.Text = StringTable.qb(-414998168);
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSapphireMouseDown);
            this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnSapphireMouseMove);
            this.labelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnSapphireMouseUp);
            // 
            // buttonOnOff
            // 
            this.buttonOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOnOff.Font = new System.Drawing.Font(StringTable.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonOnOff.Location = new System.Drawing.Point(383, 1);
            this.buttonOnOff.Name = StringTable.qb(-414998244);
            this.buttonOnOff.Size = new System.Drawing.Size(31, 21);
            this.buttonOnOff.TabIndex = 40;
            this.buttonOnOff.Text = StringTable.qb(-414998267);
            this.buttonOnOff.UseVisualStyleBackColor = true;
            this.buttonOnOff.Click += new System.EventHandler(this.OnSapphireMinimizeMaximize);
            // 
            // buttonMinimiser
            // 
            this.buttonMinimiser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimiser.Font = new System.Drawing.Font(StringTable.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonMinimiser.Location = new System.Drawing.Point(415, 1);
            this.buttonMinimiser.Name = StringTable.qb(-414998212);
            this.buttonMinimiser.Size = new System.Drawing.Size(31, 21);
            this.buttonMinimiser.TabIndex = 40;
            this.buttonMinimiser.Text = StringTable.qb(-414998233);
            this.buttonMinimiser.UseVisualStyleBackColor = true;
            this.buttonMinimiser.Click += new System.EventHandler(this.OnSapphirePinClick);
            // 
            // buttonRetablir
            // 
            this.buttonRetablir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRetablir.Font = new System.Drawing.Font(StringTable.qb(-414997499), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonRetablir.Location = new System.Drawing.Point(447, 1);
            this.buttonRetablir.Name = StringTable.qb(-414998050);
            this.buttonRetablir.Size = new System.Drawing.Size(31, 21);
            this.buttonRetablir.TabIndex = 40;
            this.buttonRetablir.Text = StringTable.qb(-414998069);
            this.buttonRetablir.UseVisualStyleBackColor = true;
            this.buttonRetablir.Click += new System.EventHandler(this.OnCloseSapphireClick);
            // 
            // buttonPin
            // 
            this.buttonPin.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonPin.Location = new System.Drawing.Point(351, 153);
            this.buttonPin.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.buttonPin.Name = StringTable.qb(-415003083);
            this.buttonPin.Size = new System.Drawing.Size(95, 23);
            this.buttonPin.TabIndex = 25;
            this.buttonPin.Text = StringTable.qb(-415003104);
            this.buttonPin.UseVisualStyleBackColor = true;
            this.buttonPin.Click += new System.EventHandler(this.buttonPin_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxDirect);
            this.groupBox1.Controls.Add(this.radioButtonDisable);
            this.groupBox1.Controls.Add(this.radioButtonEnable);
            this.groupBox1.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(15, 32);
            this.groupBox1.Name = StringTable.qb(-414997929);
            this.groupBox1.Size = new System.Drawing.Size(147, 63);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.qb(-414997948);
            // 
            // checkBoxDirect
            // 
            this.checkBoxDirect.AutoSize = true;
            this.checkBoxDirect.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.checkBoxDirect.Location = new System.Drawing.Point(63, 20);
            this.checkBoxDirect.Name = StringTable.qb(-414997908);
            this.checkBoxDirect.Size = new System.Drawing.Size(83, 17);
            this.checkBoxDirect.TabIndex = 1;
            this.checkBoxDirect.Text = StringTable.qb(-414997999);
            this.checkBoxDirect.UseVisualStyleBackColor = true;
            this.checkBoxDirect.CheckedChanged += new System.EventHandler(this.checkBoxDirect_CheckedChanged);
            // 
            // radioButtonDisable
            // 
            this.radioButtonDisable.AutoSize = true;
            this.radioButtonDisable.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButtonDisable.Location = new System.Drawing.Point(6, 40);
            this.radioButtonDisable.Name = StringTable.qb(-414997953);
            this.radioButtonDisable.Size = new System.Drawing.Size(60, 17);
            this.radioButtonDisable.TabIndex = 0;
            this.radioButtonDisable.TabStop = true;
            this.radioButtonDisable.Text = StringTable.qb(-414997974);
            this.radioButtonDisable.UseVisualStyleBackColor = true;
            // 
            // radioButtonEnable
            // 
            this.radioButtonEnable.AutoSize = true;
            this.radioButtonEnable.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButtonEnable.Location = new System.Drawing.Point(6, 19);
            this.radioButtonEnable.Name = StringTable.qb(-414997796);
            this.radioButtonEnable.Size = new System.Drawing.Size(58, 17);
            this.radioButtonEnable.TabIndex = 0;
            this.radioButtonEnable.TabStop = true;
            this.radioButtonEnable.Text = StringTable.qb(-414997816);
            this.radioButtonEnable.UseVisualStyleBackColor = true;
            this.radioButtonEnable.CheckedChanged += new System.EventHandler(this.radioButtonEnable_CheckedChanged);
            // 
            // groupBoxAom
            // 
            this.groupBoxAom.Controls.Add(this.radioButtonAomOff);
            this.groupBoxAom.Controls.Add(this.radioButtonAomOn);
            this.groupBoxAom.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupBoxAom.Location = new System.Drawing.Point(15, 101);
            this.groupBoxAom.Name = StringTable.qb(-414997633);
            this.groupBoxAom.Size = new System.Drawing.Size(147, 63);
            this.groupBoxAom.TabIndex = 42;
            this.groupBoxAom.TabStop = false;
            this.groupBoxAom.Text = StringTable.qb(-414997649);
            // 
            // radioButtonAomOff
            // 
            this.radioButtonAomOff.AutoSize = true;
            this.radioButtonAomOff.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButtonAomOff.Location = new System.Drawing.Point(6, 40);
            this.radioButtonAomOff.Name = StringTable.qb(-414997738);
            this.radioButtonAomOff.Size = new System.Drawing.Size(60, 17);
            this.radioButtonAomOff.TabIndex = 0;
            this.radioButtonAomOff.TabStop = true;
            this.radioButtonAomOff.Text = StringTable.qb(-414997974);
            this.radioButtonAomOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonAomOn
            // 
            this.radioButtonAomOn.AutoSize = true;
            this.radioButtonAomOn.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radioButtonAomOn.Location = new System.Drawing.Point(6, 19);
            this.radioButtonAomOn.Name = StringTable.qb(-414997756);
            this.radioButtonAomOn.Size = new System.Drawing.Size(58, 17);
            this.radioButtonAomOn.TabIndex = 0;
            this.radioButtonAomOn.TabStop = true;
            this.radioButtonAomOn.Text = StringTable.qb(-414997816);
            this.radioButtonAomOn.UseVisualStyleBackColor = true;
            this.radioButtonAomOn.CheckedChanged += new System.EventHandler(this.radioButtonAomOn_CheckedChanged);
            // 
            // labelMode
            // 
            this.labelMode.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelMode.Location = new System.Drawing.Point(70, 149);
            this.labelMode.Name = StringTable.qb(-415002926);
            this.labelMode.Size = new System.Drawing.Size(46, 15);
            this.labelMode.TabIndex = 5;
            this.labelMode.Text = StringTable.qb(-415003641);
            // 
            // labelLabTemp
            // 
            this.labelLabTemp.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelLabTemp.Location = new System.Drawing.Point(12, 149);
            this.labelLabTemp.Name = StringTable.qb(-415002944);
            this.labelLabTemp.Size = new System.Drawing.Size(113, 18);
            this.labelLabTemp.TabIndex = 8;
            this.labelLabTemp.Text = StringTable.qb(-415002903);
            // 
            // saveDialogRec
            // 
            this.saveDialogRec.DefaultExt = StringTable.qb(-414998077);
            // 
            // checkBoxMode
            // 
            this.checkBoxMode.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxMode.Location = new System.Drawing.Point(314, 2);
            this.checkBoxMode.Name = StringTable.qb(-414998023);
            this.checkBoxMode.OffFont = new System.Drawing.Font(StringTable.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMode.OffForeColor = System.Drawing.Color.White;
            this.checkBoxMode.OffText = StringTable.qb(-414998427);
            this.checkBoxMode.OnFont = new System.Drawing.Font(StringTable.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMode.OnForeColor = System.Drawing.Color.White;
            this.checkBoxMode.OnText = StringTable.qb(-414998517);
            this.checkBoxMode.Size = new System.Drawing.Size(63, 19);
            this.checkBoxMode.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.checkBoxMode.TabIndex = 49;
            this.checkBoxMode.UseAnimation = false;
            this.checkBoxMode.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.checkBoxMode_CheckedChanged);
            // 
            // checkBoxModePLL
            // 
            this.checkBoxModePLL.Location = new System.Drawing.Point(294, 2);
            this.checkBoxModePLL.Name = StringTable.qb(-415002982);
            this.checkBoxModePLL.OffFont = new System.Drawing.Font(StringTable.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxModePLL.OffForeColor = System.Drawing.Color.White;
            this.checkBoxModePLL.OffText = StringTable.qb(-415002945);
            this.checkBoxModePLL.OnFont = new System.Drawing.Font(StringTable.qb(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxModePLL.OnForeColor = System.Drawing.Color.White;
            this.checkBoxModePLL.OnText = StringTable.qb(-415002958);
            this.checkBoxModePLL.Size = new System.Drawing.Size(82, 18);
            this.checkBoxModePLL.Style = JCS.ToggleSwitch.ToggleSwitchStyle.Fancy;
            this.checkBoxModePLL.TabIndex = 50;
            this.checkBoxModePLL.UseAnimation = false;
            this.checkBoxModePLL.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.checkBoxModePLL_CheckedChanged);
            // 
            // saveFileDialogEeprom
            // 
            this.saveFileDialogEeprom.DefaultExt = StringTable.qb(-414998337);
            this.saveFileDialogEeprom.Filter = StringTable.qb(-414998048);
            // 
            // openTrackerDialog
            // 
            this.openTrackerDialog.FileName = StringTable.qb(-414998088);
            this.openTrackerDialog.Filter = StringTable.qb(-414998048);
            // 
            // SapphireInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 212);
            this.Controls.Add(this.checkBoxModePLL);
            this.Controls.Add(this.checkBoxMode);
            this.Controls.Add(this.groupBoxAom);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.labelLabTemp);
            this.Controls.Add(this.buttonPin);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonRetablir);
            this.Controls.Add(this.buttonMinimiser);
            this.Controls.Add(this.buttonOnOff);
            this.Controls.Add(this.progressBarSimu);
            this.Controls.Add(this.groupBoxControle);
            this.Controls.Add(this.groupBoxPissance);
            this.Controls.Add(this.labelParam);
            this.Controls.Add(this.textBoxFreq);
            this.Controls.Add(this.textBoxPuissMW);
            this.Controls.Add(this.textBoxParam);
            this.Controls.Add(this.BEnvoiParam);
            this.Controls.Add(this.trackBar_param);
            this.Controls.Add(this.labelCapt);
            this.Controls.Add(this.labelCapture);
            this.Controls.Add(this.progressBarSousTension);
            this.Controls.Add(this.labeltension);
            this.Controls.Add(this.labelConsigne);
            this.Controls.Add(this.labelNbHeures);
            this.Controls.Add(this.progressBarNbHeures);
            this.Controls.Add(this.BFilecomp);
            this.Controls.Add(this.BlancheDiode);
            this.Controls.Add(this.groupBoxComposants);
            this.Controls.Add(this.labelTitle);
            this.Font = new System.Drawing.Font(StringTable.qb(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.qb(-414997599))));
            this.Location = new System.Drawing.Point(200, 0);
            this.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 700);
            this.Name = StringTable.qb(-414981954);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = StringTable.qb(-414995334);
            this.Deactivate += new System.EventHandler(this.SapphireInterface_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingEvent);
            this.Shown += new System.EventHandler(this.LaserInterface_Shown);
            this.ResizeEnd += new System.EventHandler(this.LaserInterface_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnSapphirePaint);
            this.Resize += new System.EventHandler(this.LaserInterface_Resize);
            this.groupBoxComposants.ResumeLayout(false);
            this.groupBoxComposants.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_param)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxPissance.ResumeLayout(false);
            this.groupBoxControle.ResumeLayout(false);
            this.groupBoxControle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPuiss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerAcqui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerGestionDebit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerTempo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxAom.ResumeLayout(false);
            this.groupBoxAom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
