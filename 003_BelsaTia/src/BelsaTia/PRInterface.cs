/*
 * A Windows Forms window that drives one laser, either through a LaserBoxx object or over a serial
 * link, polls it in the background, writes readings to CSV, runs the automatic PR alignment
 * sequence and plays text scripts. Timers raise the commandMonitor and commandLog flags.
 * timeoutTimer_Elapsed turns each flag into a query cycle, one command per tick, which ends in
 * ReadMonitoring (display) or WriteLog (file). Interactive commands go through command(); on a
 * serial link it first reads the reply of any query still in flight and then advances that cycle
 * itself. Timer_pres steps PRAutoProcess and ScriptProcess once per tick. The plain log, the PR
 * log and the script log share one monitoring_logger and the queryCommands/responseValues pair,
 * and StartPRLog and Reopen stop the plain log before taking them over.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelvoRia;

namespace BelsaTia
{

    public sealed partial class PRInterface : Form
    {
        /// <summary>
        /// Phases of the background query cycle run by timeoutTimer_Elapsed. Idle waits for a
        /// request flag. The Direct phases send one command per tick through Laser. The Serial
        /// phases alternate: read the reply to the query written last tick, then write the next
        /// query over serialLink.
        /// </summary>
        private enum CommandPhase { Idle = 0, DirectMonitor, DirectLog, SerialMonitor, SerialLog }

        /// <summary>
        /// States of PRAutoProcess, stepped once per Timer_pres tick. Header comes first after
        /// StartPRLog and Running is the steady end state. RestartFailed, ParseError and LockError
        /// each stop the PR log on the tick that reaches them.
        /// </summary>
        private enum LaserParams { Header, Start, Restart, WaitLock, Sweep1, Sweep2, Sweep3, Restore, Running, RestartFailed, ParseError, LockError }


        // Form
        private System.ComponentModel.IContainer components;
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Set to 1000 ms in InitializeComponent; it clocks PRAutoProcess and ScriptProcess, so
        /// each sweep step or script line takes one tick.
        /// </summary>
        private System.Windows.Forms.Timer Timer_pres;
        private System.Windows.Forms.GroupBox groupBox_Commande;
        private System.Windows.Forms.Label label_Commande;
        private System.Windows.Forms.TextBox textBox_Commande;
        private System.Windows.Forms.TextBox textBox_Div;
        private System.Windows.Forms.Button Bouton_cmd;
        private System.Windows.Forms.Button Bouton_LOAD;
        private System.Windows.Forms.Button Bouton_log;
        private System.Windows.Forms.Label label_puissance3;
        private System.Windows.Forms.Label label_puissance4;
        private System.Windows.Forms.ProgressBar progressBarPower_current;
        private System.Windows.Forms.ProgressBar progressBarPower_pulse;
        private System.Windows.Forms.Label label_target_puissance3;
        private System.Windows.Forms.Label label_puissance5;
        private System.Windows.Forms.ProgressBar progressBarPower_bar;
        private System.Windows.Forms.Label label_puissance6;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label_voffset;
        private System.Windows.Forms.Label label_voffset2;
        private System.Windows.Forms.Button Bouton_commands;
        private System.Windows.Forms.TextBox textBox_internalTemp;
        private System.Windows.Forms.TextBox textBox_DiodeCurrent;
        private System.Windows.Forms.TextBox textBox_PDvoltage;
        private System.Windows.Forms.Label label_puissance1;
        private System.Windows.Forms.Timer Timer_PR_auto;
        private System.Windows.Forms.GroupBox groupBox_Control;
        private System.Windows.Forms.Label label_temp;
        private VerticalProgressBar.VerticalProgressBar verticalProgressBarTemp;
        /// <summary>
        /// System.Timers timer whose SynchronizingObject is the form, so Elapsed runs on the UI
        /// thread. Its Interval is the log sampling period: set by ApplySettings, forced to 1000 ms
        /// by PR runs and scripts, and changed by #Pause lines.
        /// </summary>
        private System.Timers.Timer timer_log;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer Timer_timeouterror;
        /// <summary>
        /// Calls timeoutTimer_Elapsed every 5 ms on the UI thread; each call moves the query cycle
        /// by at most one command.
        /// </summary>
        private System.Timers.Timer timeoutTimer;
        private System.Windows.Forms.GroupBox groupBox_PulseStrech;
        private System.Windows.Forms.RadioButton radioButton_PRauto;
        private System.Windows.Forms.RadioButton radioButton_mask;
        private System.Windows.Forms.RadioButton radioButton_OPT;
        private System.Windows.Forms.RadioButton radioButton_LoD;
        private System.Windows.Forms.NumericUpDown numericUpDown_PRreduction;
        private System.Windows.Forms.RadioButton radioButton_PRmanual;
        private System.Windows.Forms.CheckBox checkbox_ExtDevice;
        private System.Windows.Forms.Label label_width;
        private System.Windows.Forms.Label label_amp;
        private System.Windows.Forms.NumericUpDown numericUpdown_amp;
        private System.Windows.Forms.DataGridView dataGridView_OPT;
        private System.Windows.Forms.GroupBox groupBox_PowerRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExtPowerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LOD;
        private System.Windows.Forms.DataGridViewTextBoxColumn OPTValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_targetPower;
        private System.Windows.Forms.Label label_timer;
        private System.Windows.Forms.ProgressBar Bar_timer;
        // Laser
        public MelvoRia.LaserBoxx Laser;
        /// <summary>
        /// Selects the transport for every send: true goes through Laser, false goes through
        /// serialLink, guarded by PortOpen.
        /// </summary>
        public bool IsDirectConnection;
        public string portName = string.Empty;
        /// <summary>
        /// Three separate activity flags. monitoring_active is the plain CSV log, log_active the
        /// encoded PR log, and script_active a running script. WriteLog and the timer handlers test
        /// them to decide what to request and what to write.
        /// </summary>
        private bool monitoring_active;
        private bool log_active;
        private bool script_active;
        /// <summary>
        /// Passed to unlock as the key offset for each PR log line and incremented after every
        /// write, starting from 0 in StartPRLog. Line n of the file is therefore encoded with
        /// offset n, the same per-line offset LoadOPT uses when decoding.
        /// </summary>
        private int commands_counter; // compteur de lignes pour le cryptage
        /// <summary>
        /// Milliseconds. ApplySettings loads it from the settings, and it is restored into
        /// timer_log after PR runs and scripts, which run at 1000 ms.
        /// </summary>
        public int logInterval = 1000;
        public bool isUnlocked;
        public bool isBusy;
        private string log_directory = string.Empty;
        /// <summary>
        /// The one writer shared by the plain log, the PR log and the script log. StopMonitoring,
        /// StopLog and StopScript each close it, and StartPRLog and Reopen call StopMonitoring
        /// before opening their own file.
        /// </summary>
        private StreamWriter monitoring_logger;
        public DateTime scriptStartTime;
        public DateTime lastTimerTick;
        public DateTime lastSaveTime;
        private int monitoring_counter;
        /// <summary>
        /// Failure count for sends and reads. command() and timeoutTimer_Elapsed close the form
        /// once it exceeds 2. Setting it to 5 forces that close when no port is open.
        /// </summary>
        private int error_count;
        /// <summary>
        /// Commands typed while the plain log runs, joined by log(). WriteLog appends them to the
        /// next CSV row and then clears them.
        /// </summary>
        private string SessionCommands = string.Empty;
        /// <summary>
        /// Current PRAutoProcess state; StartPRLog sets it to Header.
        /// </summary>
        private LaserParams pr_state;
        /// <summary>
        /// pr_current, pr_power, pr_target and pr_offset are read from the laser in the Start state
        /// through LastCommand. The sweeps run between pr_target - 2 and pr_target + 2, and Restore
        /// and LockError set the offset to pr_target + pr_offset.
        /// </summary>
        private int pr_current;
        private double pr_power;
        private double pr_target;
        private double pr_offset;
        /// <summary>
        /// The offset value sent on each sweep step. It moves by 0.01 per tick and is formatted
        /// with two decimals.
        /// </summary>
        private double v_offset;
        /// <summary>
        /// Sweep direction. Each sweep state sets it back to true before handing over, so the next
        /// sweep starts rising.
        /// </summary>
        private bool sweep_up;
        /// <summary>
        /// Start time for the 15 s Restart limit and the 5 min WaitLock limit (set in Start), then
        /// for the 20 min Running limit (reset in Restore).
        /// </summary>
        private DateTime pr_time;
        private int pr_maxtime;
        private string laser_version;
        /// <summary>
        /// Set by the #Mode command: 1, 3 and 4 for the three named modes, 2 for anything else.
        /// Modes 1 and 3 skip the sweeps, mode 4 stops after the header dump, and mode 3 keeps
        /// running past 20 minutes.
        /// </summary>
        private int pr_mode;
        /// <summary>
        /// Starts from a fixed table value; the serial constructor replaces it with the parsed id?
        /// reply.
        /// </summary>
        private string SerialNumber = StringTable.Get(-414995440);
        private string[] ScriptText; //Contenu du script
        private int ScriptLine; //etape actuelle du script
        private int ScriptDuration; //durée totale du script
        /// <summary>
        /// -1 means no #Loop wait is in progress.
        /// </summary>
        private int ScriptLoop; //nombre de cycles restants de l'attente en cours
        private CommandPhase commandState; //mode de command
        private bool commandMonitor; //flag pour la commande
        private bool commandLog; //flag pour la commande
        /// <summary>
        /// Index of the query whose reply is pending, or which is sent next. It points into
        /// commands_monitoring or queryCommands depending on commandState.
        /// </summary>
        private int commandStep; //etape de command
        /// <summary>
        /// Log columns. Each log cycle queries these in order and stores each reply in
        /// responseValues at the same index. StartPRLog and Reopen replace this array, and each
        /// resizes responseValues to match.
        /// </summary>
        public string[] queryCommands = new string[] { // commande pour le log 
             StringTable.Get(-415000029),
             StringTable.Get(-414999846),
             StringTable.Get(-414999855),
             StringTable.Get(-414999864),
             StringTable.Get(-414994329),
             StringTable.Get(-414999809),
             StringTable.Get(-414999822),
             StringTable.Get(-414989131),
             StringTable.Get(-414999835),
             StringTable.Get(-414999912),
             StringTable.Get(-414999925) };
        /// <summary>
        /// Parallel to queryCommands; "???" marks a value not read yet. Array.Resize keeps the
        /// existing entries and leaves added ones null until the first cycle fills them.
        /// </summary>
        public string[] responseValues = new string[] {"???",
             "???",
             "???",
             "???",
             "???", 
             "???", 
             "???", 
             "???", 
             "???", 
             "???", 
             "???" };
        /// <summary>
        /// The three queries of a monitoring cycle. ReadMonitoring reads reply 0 as power, reply 1
        /// as maximum power and reply 2 as the current mode.
        /// </summary>
        private string[] commands_monitoring = new string[] { // commandes pour le monitoring
             StringTable.Get(-414999874),
             StringTable.Get(-414999884),
             StringTable.Get(-414999893) };
        /// <summary>
        /// Replies to commands_monitoring, in the same order. The initial "???" is shown by
        /// ReadMonitoring as the OPT mode.
        /// </summary>
        private string[] commands_monitoring_value = new string[] {
             "???",
             "???",
             "???" };
        private NumberFormatInfo provider = new CultureInfo("en-US", false).NumberFormat; // format des nombres pour toujours avoir le point
        private SerialLink serialLink;
        private bool PortOpen;
        /// <summary>
        /// Key characters for unlock and unroot, used cyclically: character i of a line is combined
        /// with root[(i + pass) % root.Length].
        /// </summary>
        private string root = "<OBFUSCATION_KEY>"; // empreinte pour crypter
        /// <summary>
        /// Copies the given LaserBoxx, opens it and puts the firmware version in the title. Polling
        /// starts later, in PRInterface_Shown.
        /// </summary>
        public PRInterface(MelvoRia.LaserBoxx lbx) // Initialisation avec LaserBoxx
        {
            this.InitializeComponent();
            // 386 px shows only the left panel; UpdateLayout widens the form to 582 px once
            // unlocked.
            this.Width = 386;
            //On crée l'objet laser
            Laser = new MelvoRia.LaserBoxx(lbx);
            Laser.Open();
            IsDirectConnection = true;
            Bouton_log.Visible = false;
            log_active = false;

            // Version du FW
            try
            {
                // The id? reply is discarded and only the version? reply is kept. An exception
                // from either call jumps to the catch.
                string reponse = Laser.Send("id?");
                reponse = Laser.Send("version?");
                this.Text = reponse;
                laser_version = reponse;
            }
            // Message d'erreur si le laser n'est pas enregistré ou n'est pas compatible
            catch
            {
                // On failure the laser is closed and laser_version becomes "Error". That text then
                // begins every log file name built from laser_version.
                if (Laser.IsOpen)
                    Laser.Close();
                System.Windows.Forms.MessageBox.Show("Serial number unrecognised / Not compatible ?");
                laser_version = "Error";
            }
            // ApplySettings may start the Auto.slim script here, before the form is shown.
            ApplySettings();
        }
        /// <summary>
        /// Opens the named port at 38400 baud, no parity, one stop bit. It checks that the device
        /// answers, then reads the serial number and the version.
        /// </summary>
        public PRInterface(string port) // Initialisation avec PR Series
        {
            InitializeComponent();
            this.Width = 386;
            portName = port;
            Bouton_log.Visible = false;
            log_active = false;
            IsDirectConnection = false;

            // On crée l'objet port com
            serialLink = new SerialLink(StringTable.Get(-414995310) + portName, 38400, SerialLink.Parity.None, SerialLink.StopBits.One);
            try
            {
                // PortOpen is set only after Open succeeds, so any failure in this block reaches
                // the catch with PortOpen still false.
                serialLink.SetTimeout(800u);
                serialLink.Open();
                PortOpen = true;
                // Makes the first idle tick of timeoutTimer_Elapsed start a monitoring cycle.
                commandMonitor = true;
                // On commence par vérifier que le port com répond
                System.Threading.Thread.Sleep(25);
                // The idn? reply is read only to confirm that the device answers; a read failure
                // throws into the catch.
                serialLink.WriteLine("idn?");
                string reponse = serialLink.ReadLine().Trim();
                // On vérifie que c'est un PR
                serialLink.WriteLine("id?");
                reponse = serialLink.ReadLine().Trim(); 
                // A reply containing " lbx" is not parsed. Otherwise the serial number is the
                // reply with " pr" removed, cut at the first dash: "AB12-7 pr" becomes "AB12-7",
                // then "AB12".
                if (!reponse.Contains(" lbx"))
                {
                    SerialNumber = reponse.Replace(" pr", string.Empty).Split('-')[0];
                    serialLink.WriteLine("version?");
                    laser_version = serialLink.ReadLine().Trim();
                    this.Text = laser_version;
                }
                else
                {
                    // In this branch the title is the port name plus a fixed suffix, and
                    // laser_version is left unset.
                    this.Text = port + StringTable.Get(-414996778);
                }
            }
            catch
            {
                // PortOpen stays false, so the first call to command(), made by StartMonitoring,
                // sets error_count to 5 and closes the form.
                System.Windows.Forms.MessageBox.Show("Failed to open COM port");
                serialLink.Dispose();
                PortOpen = false;
                laser_version = "Error";
            }
            ApplySettings();
        }
        /// <summary>
        /// Encodes one line. Each character is XORed with the key character picked by its position
        /// plus pass, then bit 7 is set. Lines are written with pass = commands_counter, so the
        /// same text encodes differently on different lines.
        /// </summary>
        private string unlock(string text, int pass) // crypte une ligne
        {
            char[] b = text.ToCharArray();
            char[] a = root.ToCharArray();
            char[] c = new char[b.Length];

            for (int i = 0; i < b.Length; i++)
                c[i] = (char)((b[i] ^ a[(i + pass) % root.Length]) | 128);

            return new string(c);
        }
        /// <summary>
        /// Reverses unlock for 7-bit text. XOR with the same key character, then clearing bit 7,
        /// restores the low seven bits, so unroot(unlock(s, n), n) equals s whenever every
        /// character of s is below 128.
        /// </summary>
        private string unroot(string text, int pass) // décrypte une ligne
        {
            char[] b = text.ToCharArray();
            char[] a = root.ToCharArray();
            char[] c = new char[b.Length];

            for (int i = 0; i < b.Length; i++)
                c[i] = (char)((b[i] ^ a[(i + pass) % root.Length]) & 127);

            return new string(c);
        }
        /// <summary>
        /// Copies the saved settings into both log timers and the log folder. A script starts
        /// automatically only when script_auto is set, the saved unlock value equals a fixed table
        /// entry, and Auto.slim exists in the log folder.
        /// </summary>
        public void ApplySettings()
        {
            logInterval = Properties.Settings.Default.log_intervalle;
            Timer_PR_auto.Interval = logInterval;
            timer_log.Interval = logInterval;
            log_directory = Properties.Settings.Default.log_directory;
            if (Properties.Settings.Default.script_auto && Properties.Settings.Default.unlock == StringTable.Get(-415003733)
                && File.Exists(log_directory + @"\Auto.slim"))
            {
                StartScript(log_directory + @"\Auto.slim");
            }
        }
        /// <summary>
        /// Sends the unlock command with the saved password and marks the form unlocked without
        /// checking the reply. The plain log starts only if the setting asks for it and no script
        /// already owns the writer. Enabling timeoutTimer starts the cycle that the other two
        /// timers feed with requests.
        /// </summary>
        public void StartMonitoring()
        {
            command(StringTable.Get(-414995208) + Properties.Settings.Default.unlock);
            isUnlocked = true;
            if (Properties.Settings.Default.log && !script_active)
                StartLog();
            Timer_pres.Enabled = true;
            timer_log.Enabled = true;
            timeoutTimer.Enabled = true;
        }
        /// <summary>
        /// Once unlocked, the form widens to 582 px unless a script is running; a running script
        /// keeps the compact size Reopen set. The two control groups below are shown or hidden as
        /// exact opposites of each other.
        /// </summary>
        public void UpdateLayout()
        {
            if (isUnlocked)
            {
                if (!script_active)
                    this.Width = 582;
            }
            else
                this.Width = 386;
            label_puissance1.Visible = isUnlocked;
            textBox_internalTemp.Visible = isUnlocked;
            textBox_PDvoltage.Visible = isUnlocked;
            textBox_DiodeCurrent.Visible = isUnlocked;
            progressBarPower_current.Visible = !isUnlocked;
            label_puissance3.Visible = !isUnlocked;
            label_puissance4.Visible = !isUnlocked;
            progressBarPower_bar.Visible = !isUnlocked;
            label_puissance6.Visible = !isUnlocked;
            label_puissance5.Visible = !isUnlocked;
        }
        /// <summary>
        /// Sends one command and returns its trimmed reply, or the error token on failure. On a
        /// direct link an empty reply closes the form. On a serial link a background query may
        /// still be waiting for its reply; that reply is read into its slot first, and after this
        /// command's reply the next background query is written here. This keeps the reply that
        /// timeoutTimer_Elapsed reads next matched to its query. More than 2 failures stops the
        /// logs and closes the form.
        /// </summary>
        private string command(string cmd) // Envoie une commande (+ check du port)
        {
            try
            {
                if (IsDirectConnection)
                {
                    string s = Laser.Send(cmd);
                    if (s != string.Empty)
                        return s;
                    Close();
                    return string.Empty;
                }
                if (PortOpen)
                {
                    // A non-Idle phase means a query was written and its reply is still unread.
                    // Without this read, the ReadLine below would return that reply as this
                    // command's answer.
                    if (commandState != CommandPhase.Idle)
                    {
                        if (commandState == CommandPhase.SerialMonitor)
                        {
                            commands_monitoring_value[commandStep] = serialLink.ReadLine().Trim();
                            if (commands_monitoring_value[commandStep] == "ERR_CMD_SYNTAX_ERROR#")
                                error_count++;
                            else
                                error_count = 0;
                        }
                        else
                        {
                            responseValues[commandStep] = serialLink.ReadLine().Trim();
                            // l_locktime? keeps its full reply; every other query is cut down to
                            // one value by Clean.
                            if (queryCommands[commandStep].ToLower() != "l_locktime?")
                                responseValues[commandStep] = Clean(responseValues[commandStep]);
                            if (responseValues[commandStep] == "ERR_CMD_SYNTAX_ERROR#")
                                error_count++;
                            else
                                error_count = 0;
                        }
                    }
                    // An empty command is replaced by a fixed table string, so each call writes
                    // one line and reads one reply.
                    if (cmd != string.Empty)
                        serialLink.WriteLine(cmd);
                    else
                        serialLink.WriteLine(StringTable.Get(-414996778));
                    System.Threading.Thread.Sleep(5);
                    string reponse = serialLink.ReadLine().Trim();
                    // Only the pending-query reads above reset the counter; this reply can only
                    // raise it.
                    if (reponse == "ERR_CMD_SYNTAX_ERROR#")
                        error_count++;
                    // Continues the background cycle by writing its next query. At the last index
                    // the cycle ends here instead, and the results go to ReadMonitoring or
                    // WriteLog.
                    if (commandState != CommandPhase.Idle)
                    {
                        if (commandState == CommandPhase.SerialMonitor)
                        {
                            if (commandStep < commands_monitoring_value.Length - 1)
                            {
                                commandStep++;
                                serialLink.WriteLine(commands_monitoring[commandStep]);
                            }
                            else
                            {
                                commandState = CommandPhase.Idle;
                                ReadMonitoring();
                            }
                        }
                        else if (commandStep < queryCommands.Length - 1)
                        {
                            commandStep++;
                            serialLink.WriteLine(queryCommands[commandStep]);
                        }
                        else
                        {
                            commandState = CommandPhase.Idle;
                            WriteLog();
                        }
                    }
                    return reponse;
                }
                // Neither transport is available; 5 exceeds the limit of 2 and forces the close
                // below.
                error_count = 5;
            }
            catch
            {
                error_count++;
            }
            // Shared shutdown path: stop whichever logs are open, then close the form, ignoring
            // any exception from Close.
            if (error_count > 2)
            {
                if (log_active)
                    StopLog();
                if (monitoring_active)
                    StopMonitoring();
                try
                {
                    Close();
                }
                catch { }
            }
            // Failure result. It is the same token a laser reply carries for a rejected command,
            // so callers treat both alike.
            return "ERR_CMD_SYNTAX_ERROR#";
        }
        /// <summary>
        /// Returns only the first value of a reply: the text after "? " if present, then the text
        /// up to the first space. For example "q? 4.5 r:2" gives "4.5". Unlike Clean, it does not
        /// cut at the unit string.
        /// </summary>
        private string LastCommand(string cmd)
        {
            string s = command(cmd);
            //Dans le cas ou la playload est de type ? cmd:value
            if (s.Contains("? "))
                s = s.Split(new string[] { "? " }, StringSplitOptions.None)[1];
            //Dans le cas ou la playload est de type ? cmd:value cmd2:value
            s = s.Split(new char[] { ' ' })[0];
            return s;
        }
        /// <summary>
        /// Reduces a reply to one value. It takes the text after "? ", then the text before a fixed
        /// unit string if that string occurs, then the first space-separated word. null becomes an
        /// empty string. When the unit string is absent, "q? 12.5 x" gives "12.5".
        /// </summary>
        private string Clean(string s)
        {
            if (s != null)
            {
                if (s.Contains("? "))
                    s = s.Split(new string[] { "? " }, StringSplitOptions.None)[1];
                if (s.Contains(StringTable.Get(-414996807)))
                    s = s.Split(new string[] { StringTable.Get(-414996807) }, StringSplitOptions.None)[0];
                s = s.Split(new char[] { ' ' })[0];
                return s;
            }
            return string.Empty;
        }
        /// <summary>
        /// Handles the command box. Text containing #Pass, #Mode or a fixed OPT keyword, and text
        /// starting with #Scripts, triggers a local action. Anything else is sent to the laser, but
        /// only while no PR log is running.
        /// </summary>
        private void button_unlock_click(object sender, EventArgs e) // mot de passe et scripts
        {
            if (textBox_Commande.Text.Contains("#Pass "))
            {
                // Saves everything after the first six characters, so "#Pass abc" saves "abc";
                // StartMonitoring sends it on the next start.
                Properties.Settings.Default.unlock = textBox_Commande.Text.Substring(6);
                Properties.Settings.Default.Save();
            }
            else if (textBox_Commande.Text.Contains("#Mode"))
            {
                // Mode names are tested in order, and unmatched text selects mode 2. StartPRauto
                // then starts a PR run, or cancels the one already running.
                if (textBox_Commande.Text.Contains("PR Auto"))
                {
                    pr_mode = 1;
                }
                else if (textBox_Commande.Text.Contains("Peak detection"))
                {
                    pr_mode = 3;
                }
                else if (textBox_Commande.Text.Contains("Lock On Demande"))
                {
                    pr_mode = 4;
                }
                else
                {
                    pr_mode = 2;
                }

                StartPRauto();
            }
            else if (textBox_Commande.Text.Contains(StringTable.Get(-414995188)))
            {
                LoadOPT();
            }
            else if (textBox_Commande.Text.StartsWith("#Scripts"))
            {
                StartScript(string.Empty);
            }
            else if (!log_active)
            {
                // The reply goes to the status box, and log() queues the typed text for the next
                // CSV row.
                textBox_Div.Text = command(textBox_Commande.Text);
                log(textBox_Commande.Text);
                commande_send();
            }
        }
        /// <summary>
        /// Queues text only while the plain log is active; entries after the first are joined by a
        /// fixed separator.
        /// </summary>
        private void log(string s) // texte dans le monitoring
        {
            if (monitoring_active)
            {
                if (SessionCommands != string.Empty)
                    SessionCommands += StringTable.Get(-414996815);
                SessionCommands += s;
            }
        }
        /// <summary>
        /// Toggles the PR run. With no PR log running, it asks for a CSV path (default name from
        /// version, port and date-time) and calls StartPRLog. Otherwise it stops the running log.
        /// </summary>
        private void StartPRauto() // debut de l'optimization de l'alignement
        {
            if (!log_active)
            {
                string test = System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString() + "-" + System.DateTime.Now.Hour.ToString() + StringTable.Get(-414995000) + System.DateTime.Now.Minute.ToString();
                // A direct link has no port name, so a fixed label is stored in portName for the
                // file name.
                if (IsDirectConnection)
                    portName = StringTable.Get(-414994747);
                string log = portName + StringTable.Get(-414980399) + test + "-PR.csv"; // nom du fichier csv
                log = laser_version + "-" + log;
                this.saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(
                    Environment.SpecialFolder.Personal);
                this.saveFileDialog1.FileName = log;
                // Cancelling the dialog, or leaving the name empty, starts nothing.
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK
                    && this.saveFileDialog1.FileName.Length > 0)
                {
                    StartPRLog(this.saveFileDialog1.FileName);
                    textBox_Div.Text = "PR Auto started";
                    Bouton_cmd.Focus();
                }
                else
                {
                    textBox_Div.Text = "PR Auto cancelled";
                }
            }
            else
            {
                StopLog();
                textBox_Div.Text = "PR Auto cancelled";
            }
        }
        /// <summary>
        /// Starts a script and its log unless one is already running. reopen is a script path, or
        /// empty to ask the user. Without a configured log folder nothing starts.
        /// </summary>
        private void StartScript(string reopen) // demare le log en début de script
        {
            if (script_active)
                return;
            // Time stamp without zero padding: 09:05 on 7 March gives "3-7-9", a separator, then
            // "5".
            string test = System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString() + "-" + System.DateTime.Now.Hour.ToString() + StringTable.Get(-414995000) + System.DateTime.Now.Minute.ToString();
            if (IsDirectConnection)
                portName = StringTable.Get(-414994747);
            string log = portName + StringTable.Get(-414980399) + test + "-log.csv"; // nom du fichier log
            log = laser_version + "-" + log;
            if (log_directory != string.Empty)
            {
                Reopen(log_directory + @"\" + log, reopen);
                textBox_Div.Text = "Script and log started";
                Bouton_cmd.Focus();
            }
            else
            {
                textBox_Div.Text = "Log folder not defined";
            }
        }
        /// <summary>
        /// Uploads an encoded OPT file. Each non-empty line is decoded with unroot using its index
        /// as the offset, trimmed, and each ", " is replaced by a fixed string. The first decoded
        /// line must equal laser_version or one fixed model string; the remaining lines are sent
        /// between opt:begin and opt:end.
        /// </summary>
        private void LoadOPT() // Envoie un fichier OPT crypté au laser
        {
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog() == DialogResult.OK
                && openFileDialog1.FileName.Length > 0)
            {
                //ici on lit le fichier csv
                string[] text = File.ReadAllText(openFileDialog1.FileName).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                string[] laser = new string[text.Length];
                for (int i = 0; i < text.Length; i++)
                {
                    // The offset is the index among non-empty lines, the same counting unlock uses
                    // when lines are written from counter 0.
                    laser[i] = unroot(text[i], i).Trim().Replace(", ", StringTable.Get(-414996778));
                }
                // la première ligne doit correspondre au laser connecté
                if (laser[0] == laser_version || laser[0] == "Torrenor Boxx")
                {
                    // Replies to the upload commands are not checked; "Data uploaded" is shown
                    // whenever the header line matched.
                    command("opt:begin");
                    for (int i = 1; i < laser.Length; i++)
                    {
                        command(laser[i]);
                    }
                    command("opt:end");
                    textBox_Div.Text = "Data uploaded";
                }
                else
                {
                    textBox_Div.Text = "Data not uploaded";
                }
                Bouton_cmd.Focus();
            }
        }
        /// <summary>
        /// Enter runs the same handler as the button. The Ctrl+V, Ctrl+C and Ctrl+X shortcuts are
        /// handled explicitly for the command box.
        /// </summary>
        private void textBox_Commande_KeyUp(object sender, KeyEventArgs e) // enter sur la commande
        {
            if (e.KeyCode == Keys.Enter)
                button_unlock_click(sender, e);
            if (e.Control && e.KeyCode == Keys.V)
                textBox_Commande.Paste();
            if (e.Control && e.KeyCode == Keys.C)
                textBox_Commande.Copy();
            if (e.Control && e.KeyCode == Keys.X)
                textBox_Commande.Cut();
        }
        /// <summary>
        /// For the serial link this returns the PortOpen flag, not the live state of the port.
        /// </summary>
        private bool IsConnected()
        {
            if (IsDirectConnection)
                return Laser.IsOpen;
            return PortOpen;
        }
        private void commande_send()
        {
        }
        /// <summary>
        /// Runs when a monitoring cycle ends. Reply 2 selects the radio button for the current
        /// mode, and replies 0 and 1 drive the power display. When unlocked, log slots 0 and 1 fill
        /// the two value boxes. The mode commands are wired to Click, so setting Checked here only
        /// updates the display.
        /// </summary>
        private void ReadMonitoring() // affichage des valeurs du monitoring
        {
            int diode_value = 0;
            string mode = commands_monitoring_value[2];
            // "???" means no mode reply has arrived yet; it is shown as OPT.
            if (mode == "???")
            {
                if (!radioButton_OPT.Checked)
                    radioButton_OPT.Checked = true;
            }
            else if (mode == StringTable.Get(-414996764) || mode == StringTable.Get(-414996649))
            {
                if (!radioButton_mask.Checked)
                    radioButton_mask.Checked = true;
            }
            else if (mode == StringTable.Get(-414996260))
            {
                if (!radioButton_PRauto.Checked)
                    radioButton_PRauto.Checked = true;
            }
            else if (mode == StringTable.Get(-414999545))
            {
                if (!radioButton_LoD.Checked)
                    radioButton_LoD.Checked = true;
            }
            else if (mode == StringTable.Get(-414999489) || mode == StringTable.Get(-414999497)
                || mode == StringTable.Get(-414999505) || mode == StringTable.Get(-414989144)
                || mode == StringTable.Get(-414989152))
            {
                if (!radioButton_PRmanual.Checked)
                    radioButton_PRmanual.Checked = true;
            }

            int p = 0; //puissance actuelle
            int maxPower = 100;
            int temp_p;
            int temp_maxPower;
            // Values that fail to parse keep the defaults 0 and 100.
            if (int.TryParse(commands_monitoring_value[0], out temp_p))
                p = temp_p;
            if (int.TryParse(commands_monitoring_value[1], out temp_maxPower))
                maxPower = temp_maxPower;
            // Integer percentage: p = 50 with max 120 gives 5000 / 120 = 41. Any p above max pins
            // the bar at 100.
            if (p <= maxPower)
                Bar_timer.Value = p * 100 / maxPower;
            else
                Bar_timer.Value = 100;
            label_timer.Text = "P = " + p.ToString() + " / " + maxPower.ToString() + " mW";

            // Only the first word of the power reply is used, parsed with the en-US format. An
            // unparsable value shows as "Target = 0.00 mW".
            string power_value = commands_monitoring_value[0].Split(new char[] { ' ' })[0];
            label_puissance3.Text = power_value;
            double target;
            try
            {
                target = Convert.ToDouble(power_value, provider);
            }
            catch
            {
                target = 0;
            }
            label_temp.Text = string.Format("Target = {0:N2} mW", target);
            try
            {
                // Integer part of the power for the bars: "23.8" gives 23. Unparsable text gives
                // 0.
                diode_value = Convert.ToInt32(label_puissance3.Text.Split(new char[] { '.' })[0]);
            }
            catch
            {
                diode_value = 0;
            }
            try
            {
                // Both bars have Maximum 60. A larger value makes the ProgressBar assignment
                // throw, and the empty catch skips the rest of this block.
                progressBarPower_current.Value = diode_value;
                verticalProgressBarTemp.Value = diode_value;
            }
            catch { }
            // The unit suffix is appended only after the label text has been parsed above.
            label_puissance3.Text += StringTable.Get(-415002347);
            label_temp.Text += StringTable.Get(-415002347);
            // The box values come from log slots 0 and 1, which only log cycles fill.
            // textBox_internalTemp turns lime when its value is within ±0.01 of
            // textBox_DiodeCurrent's (25.005 against 25.00) and red otherwise. If either fails to
            // parse, both become 0 and the box shows lime.
            if (isUnlocked)
            {
                textBox_DiodeCurrent.Text = Clean(responseValues[0]);
                textBox_internalTemp.Text = Clean(responseValues[1]);
                double measured;
                double setpoint;
                try
                {
                    measured = Convert.ToDouble(textBox_internalTemp.Text, provider);
                    setpoint = Convert.ToDouble(textBox_DiodeCurrent.Text, provider);
                }
                catch
                {
                    measured = 0;
                    setpoint = 0;
                }
                if (measured > setpoint - 0.01 && measured < setpoint + 0.01)
                    textBox_internalTemp.ForeColor = Color.Lime;
                else
                    textBox_internalTemp.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// When connected, sets commandMonitor to the opposite of script_active, so a running
        /// script suppresses monitoring polls. It then advances the PR sequence and the script by
        /// one step each.
        /// </summary>
        private void Timer_pres_Tick(object sender, EventArgs e) // Timer principal
        {
            if (IsConnected())
                commandMonitor = !script_active;
            lastTimerTick = DateTime.Now;
            if (log_active)
                PRAutoProcess();
            if (script_active)
                ScriptProcess();
        }
        /// <summary>
        /// One step per Timer_pres tick. Header dumps the laser's settings into the encoded file.
        /// Start reads the set points, then either restarts the laser, goes straight to Running
        /// (modes 1 and 3), or sets a low offset and waits for lock. Sweep1 to Sweep3 each ramp the
        /// offset from pr_target - 2 up to pr_target + 2 and back in 0.01 steps, with the current
        /// raised by 2 % before Sweep3. Restore sets the final offset before Running.
        /// </summary>
        private void PRAutoProcess() // étapes de l'optimisation automatique
        {
            TimeSpan elapsed;
            switch (pr_state)
            {
                case LaserParams.Header:
                    string newentry = string.Empty;
                    // Every query in this list is sent in order within this single tick, and each
                    // is written as one encoded "command,reply" line. Timer_PR_auto_Tick holds
                    // back log cycles while in Header, so no data rows get mixed into this dump.
                    foreach (string s in new string[] {
                        "idn?", StringTable.Get(-414996349), StringTable.Get(-414996295), StringTable.Get(-414996305), StringTable.Get(-414996314), "version?",
                        "id?", StringTable.Get(-414996153), StringTable.Get(-414996098), StringTable.Get(-414996111), StringTable.Get(-414996124), StringTable.Get(-414996201),
                        StringTable.Get(-414996214), StringTable.Get(-414996163), StringTable.Get(-414996176), StringTable.Get(-414996189), StringTable.Get(-414996010), StringTable.Get(-414996023),
                        StringTable.Get(-414995972), StringTable.Get(-414995986), StringTable.Get(-414996000), StringTable.Get(-414996078), StringTable.Get(-414996092), StringTable.Get(-414996042),
                        StringTable.Get(-414996056), StringTable.Get(-414995875), StringTable.Get(-414995886), StringTable.Get(-414995897), StringTable.Get(-414995844), StringTable.Get(-414995855),
                        StringTable.Get(-414995866), StringTable.Get(-414995941), StringTable.Get(-414995952), StringTable.Get(-414995963), StringTable.Get(-414995910), StringTable.Get(-414995921),
                        StringTable.Get(-414995932), StringTable.Get(-414995751), StringTable.Get(-414995762), StringTable.Get(-414995773), StringTable.Get(-414995720), StringTable.Get(-414995731),
                        StringTable.Get(-414995742), StringTable.Get(-414995818), StringTable.Get(-414995830), StringTable.Get(-414995778), StringTable.Get(-414995790), StringTable.Get(-414995802),
                        StringTable.Get(-414995622), StringTable.Get(-414995634), StringTable.Get(-414995646), StringTable.Get(-414995594), StringTable.Get(-414995606), StringTable.Get(-414995683),
                        StringTable.Get(-414995696), StringTable.Get(-414995708), StringTable.Get(-414995655), StringTable.Get(-414995666), StringTable.Get(-414995677), StringTable.Get(-414995496),
                        StringTable.Get(-414995507), StringTable.Get(-414995518), StringTable.Get(-414995465), StringTable.Get(-414995476), StringTable.Get(-414995487), StringTable.Get(-414995562),
                        StringTable.Get(-414995574), StringTable.Get(-414995522), StringTable.Get(-414995534), StringTable.Get(-414995546), StringTable.Get(-414993318), StringTable.Get(-414993330),
                        StringTable.Get(-414993339), StringTable.Get(-414993284), StringTable.Get(-414993296), StringTable.Get(-414993307), StringTable.Get(-414993382), StringTable.Get(-414993393),
                        StringTable.Get(-414993404), StringTable.Get(-414993351), StringTable.Get(-414993362), StringTable.Get(-414993373), StringTable.Get(-414993192), StringTable.Get(-414993203),
                        StringTable.Get(-414993214), StringTable.Get(-414993161), StringTable.Get(-414993172), StringTable.Get(-414993183), StringTable.Get(-414993258), StringTable.Get(-414993269),
                        StringTable.Get(-414993280), StringTable.Get(-414993227), StringTable.Get(-414993238), StringTable.Get(-414993057), StringTable.Get(-414993068), StringTable.Get(-414993079),
                        StringTable.Get(-414993088), StringTable.Get(-414993033), StringTable.Get(-414993044), StringTable.Get(-414993055), StringTable.Get(-414993130), StringTable.Get(-414993141),
                        StringTable.Get(-414993152), StringTable.Get(-414993099), StringTable.Get(-414993111), StringTable.Get(-414992931), StringTable.Get(-414992943), StringTable.Get(-414992955),
                        StringTable.Get(-414992903), StringTable.Get(-414992915), StringTable.Get(-414992927), StringTable.Get(-414993002), StringTable.Get(-414993013), StringTable.Get(-414993024),
                        StringTable.Get(-414992971), StringTable.Get(-414992982), StringTable.Get(-414992801), StringTable.Get(-414992812), StringTable.Get(-414992823), StringTable.Get(-414992770),
                        StringTable.Get(-414992781), StringTable.Get(-414992790), StringTable.Get(-414992799), StringTable.Get(-414992872), StringTable.Get(-414992881), StringTable.Get(-414992891),
                        StringTable.Get(-414992841), StringTable.Get(-414992855), StringTable.Get(-414992864), StringTable.Get(-414992681), "l_current_set?", StringTable.Get(-414992700),
                        StringTable.Get(-414992649), StringTable.Get(-414992664), StringTable.Get(-414992741), StringTable.Get(-414992755), StringTable.Get(-414992764), StringTable.Get(-414992709),
                        StringTable.Get(-414992718), StringTable.Get(-414992730), StringTable.Get(-414992550), StringTable.Get(-414992562), StringTable.Get(-414992574), StringTable.Get(-414992522),
                        StringTable.Get(-414992534), StringTable.Get(-414992610), StringTable.Get(-414992622), StringTable.Get(-414992634), StringTable.Get(-414992582), StringTable.Get(-414992594),
                        StringTable.Get(-414992606), StringTable.Get(-414992426), StringTable.Get(-414992435), "l_power_set?", StringTable.Get(-414992390), StringTable.Get(-414992399),
                        StringTable.Get(-414992409), StringTable.Get(-414992483), StringTable.Get(-414992494), StringTable.Get(-414992505), StringTable.Get(-414992452), StringTable.Get(-414992463),
                        StringTable.Get(-414992474), StringTable.Get(-414994342), StringTable.Get(-414994354), StringTable.Get(-414994366), StringTable.Get(-414994311), StringTable.Get(-414994320),
                        StringTable.Get(-414994329), StringTable.Get(-414994402), StringTable.Get(-414994416), StringTable.Get(-414994430), StringTable.Get(-414994379), StringTable.Get(-414994392),
                        StringTable.Get(-414994213), StringTable.Get(-414994226), StringTable.Get(-414994239), StringTable.Get(-414994188), StringTable.Get(-414994201), StringTable.Get(-414994278),
                        StringTable.Get(-414994291), StringTable.Get(-414994304), StringTable.Get(-414994253), StringTable.Get(-414994266), StringTable.Get(-414994087), StringTable.Get(-414994101),
                        StringTable.Get(-414994051), StringTable.Get(-414994064), StringTable.Get(-414994077), StringTable.Get(-414994154), StringTable.Get(-414994167), StringTable.Get(-414994116),
                        StringTable.Get(-414994129), StringTable.Get(-414994142), StringTable.Get(-414993963), StringTable.Get(-414993976), StringTable.Get(-414993925), StringTable.Get(-414993938),
                        StringTable.Get(-414993951), StringTable.Get(-414994028), StringTable.Get(-414994042), StringTable.Get(-414993992), StringTable.Get(-414994005), StringTable.Get(-414993826),
                        StringTable.Get(-414993839), StringTable.Get(-414993852), StringTable.Get(-414993801), StringTable.Get(-414993814), StringTable.Get(-414993891), StringTable.Get(-414993904),
                        StringTable.Get(-414993917), StringTable.Get(-414993866), StringTable.Get(-414993879), StringTable.Get(-414993700), StringTable.Get(-414993713), StringTable.Get(-414993727),
                        StringTable.Get(-414993677), StringTable.Get(-414993690), StringTable.Get(-414993767), StringTable.Get(-414993780), StringTable.Get(-414993729), StringTable.Get(-414993742),
                        StringTable.Get(-414993755), StringTable.Get(-414993576), StringTable.Get(-414993589), StringTable.Get(-414993538), StringTable.Get(-414993551), StringTable.Get(-414993564),
                        StringTable.Get(-414993641), StringTable.Get(-414993654), StringTable.Get(-414993663), StringTable.Get(-414993609), StringTable.Get(-414993619), StringTable.Get(-414993631),
                        StringTable.Get(-414993452), StringTable.Get(-414993466), StringTable.Get(-414993415), StringTable.Get(-414993429), StringTable.Get(-414993506), StringTable.Get(-414993520),
                        StringTable.Get(-414993533), StringTable.Get(-414993483), StringTable.Get(-414993497), StringTable.Get(-414991270), StringTable.Get(-414991283), StringTable.Get(-414991296),
                        StringTable.Get(-414991247), StringTable.Get(-414991262), StringTable.Get(-414991339), StringTable.Get(-414991353), StringTable.Get(-414991303), StringTable.Get(-414991317),
                        StringTable.Get(-414991138), StringTable.Get(-414991152), StringTable.Get(-414991167), StringTable.Get(-414991117), StringTable.Get(-414991130), StringTable.Get(-414991207),
                        StringTable.Get(-414991221), StringTable.Get(-414991171), StringTable.Get(-414991182), StringTable.Get(-414991193), StringTable.Get(-414991012), StringTable.Get(-414991025),
                        StringTable.Get(-414991036), StringTable.Get(-414990985), StringTable.Get(-414990996), StringTable.Get(-414991073), StringTable.Get(-414991084), StringTable.Get(-414991097),
                        StringTable.Get(-414991044), StringTable.Get(-414991057), StringTable.Get(-414991068), StringTable.Get(-414990889), StringTable.Get(-414990900), StringTable.Get(-414990849),
                        StringTable.Get(-414990860), StringTable.Get(-414990873), StringTable.Get(-414990948), StringTable.Get(-414990961), StringTable.Get(-414990972), StringTable.Get(-414990921),
                        StringTable.Get(-414990933), StringTable.Get(-414990755), StringTable.Get(-414990767), StringTable.Get(-414990781), StringTable.Get(-414990729), StringTable.Get(-414990743),
                        StringTable.Get(-414990819), StringTable.Get(-414990833), StringTable.Get(-414990845), StringTable.Get(-414990795), StringTable.Get(-414990807), StringTable.Get(-414990629),
                        StringTable.Get(-414990641), StringTable.Get(-414990655), StringTable.Get(-414990603), StringTable.Get(-414990617), StringTable.Get(-414990693), StringTable.Get(-414990707),
                        StringTable.Get(-414990719), StringTable.Get(-414990669), StringTable.Get(-414990681), StringTable.Get(-414990503), StringTable.Get(-414990515), StringTable.Get(-414990465),
                        StringTable.Get(-414990477), StringTable.Get(-414990491), StringTable.Get(-414990567), StringTable.Get(-414990581), StringTable.Get(-414990529), StringTable.Get(-414990543),
                        StringTable.Get(-414990555), StringTable.Get(-414990377), StringTable.Get(-414990389), StringTable.Get(-414990339), StringTable.Get(-414990351), StringTable.Get(-414990365),
                        StringTable.Get(-414990441), StringTable.Get(-414990455), StringTable.Get(-414990403), StringTable.Get(-414990417), StringTable.Get(-414990429), StringTable.Get(-414992299),
                        StringTable.Get(-414992311), StringTable.Get(-414992261), StringTable.Get(-414992273), StringTable.Get(-414992287), StringTable.Get(-414992363), StringTable.Get(-414992377),
                        StringTable.Get(-414992325), StringTable.Get(-414992339), StringTable.Get(-414992351), StringTable.Get(-414992173), StringTable.Get(-414992185), StringTable.Get(-414992135),
                        StringTable.Get(-414992147), StringTable.Get(-414992225), StringTable.Get(-414992237), StringTable.Get(-414992251), StringTable.Get(-414992199), StringTable.Get(-414992213),
                        StringTable.Get(-414992033), StringTable.Get(-414992047), StringTable.Get(-414992059), StringTable.Get(-414992009), StringTable.Get(-414992021), StringTable.Get(-414992099),
                        StringTable.Get(-414992111), StringTable.Get(-414992125), StringTable.Get(-414992073), StringTable.Get(-414992087), StringTable.Get(-414991907), StringTable.Get(-414991921),
                        StringTable.Get(-414991933), StringTable.Get(-414991883), StringTable.Get(-414991894), StringTable.Get(-414991969), StringTable.Get(-414991980), StringTable.Get(-414991991),
                        StringTable.Get(-414991938), StringTable.Get(-414991949), StringTable.Get(-414991960), StringTable.Get(-414991779), StringTable.Get(-414991790), StringTable.Get(-414991801),
                        StringTable.Get(-414991749), StringTable.Get(-414991761), StringTable.Get(-414991773), StringTable.Get(-414991849), StringTable.Get(-414991861), StringTable.Get(-414991809),
                        StringTable.Get(-414991821), StringTable.Get(-414991833), StringTable.Get(-414991653), StringTable.Get(-414991665), StringTable.Get(-414991677), StringTable.Get(-414991625),
                        StringTable.Get(-414991637), StringTable.Get(-414991713), StringTable.Get(-414991725), StringTable.Get(-414991737), StringTable.Get(-414991685), StringTable.Get(-414991697),
                        StringTable.Get(-414991709), StringTable.Get(-414991529), StringTable.Get(-414991541), StringTable.Get(-414991489), StringTable.Get(-414991501), StringTable.Get(-414991513),
                        StringTable.Get(-414991589), StringTable.Get(-414991601), StringTable.Get(-414991613), StringTable.Get(-414991561), StringTable.Get(-414991573), StringTable.Get(-414991393),
                        StringTable.Get(-414991405), StringTable.Get(-414991417), StringTable.Get(-414991365), StringTable.Get(-414991377), StringTable.Get(-414991389), StringTable.Get(-414991465),
                        StringTable.Get(-414991477), StringTable.Get(-414991425), StringTable.Get(-414991437), StringTable.Get(-414991449), StringTable.Get(-415005605), StringTable.Get(-415005617),
                        StringTable.Get(-415005629), StringTable.Get(-415005577), StringTable.Get(-415005589), StringTable.Get(-415005665), StringTable.Get(-415005677), StringTable.Get(-415005689),
                        StringTable.Get(-415005637), StringTable.Get(-415005649), StringTable.Get(-415005661), StringTable.Get(-415005481), StringTable.Get(-415005493), StringTable.Get(-415005441),
                        StringTable.Get(-415005453), StringTable.Get(-415005465), StringTable.Get(-415005541), StringTable.Get(-415005553), StringTable.Get(-415005565), StringTable.Get(-415005513),
                        StringTable.Get(-415005525), StringTable.Get(-415005345), StringTable.Get(-415005357), StringTable.Get(-415005369), StringTable.Get(-415005317), StringTable.Get(-415005329),
                        StringTable.Get(-415005341), StringTable.Get(-415005417), StringTable.Get(-415005429), StringTable.Get(-415005377), StringTable.Get(-415005389), StringTable.Get(-415005401),
                        StringTable.Get(-415005221), StringTable.Get(-415005233), StringTable.Get(-415005245), StringTable.Get(-415005193), StringTable.Get(-415005205), StringTable.Get(-415005281),
                        StringTable.Get(-415005293), StringTable.Get(-415005305), StringTable.Get(-415005253), StringTable.Get(-415005265), StringTable.Get(-415005277), StringTable.Get(-415005097),
                        StringTable.Get(-415005109), StringTable.Get(-415005057), StringTable.Get(-415005069), StringTable.Get(-415005081), StringTable.Get(-415005157), StringTable.Get(-415005169) })
                    {
                        newentry = s;
                        newentry = newentry + "," + command(newentry);
                        monitoring_logger.WriteLine(unlock(newentry, commands_counter));
                        commands_counter++;
                    }
                    // Mode 4 ends after the dump. The other modes write the encoded column header
                    // and move to Start.
                    if (pr_mode == 4)
                    {
                        StopLog();
                        textBox_Div.Text = StringTable.Get(-415005182);
                    }
                    else
                    {
                        newentry = StringTable.Get(-415005145);
                        for (int i = 0; i < queryCommands.Length; i++)
                        {
                            newentry += queryCommands[i];
                            newentry += ",";
                        }
                        monitoring_logger.WriteLine(unlock(newentry, commands_counter));
                        commands_counter++;
                        pr_state = LaserParams.Start;
                    }
                    break;

                case LaserParams.Restart:
                    // Reads the reply from its fifth character on as a status code; unreadable
                    // replies count as 253. 253 fails at once. Codes other than 251 and 252 return
                    // to Start. 251 or 252 keep waiting until 15 s after pr_time, so a status
                    // still at 252 at 16 s gives RestartFailed.
                    string status = command(StringTable.Get(-415004965));
                    int code;
                    try
                    {
                        status = status.Substring(4);
                        code = Convert.ToInt32(status);
                    }
                    catch
                    {
                        code = 253;
                    }
                    if (code == 253)
                    {
                        pr_state = LaserParams.RestartFailed;
                    }
                    else if (code != 251 && code != 252)
                    {
                        pr_state = LaserParams.Start;
                    }
                    else
                    {
                        TimeSpan waited = DateTime.Now.Subtract(pr_time);
                        if (waited.TotalSeconds > 15)
                            pr_state = LaserParams.RestartFailed;
                    }
                    break;

                case LaserParams.Start:
                    // pr_time is reset on every pass through Start, so the Restart and WaitLock
                    // limits count from the latest Start.
                    pr_time = DateTime.Now;
                    // If the reply contains a fixed table string, a restart command is sent and
                    // Restart polls the status. Otherwise the set points are read.
                    if (command(StringTable.Get(-415004974)).Contains(StringTable.Get(-414996353)))
                    {
                        command(StringTable.Get(-415004984));
                        pr_state = LaserParams.Restart;
                    }
                    else
                    {
                        command(StringTable.Get(-415004932));
                        try
                        {
                            // Any reply that fails to parse sends the sequence to ParseError,
                            // which stops the log on the next tick.
                            pr_current = Convert.ToInt32(LastCommand(StringTable.Get(-415004943)), provider);
                            pr_power = Convert.ToDouble(LastCommand(StringTable.Get(-415004952)), provider);
                            pr_target = Convert.ToDouble(LastCommand(StringTable.Get(-415005028)), provider);
                            pr_offset = Convert.ToDouble(LastCommand(StringTable.Get(-415005040)), provider);
                        }
                        catch
                        {
                            pr_state = LaserParams.ParseError;
                            break;
                        }
                        // Modes 1 and 3 send one command and run with the laser's own values. The
                        // other modes send pr_current and pr_power back, then start the offset 2
                        // below pr_target (pr_target 5.0 gives 3.0), the bottom of the sweep
                        // range.
                        if (pr_mode == 1 || pr_mode == 3)
                        {
                            command(StringTable.Get(-415005051));
                            pr_state = LaserParams.Running;
                        }
                        else
                        {
                            command(StringTable.Get(-415004998) + pr_current.ToString());
                            command(StringTable.Get(-415005008) + pr_power.ToString(provider));
                            v_offset = pr_target - 2;
                            command(StringTable.Get(-415005020) + v_offset.ToString(provider));
                            pr_state = LaserParams.WaitLock;
                        }
                    }
                    break;

                case LaserParams.WaitLock:
                    elapsed = DateTime.Now.Subtract(pr_time);
                    // The lock status is compared with three table values. The first means keep
                    // waiting. The second, or any unknown value, means LockError. The third starts
                    // Sweep1 with pr_maxtime = elapsed + 3600 s.
                    string lockStatus = LastCommand(StringTable.Get(-415004965));
                    if (lockStatus != StringTable.Get(-415004840))
                    {
                        if (lockStatus == StringTable.Get(-415004850))
                        {
                            pr_state = LaserParams.LockError;
                        }
                        else if (lockStatus == StringTable.Get(-415004860))
                        {
                            sweep_up = true;
                            pr_state = LaserParams.Sweep1;
                            pr_maxtime = (int)(elapsed.TotalSeconds + 2400 + 1200);
                        }
                        else
                        {
                            pr_state = LaserParams.LockError;
                        }
                    }
                    // Five minutes after Start the sweep begins anyway. This check runs after the
                    // status test and overrides any state chosen there in the same tick.
                    if (elapsed > new TimeSpan(0, 5, 0)) // after 5min
                    {
                        sweep_up = true;
                        pr_state = LaserParams.Sweep1;
                    }
                    break;

                // Ramps up to pr_target + 2, then back down; reaching pr_target - 2 hands over to
                // Sweep2. With pr_target 5.0 the offset runs from 3.01 up to about 7.00 and back
                // to 3.00, about 400 ticks each way. The F2 format keeps floating-point drift from
                // the repeated additions out of the sent value.
                case LaserParams.Sweep1:
                    if (sweep_up)
                    {
                        v_offset += 0.01;
                        sweep_up = v_offset < pr_target + 2;
                    }
                    else
                    {
                        v_offset -= 0.01;
                        if (v_offset <= pr_target - 2)
                        {
                            sweep_up = true;
                            pr_state = LaserParams.Sweep2;
                        }
                    }
                    command(StringTable.Get(-415005020) + v_offset.ToString("F2", provider));
                    break;

                case LaserParams.Sweep2:
                    if (sweep_up)
                    {
                        v_offset += 0.01;
                        sweep_up = v_offset < pr_target + 2;
                    }
                    else
                    {
                        v_offset -= 0.01;
                        if (v_offset <= pr_target - 2)
                        {
                            sweep_up = true;
                            // At the bottom of Sweep2 the current is set to pr_current * 102 / 100
                            // in integer arithmetic (1234 gives 1258), and one more command is
                            // sent before Sweep3.
                            command(StringTable.Get(-415004998) + (pr_current * 102 / 100).ToString());
                            command(StringTable.Get(-415004815));
                            pr_state = LaserParams.Sweep3;
                        }
                    }
                    command(StringTable.Get(-415005020) + v_offset.ToString("F2", provider));
                    break;

                case LaserParams.Sweep3:
                    if (sweep_up)
                    {
                        v_offset += 0.01;
                        sweep_up = v_offset < pr_target + 2;
                    }
                    else
                    {
                        v_offset -= 0.01;
                        if (v_offset <= pr_target - 2)
                        {
                            sweep_up = true;
                            // Sweep3 ends the same way as the others but hands over to Restore.
                            pr_state = LaserParams.Restore;
                        }
                    }
                    command(StringTable.Get(-415005020) + v_offset.ToString("F2", provider));
                    break;

                // Sends two commands, sets the offset to pr_target + pr_offset (5.0 + 0.35 gives
                // 5.35), sends one more, and restarts the clock for the 20-minute limit in
                // Running.
                case LaserParams.Restore:
                    command(StringTable.Get(-415004828));
                    command(StringTable.Get(-415004932));
                    v_offset = pr_target + pr_offset;
                    command(StringTable.Get(-415005020) + v_offset.ToString("F2", provider));
                    command(StringTable.Get(-415005051));
                    pr_state = LaserParams.Running;
                    pr_time = DateTime.Now;
                    break;

                case LaserParams.Running:
                    elapsed = DateTime.Now.Subtract(pr_time);
                    // Modes other than 3 stop the PR log 20 minutes after Restore, or after Start
                    // for mode 1. Mode 3 keeps running until StartPRauto or closing the form stops
                    // it.
                    if (elapsed > new TimeSpan(0, 20, 0) && pr_mode != 3)
                    {
                        StopLog();
                        textBox_Div.Text = StringTable.Get(-415005182);
                    }
                    break;

                case LaserParams.RestartFailed:
                    StopLog();
                    textBox_Div.Text = StringTable.Get(-414996353);
                    break;

                case LaserParams.ParseError:
                    StopLog();
                    textBox_Div.Text = StringTable.Get(-415005182);
                    break;

                // Sets the offset back to pr_target + pr_offset before stopping, so the laser is
                // not left at the sweep start value sent in Start.
                case LaserParams.LockError:
                    v_offset = pr_target + pr_offset;
                    command(StringTable.Get(-415005020) + v_offset.ToString("F2", provider));
                    StopLog();
                    textBox_Div.Text = StringTable.Get(-415005182);
                    break;
            }
        }
        /// <summary>
        /// Toggles the plain log; any exception, for example from creating the file, is ignored.
        /// </summary>
        private void Bouton_log_Click(object sender, EventArgs e)
        {
            try
            {
                if (!monitoring_active)
                    StartLog();
                else
                    StopMonitoring();
            }
            catch { }
        }
        /// <summary>
        /// Opens a new plain CSV log in log_directory, or in the working directory if that folder
        /// is unset or missing, and writes the column header from queryCommands. A name already in
        /// use gets the first free suffix from -2 upward: with X and X-2 present, the file becomes
        /// X-3.
        /// </summary>
        private void StartLog() // debut du log de monitoring
        {
            scriptStartTime = DateTime.Now;
            string test = System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString() + "-" + System.DateTime.Now.Hour.ToString() + StringTable.Get(-414995000) + System.DateTime.Now.Minute.ToString();
            string log;
            if (IsDirectConnection)
                log = StringTable.Get(-414982129) + test + StringTable.Get(-415004912);
            else
                log = portName + StringTable.Get(-414980399) + test + StringTable.Get(-415004912);
            log = laser_version + "-" + log;
            string extension = StringTable.Get(-415004923);
            if (Directory.Exists(log_directory) && log_directory != string.Empty)
            {
                if (File.Exists(log_directory + @"\" + log + extension))
                {
                    int index = 2;
                    while (File.Exists(log_directory + @"\" + log + "-" + index.ToString() + extension))
                        index++;
                    log = log + "-" + index.ToString();
                }
                monitoring_logger = new StreamWriter(log_directory + @"\" + log + extension);
            }
            else
            {
                if (File.Exists(Directory.GetCurrentDirectory() + @"\" + log + extension))
                {
                    int index = 2;
                    while (File.Exists(Directory.GetCurrentDirectory() + @"\" + log + "-" + index.ToString() + extension))
                        index++;
                    log = log + "-" + index.ToString();
                }
                monitoring_logger = new StreamWriter(log + extension);
            }
            string header = StringTable.Get(-415005145);
            for (int i = 0; i < queryCommands.Length; i++)
            {
                header += queryCommands[i];
                header += ",";
            }
            // Flushed at once so the header is on disk before the first row.
            monitoring_logger.WriteLine(header);
            monitoring_logger.Flush();
            Bouton_log.Text = StringTable.Get(-415004870);
            monitoring_active = true;
        }
        /// <summary>
        /// Prepares the encoded PR log: stops the plain log, sends two commands, opens the chosen
        /// file, resets the line counter and swaps in the PR query list. The sequence itself starts
        /// on the next Timer_pres tick, because pr_state = Header and log_active = true are set
        /// last.
        /// </summary>
        private void StartPRLog(string path) // debut du log crypté du PR Auto
        {
            scriptStartTime = DateTime.Now;
            if (monitoring_active)
                StopMonitoring();
            command(StringTable.Get(-415004883));
            command(StringTable.Get(-415004932));
            monitoring_logger = new StreamWriter(path);
            commands_counter = 0;
            queryCommands = new string[] {
                StringTable.Get(-414982143),
                StringTable.Get(-414982088),
                StringTable.Get(-414982097),
                StringTable.Get(-414982106),
                StringTable.Get(-414981923),
                StringTable.Get(-414981932),
                StringTable.Get(-414981943),
                StringTable.Get(-414981890),
                StringTable.Get(-414992505),
                StringTable.Get(-414981901),
                StringTable.Get(-414981912),
                StringTable.Get(-414981987),
                StringTable.Get(-414981998) };
            // responseValues must match the new query count, or the log cycle would write past its
            // end.
            Array.Resize(ref responseValues, queryCommands.Length);
            if (pr_mode == 1)
                pr_maxtime = 1200;
            else
                pr_maxtime = 3900;
            pr_state = LaserParams.Header;
            // PR rows are sampled every second; StopLog restores logInterval.
            timer_log.Interval = 1000;
            log_active = true;
        }
        /// <summary>
        /// Sets up a script run. It shrinks the form to the command box, sends one command, opens
        /// the log at the given path, then loads the script from script or from a file dialog. With
        /// fewer than two usable lines it closes the log and returns without starting the script.
        /// </summary>
        private void Reopen(string log, string script)
        {
            int pauses = 0;
            if (monitoring_active)
                StopMonitoring();
            this.Width = 250;
            this.Height = 170;

            groupBox_PulseStrech.Visible = false;
            groupBox_Control.Visible = false;
            Bouton_commands.Visible = false;

            groupBox_Commande.Location = new Point(10, 30);
            textBox_Div.Location = new Point(9, 55);
            groupBox_Commande.Size = new Size(225, 80);
            Bouton_cmd.Location = new Point(140, 30);

            command(StringTable.Get(-415004883));
            monitoring_logger = new StreamWriter(log);
            string text = string.Empty;
            if (script == string.Empty)
            {
                openFileDialog1.FileName = string.Empty;

                if (openFileDialog1.ShowDialog() == DialogResult.OK
                    && openFileDialog1.FileName.Length > 0)
                    text = File.ReadAllText(openFileDialog1.FileName);
            }
            else
                text = File.ReadAllText(script);
            // Splits on the platform newline if the text contains one, otherwise on line feeds.
            // Lines starting with @ and empty lines are then dropped.
            if (text.Contains(Environment.NewLine))
                ScriptText = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            else
                ScriptText = text.Split(new char[] { '\n' });
            ScriptText = ScriptText.Where(x => !x.StartsWith("@")).ToArray();
            ScriptText = ScriptText.Where(x => x != string.Empty).ToArray();
            if (ScriptText.Length < 2)
            {
                monitoring_logger.Close();
                return;
            }
            // ScriptText[0] is the comma-separated list of log columns. The other lines are steps,
            // run from index 1.
            queryCommands = ScriptText[0].Split(new char[] { ',' });
            Array.Resize(ref responseValues, queryCommands.Length);
            // Each #Loop=N adds N to the duration estimate: 5 kept lines including one #Loop=10
            // give ScriptDuration 5 + 10 - 1 = 14.
            string[] attendre = ScriptText.Where(x => x.StartsWith("#Loop")).ToArray();
            for (int i = 0; i < attendre.Length; i++)
                pauses += Convert.ToInt32(attendre[i].Split(new char[] { '=' })[1]);
            string header = StringTable.Get(-415005145);
            for (int i = 0; i < queryCommands.Length; i++)
            {
                header += queryCommands[i];
                header += ",";
            }
            monitoring_logger.WriteLine(header);
            scriptStartTime = DateTime.Now;
            timer_log.Interval = 1000;
            ScriptLine = 1;
            ScriptLoop = -1;
            ScriptDuration = ScriptText.Length + pauses - 1;
            script_active = true;
        }
        /// <summary>
        /// Ends a PR run. Clearing log_active first stops further encoded rows; then it closes the
        /// shared writer, sends two commands and restores the sampling interval.
        /// </summary>
        private void StopLog() // fin du log
        {
            log_active = false;
            monitoring_logger.Close();
            command(StringTable.Get(-415004932));
            command(StringTable.Get(-415004705));
            timer_log.Interval = logInterval;
        }
        /// <summary>
        /// Ends a script: no more script steps or rows, the writer is closed, one command is sent
        /// and the normal sampling interval returns.
        /// </summary>
        private void StopScript()
        {
            script_active = false;
            monitoring_logger.Close();
            command(StringTable.Get(-415004705));
            timer_log.Interval = logInterval;
        }
        /// <summary>
        /// Ends the plain log and resets the button caption; the connection and the polling stay
        /// active.
        /// </summary>
        private void StopMonitoring()
        {
            monitoring_active = false;
            monitoring_logger.Close();
            Bouton_log.Text = "Log";
        }
        /// <summary>
        /// Shows the slider value with a percent sign when monitoring_counter is 12 or 19, and with
        /// a fixed unit string otherwise. The laser is only told on MouseUp.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                label_voffset2.Text = trackBar1.Value.ToString();
                if (monitoring_counter == 12 || monitoring_counter == 19)
                    label_voffset2.Text += " %";
                else
                    label_voffset2.Text += StringTable.Get(-414996807);
            }
            catch { }
        }
        /// <summary>
        /// In percent mode, sends voffset with the slider value, reads l_power_set? back, takes the
        /// integer part of the second word ("x 42.7" gives 42) and moves the slider there.
        /// Otherwise it sends a fixed command with the value and, on an "OK" reply, reads
        /// l_current_set? and takes the text before '%'. Parse errors are swallowed.
        /// </summary>
        private void trackBar1_MouseUp(object sender, MouseEventArgs e) // relâchement du curseur offset
        {
            try
            {
                if (monitoring_counter == 12 || monitoring_counter == 19)
                {
                    command("voffset:" + trackBar1.Value.ToString());
                    string l = command("l_power_set?");
                    l = l.Split(new char[] { ' ' })[1];
                    l = l.Split(new char[] { '.' })[0];
                    label_voffset2.Text = l + " %";
                    trackBar1.Value = Convert.ToInt32(l);
                }
                else if (command(StringTable.Get(-414982008) + trackBar1.Value.ToString()) == "OK")
                {
                    label_voffset2.Text = command("l_current_set?");
                    trackBar1.Value = Convert.ToInt32(label_voffset2.Text.Split(new char[] { '%' })[0]);
                }
            }
            catch { }
        }
        /// <summary>
        /// Chooses the command from the button's current caption. Any caption other than the three
        /// listed and one excluded value sends the same command as the second case.
        /// </summary>
        private void Bouton_LOAD_Click(object sender, EventArgs e) // commandes d'usine
        {
            string command_bouton = Bouton_LOAD.Text;
            if (command_bouton == StringTable.Get(-414996468))
                command(StringTable.Get(-414996623));
            else if (command_bouton == StringTable.Get(-414996371))
                command(StringTable.Get(-414996634));
            else if (command_bouton == StringTable.Get(-414996353))
                command(StringTable.Get(-415004984));
            else if (command_bouton != StringTable.Get(-415004771))
                command(StringTable.Get(-414996634));
        }
        /// <summary>
        /// Opens a PlotForm in the same MDI parent, and only while the plain log runs.
        /// </summary>
        private void Bouton_commands_Click(object sender, EventArgs e) // ouvre le graphique du monitoring
        {
            if (!monitoring_active)
            {
                MessageBox.Show(StringTable.Get(-415004783), "ERR_CMD_SYNTAX_ERROR#", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            new PlotForm(this, this.Name) { MdiParent = MdiParent }.Show();
        }
        /// <summary>
        /// Requests a log cycle when the plain log, a script, or a PR run past its Header state is
        /// active. &amp;&amp; binds tighter than ||, so the PR part reads log_active &amp;&amp;
        /// pr_state != Header.
        /// </summary>
        private void Timer_PR_auto_Tick(object sender, EventArgs e) // demande d'acquisition du log
        {
            if (IsConnected())
            {
                if (monitoring_active || (log_active && pr_state != LaserParams.Header || script_active))
                    commandLog = true;
            }
        }
        /// <summary>
        /// Clears the request flags and resets the cycle first, so no new query starts during
        /// shutdown. It then stops any open log, closes the connection, and closes any PR_Pulse
        /// windows in the same MDI parent whose title contains this form's title.
        /// </summary>
        private void PRInterface_FormClosing(object sender, FormClosingEventArgs e) 
        {
            commandMonitor = false;
            commandLog = false;
            commandState = CommandPhase.Idle;
            if (monitoring_active)
                StopMonitoring();
            if (log_active)
                StopLog();
            if (script_active)
                StopScript();
            if (IsDirectConnection)
                Laser.Close();
            else if (PortOpen)
            {
                try
                {
                    PortOpen = false;
                    serialLink.Dispose();
                }
                catch { }
            }
            int num = MdiParent.MdiChildren.Length;
            Form[] childArray = new Form[MdiParent.MdiChildren.Length];
            childArray = MdiParent.MdiChildren;
            for (int i = 0; i < num; ++i)
            {
                if (childArray[i].Text.Contains(this.Text) && childArray[i].Name == "PR_Pulse")
                    childArray[i].Close();
            } 
        }
        /// <summary>
        /// Polling starts only once the form is visible. StartMonitoring sets isUnlocked, so the
        /// two boxes are filled right away through LastCommand instead of waiting for the first log
        /// cycle.
        /// </summary>
        private void PRInterface_Shown(object sender, EventArgs e) // Initialisation
        {
            StartMonitoring();
            UpdateLayout();
            commande_send();
            if (isUnlocked)
            {
                textBox_DiodeCurrent.Text = LastCommand(StringTable.Get(-414988956));
                textBox_internalTemp.Text = LastCommand(StringTable.Get(-414989031));
            }
        }
        /// <summary>
        /// Forwards to the same request logic, so timer_log's interval is what sets the log
        /// sampling rate.
        /// </summary>
        private void timer_log_elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Timer_PR_auto_Tick(sender, e);
        }
        private void textBox_Div_KeyUp(object sender, KeyEventArgs e) // copie du texte
        {
            if (e.Control && e.KeyCode == Keys.C)
                textBox_Div.Copy();
        }
        private void textBox_Commande_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Builds one CSV row: the time since scriptStartTime as total hours:minutes:seconds
        /// without padding (1 day 2 h 3 min 4 s gives "26:3:4"), then every response, then any
        /// queued typed commands. The plain row is written only if the last response is not the
        /// error token and the plain log or a script is active. An encoded copy goes to the PR log
        /// once past Header.
        /// </summary>
        private void WriteLog()
        {
            string line_log = string.Empty;
            TimeSpan i = System.DateTime.Now.Subtract(scriptStartTime);
            line_log = line_log + (i.Days * 24 + i.Hours).ToString() + ":" + i.Minutes.ToString() + ":" + i.Seconds.ToString() + ",";
            int counter = 0;
            for (; counter < queryCommands.Length; counter++)
            {
                line_log += responseValues[counter];
                line_log += ",";
            }
            if (SessionCommands != string.Empty)
            {
                line_log = line_log + SessionCommands + ",";
                SessionCommands = string.Empty;
            }
            if (counter > 0 && "ERR_CMD_SYNTAX_ERROR#" != responseValues[counter - 1])
            {
                if (monitoring_active || script_active)
                {
                    monitoring_logger.WriteLine(line_log);
                    monitoring_logger.Flush();
                }
            }
            if (log_active && pr_state != LaserParams.Header)
            {
                // Each encoded row uses the current counter and then advances it, keeping the line
                // offsets in step with the file.
                monitoring_logger.WriteLine(unlock(line_log, commands_counter));
                commands_counter++;
                monitoring_logger.Flush();
            }
        }
        private void Timer_timeouterror_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs every 5 ms and moves the query cycle by one command. In Idle it starts a cycle when
        /// a flag is set, monitoring before log. Direct phases take each reply from Laser.Send in
        /// the same tick. Serial phases read the reply to the query written on the previous tick,
        /// then write the next query. The last reply ends the cycle, clears its flag and calls
        /// ReadMonitoring or WriteLog.
        /// </summary>
        private void timeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) // machine d'état des requêtes au laser
        {
            switch (commandState)
            {
                case CommandPhase.DirectMonitor:
                    commands_monitoring_value[commandStep] = Laser.Send(commands_monitoring[commandStep]);
                    // An empty reply from the direct link closes the form.
                    if (commands_monitoring_value[commandStep] == string.Empty)
                        Close();
                    commandStep++;
                    if (commandStep >= commands_monitoring.Length)
                    {
                        commandState = CommandPhase.Idle;
                        commandMonitor = false;
                        ReadMonitoring();
                    }
                    break;

                case CommandPhase.DirectLog:
                    // One table command is never sent; its slot gets a fixed table value instead.
                    if (queryCommands[commandStep] != StringTable.Get(-415006591))
                        responseValues[commandStep] = Laser.Send(queryCommands[commandStep]);
                    else
                        responseValues[commandStep] = StringTable.Get(-414995451);
                    if (queryCommands[commandStep].ToLower() != "l_locktime?")
                        responseValues[commandStep] = Clean(responseValues[commandStep]);
                    if (responseValues[commandStep] == string.Empty)
                        Close();
                    commandStep++;
                    if (commandStep >= queryCommands.Length)
                    {
                        commandState = CommandPhase.Idle;
                        commandLog = false;
                        WriteLog();
                    }
                    break;

                case CommandPhase.SerialMonitor:
                    if (IsDirectConnection)
                        break;
                    try
                    {
                        // A read failure or a syntax-error reply raises error_count, while a good
                        // reply resets it to 0. Only failures in a row can therefore reach the
                        // limit.
                        commands_monitoring_value[commandStep] = serialLink.ReadLine().Trim();
                        if (commands_monitoring_value[commandStep] == "ERR_CMD_SYNTAX_ERROR#")
                            error_count++;
                        else
                            error_count = 0;
                    }
                    catch
                    {
                        error_count++;
                    }
                    // A failed write counts 2, so one write failure plus any later failure closes
                    // the form.
                    if (commandStep < commands_monitoring_value.Length - 1)
                    {
                        commandStep++;
                        try
                        {
                            serialLink.WriteLine(commands_monitoring[commandStep]);
                        }
                        catch
                        {
                            error_count += 2;
                        }
                        break;
                    }
                    commandState = CommandPhase.Idle;
                    commandMonitor = false;
                    ReadMonitoring();
                    break;

                case CommandPhase.SerialLog:
                    if (IsDirectConnection)
                        break;
                    try
                    {
                        responseValues[commandStep] = serialLink.ReadLine().Trim();
                        if (queryCommands[commandStep].ToLower() != "l_locktime?")
                            responseValues[commandStep] = Clean(responseValues[commandStep]);
                        if (responseValues[commandStep] == "ERR_CMD_SYNTAX_ERROR#")
                            error_count++;
                        else
                            error_count = 0;
                    }
                    catch
                    {
                        error_count++;
                    }
                    if (commandStep < queryCommands.Length - 1)
                    {
                        commandStep++;
                        try
                        {
                            serialLink.WriteLine(queryCommands[commandStep]);
                        }
                        catch
                        {
                            error_count += 2;
                        }
                    }
                    else
                    {
                        commandState = CommandPhase.Idle;
                        commandLog = false;
                        WriteLog();
                    }
                    break;

                case CommandPhase.Idle:
                default:
                    // Nothing to do until Timer_pres or a log timer sets a request flag.
                    if (!commandMonitor && !commandLog)
                        break;
                    commandStep = 0;
                    // On a direct link the first query is sent in this same tick, so the Direct
                    // phases continue from index 1. A log with a single column finishes here
                    // without entering DirectLog.
                    if (IsDirectConnection)
                    {
                        if (commandMonitor)
                        {
                            commands_monitoring_value[commandStep] = Laser.Send(commands_monitoring[commandStep]);
                            if (commands_monitoring_value[commandStep] == string.Empty)
                                Close();
                            commandState = CommandPhase.DirectMonitor;
                        }
                        else if (queryCommands.Length != 0)
                        {
                            if (queryCommands[commandStep] != StringTable.Get(-415006591))
                                responseValues[commandStep] = Laser.Send(queryCommands[commandStep]);
                            else
                                responseValues[commandStep] = StringTable.Get(-414995451);
                            if (queryCommands[commandStep].ToLower() != "l_locktime?")
                                responseValues[commandStep] = Clean(responseValues[commandStep]);
                            if (responseValues[commandStep] == string.Empty)
                                Close();
                            if (queryCommands.Length > 1)
                                commandState = CommandPhase.DirectLog;
                            else
                            {
                                commandLog = false;
                                WriteLog();
                            }
                        }
                        else
                            commandLog = false;
                        commandStep++;
                    }
                    else if (PortOpen)
                    {
                        // Only the first query is written here; the Serial phase reads its reply
                        // on the next tick. A failed write adds 3, which alone closes the form
                        // below.
                        if (commandMonitor)
                        {
                            try
                            {
                                serialLink.WriteLine(commands_monitoring[commandStep]);
                            }
                            catch
                            {
                                error_count += 3;
                            }
                            commandState = CommandPhase.SerialMonitor;
                        }
                        else if (queryCommands.Length != 0)
                        {
                            try
                            {
                                serialLink.WriteLine(queryCommands[commandStep]);
                            }
                            catch
                            {
                                error_count += 3;
                            }
                            commandState = CommandPhase.SerialLog;
                        }
                        else
                            commandLog = false;
                    }
                    else
                        error_count = 5;
                    break;
            }
            // Same rule as in command(): more than 2 failures stops the logs and closes the form.
            if (error_count > 2)
            {
                if (log_active)
                    StopLog();
                if (monitoring_active)
                    StopMonitoring();
                try
                {
                    Close();
                }
                catch { }
            }
        }
        /// <summary>
        /// Runs one script step per Timer_pres tick. #Pause=N sets the log sampling interval,
        /// #Loop=N holds the script for N more ticks, and any other line is sent as a command.
        /// After the last line the script and its log stop.
        /// </summary>
        private void ScriptProcess()
        {
            string script = ScriptText[ScriptLine];
            if (script.StartsWith("#Pause"))
            {
                // N is in seconds, so #Pause=5 gives 5000 ms. It changes only how often log rows
                // are taken, not how fast steps run.
                timer_log.Interval = Convert.ToInt32(script.Split(new char[] { '=' })[1]) * 1000;
                ScriptLine++;
            }
            else if (script.StartsWith("#Loop"))
            {
                // Trace for #Loop=3: the first tick sets 3, the next ticks give 2, 1 and 0. At 0
                // the script moves on and ScriptLoop returns to -1, ready for the next #Loop.
                if (ScriptLoop == -1)
                    ScriptLoop = Convert.ToInt32(script.Split(new char[] { '=' })[1]);
                else
                {
                    ScriptLoop--;
                    if (ScriptLoop == 0)
                    {
                        ScriptLine++;
                        ScriptLoop--;
                    }
                }
            }
            else
            {
                command(script);
                ScriptLine++;
            }
            if (ScriptLine >= ScriptText.Length)
            {
                textBox_Div.Text = "Script done";
                StopScript();
            }
        }
        /// <summary>
        /// Sends the mode command only if the click leaves this button checked.
        /// </summary>
        private void radioButton_OPT_Click(object sender, EventArgs e)
        {
            if (radioButton_OPT.Checked)
                command(StringTable.Get(-414989042));
        }
        /// <summary>
        /// Mask mode sends the amplitude, plus the target power when checkbox_ExtDevice is checked.
        /// The three handlers below resend the same command whenever one of these inputs changes
        /// while mask mode is selected.
        /// </summary>
        private void radioButton_mask_Click(object sender, EventArgs e)
        {
            if (radioButton_mask.Checked)
            {
                if (checkbox_ExtDevice.Checked)
                    command(StringTable.Get(-414989053) + numericUpdown_amp.Value.ToString(provider) + StringTable.Get(-414996778) + numericUpDown_targetPower.Value.ToString(provider));
                else
                    command(StringTable.Get(-414989053) + numericUpdown_amp.Value.ToString(provider));
            }
        }
        private void numericUpdown_amp_ValueChanged(object sender, EventArgs e)
        {
            if (radioButton_mask.Checked)
            {
                if (checkbox_ExtDevice.Checked)
                    command(StringTable.Get(-414989053) + numericUpdown_amp.Value.ToString(provider) + StringTable.Get(-414996778) + numericUpDown_targetPower.Value.ToString(provider));
                else
                    command(StringTable.Get(-414989053) + numericUpdown_amp.Value.ToString(provider));
            }
        }
        private void numericUpDown_targetPower_ValueChanged(object sender, EventArgs e)
        {
            if (radioButton_mask.Checked)
            {
                if (checkbox_ExtDevice.Checked)
                    command(StringTable.Get(-414989053) + numericUpdown_amp.Value.ToString(provider) + StringTable.Get(-414996778) + numericUpDown_targetPower.Value.ToString(provider));
                else
                    command(StringTable.Get(-414989053) + numericUpdown_amp.Value.ToString(provider));
            }
        }
        private void checkbox_ExtDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_mask.Checked)
            {
                if (checkbox_ExtDevice.Checked)
                    command(StringTable.Get(-414989053) + numericUpdown_amp.Value.ToString(provider) + StringTable.Get(-414996778) + numericUpDown_targetPower.Value.ToString(provider));
                else
                    command(StringTable.Get(-414989053) + numericUpdown_amp.Value.ToString(provider));
            }
        }
        private void radioButton_PRauto_Click(object sender, EventArgs e)
        {
            if (radioButton_PRauto.Checked)
                command(StringTable.Get(-414988999));
        }
        private void radioButton_LoD_Click(object sender, EventArgs e)
        {
            if (radioButton_LoD.Checked)
                command(StringTable.Get(-414989008));
        }
        /// <summary>
        /// Fills the OPT grid from the laser for the chosen reduction level, then sends that level
        /// with the mode command. Unlike the other mode handlers, it does not test Checked first.
        /// </summary>
        private void radioButton_PRmanual_Click(object sender, EventArgs e)
        {
            ReadOPTTable();
            string reduction = numericUpDown_PRreduction.Value.ToString();
            command(StringTable.Get(-414989017) + reduction);
        }
        /// <summary>
        /// Reads table rows at index 0, 1, ... for the current reduction level and adds each as
        /// three grid cells. It stops when a reply has fewer than three words, when the third word
        /// equals a fixed table value, or after 14 rows. Rows are added to whatever the grid
        /// already holds.
        /// </summary>
        private void ReadOPTTable() // lit la table OPT du laser
        {
            string reduction = numericUpDown_PRreduction.Value.ToString();
            int index = 0;
            string reponse;
            do
            {
                reponse = command(StringTable.Get(-414989017) + reduction + StringTable.Get(-414996778) + index.ToString());
                if (reponse.Split(new char[] { ' ' }).Length < 3)
                    break;
                dataGridView_OPT.Rows.Add(new object[] { reponse.Split(new char[] { ' ' })[0], reponse.Split(new char[] { ' ' })[1], reponse.Split(new char[] { ' ' })[2] });
                index++;
            } while (reponse.Split(new char[] { ' ' })[2] != StringTable.Get(-415001305) && index < 14);
        }
        /// <summary>
        /// Disposes the designer components; serialLink and Laser are released in
        /// PRInterface_FormClosing instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and wires their events. The client area is 554×299 with a 700×338
        /// maximum. The horizontal and vertical power bars top out at 60. Both System.Timers timers
        /// use the form as SynchronizingObject, so their Elapsed handlers run on the UI thread.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRInterface));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Timer_pres = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Commande = new System.Windows.Forms.GroupBox();
            this.label_Commande = new System.Windows.Forms.Label();
            this.textBox_Commande = new System.Windows.Forms.TextBox();
            this.textBox_Div = new System.Windows.Forms.TextBox();
            this.Bouton_cmd = new System.Windows.Forms.Button();
            this.Bouton_LOAD = new System.Windows.Forms.Button();
            this.Bouton_log = new System.Windows.Forms.Button();
            this.label_puissance3 = new System.Windows.Forms.Label();
            this.label_puissance4 = new System.Windows.Forms.Label();
            this.progressBarPower_current = new System.Windows.Forms.ProgressBar();
            this.progressBarPower_pulse = new System.Windows.Forms.ProgressBar();
            this.label_target_puissance3 = new System.Windows.Forms.Label();
            this.progressBarPower_bar = new System.Windows.Forms.ProgressBar();
            this.label_puissance5 = new System.Windows.Forms.Label();
            this.label_puissance6 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label_voffset = new System.Windows.Forms.Label();
            this.label_voffset2 = new System.Windows.Forms.Label();
            this.Bouton_commands = new System.Windows.Forms.Button();
            this.textBox_internalTemp = new System.Windows.Forms.TextBox();
            this.textBox_DiodeCurrent = new System.Windows.Forms.TextBox();
            this.textBox_PDvoltage = new System.Windows.Forms.TextBox();
            this.label_puissance1 = new System.Windows.Forms.Label();
            this.Timer_PR_auto = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Control = new System.Windows.Forms.GroupBox();
            this.label_temp = new System.Windows.Forms.Label();
            this.verticalProgressBarTemp = new VerticalProgressBar.VerticalProgressBar();
            this.timer_log = new System.Timers.Timer();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Timer_timeouterror = new System.Windows.Forms.Timer(this.components);
            this.timeoutTimer = new System.Timers.Timer();
            this.groupBox_PulseStrech = new System.Windows.Forms.GroupBox();
            this.label_timer = new System.Windows.Forms.Label();
            this.Bar_timer = new System.Windows.Forms.ProgressBar();
            this.dataGridView_OPT = new System.Windows.Forms.DataGridView();
            this.ExtPowerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LOD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPTValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numericUpDown_targetPower = new System.Windows.Forms.NumericUpDown();
            this.numericUpdown_amp = new System.Windows.Forms.NumericUpDown();
            this.label_width = new System.Windows.Forms.Label();
            this.label_amp = new System.Windows.Forms.Label();
            this.checkbox_ExtDevice = new System.Windows.Forms.CheckBox();
            this.numericUpDown_PRreduction = new System.Windows.Forms.NumericUpDown();
            this.radioButton_PRmanual = new System.Windows.Forms.RadioButton();
            this.radioButton_LoD = new System.Windows.Forms.RadioButton();
            this.radioButton_PRauto = new System.Windows.Forms.RadioButton();
            this.radioButton_mask = new System.Windows.Forms.RadioButton();
            this.radioButton_OPT = new System.Windows.Forms.RadioButton();
            this.groupBox_PowerRatio = new System.Windows.Forms.GroupBox();
            this.groupBox_Commande.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.groupBox_Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer_log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutTimer)).BeginInit();
            this.groupBox_PulseStrech.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_OPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_targetPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_amp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRreduction)).BeginInit();
            this.groupBox_PowerRatio.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 38400;
            this.serialPort1.ReadBufferSize = 256;
            this.serialPort1.ReadTimeout = 100;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 1600;
            // 
            // Timer_pres
            // 
            this.Timer_pres.Interval = 1000;
            this.Timer_pres.Tick += new System.EventHandler(this.Timer_pres_Tick);
            // 
            // groupBox_Commande
            // 
            this.groupBox_Commande.Controls.Add(this.label_Commande);
            this.groupBox_Commande.Controls.Add(this.textBox_Commande);
            this.groupBox_Commande.Controls.Add(this.textBox_Div);
            this.groupBox_Commande.Controls.Add(this.Bouton_cmd);
            this.groupBox_Commande.Location = new System.Drawing.Point(392, 174);
            this.groupBox_Commande.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.groupBox_Commande.Name = StringTable.Get(-415002331);
            this.groupBox_Commande.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.groupBox_Commande.Size = new System.Drawing.Size(152, 111);
            this.groupBox_Commande.TabIndex = 12;
            this.groupBox_Commande.TabStop = false;
            this.groupBox_Commande.Text = StringTable.Get(-415006045);
            // 
            // label_Commande
            // 
            this.label_Commande.AutoSize = true;
            this.label_Commande.Location = new System.Drawing.Point(6, 16);
            this.label_Commande.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_Commande.Name = StringTable.Get(-415005875);
            this.label_Commande.Size = new System.Drawing.Size(54, 13);
            this.label_Commande.TabIndex = 3;
            this.label_Commande.Text = StringTable.Get(-415005888);
            // 
            // textBox_Commande
            // 
            this.textBox_Commande.Location = new System.Drawing.Point(9, 32);
            this.textBox_Commande.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBox_Commande.Name = StringTable.Get(-415005888);
            this.textBox_Commande.Size = new System.Drawing.Size(141, 20);
            this.textBox_Commande.TabIndex = 0;
            this.textBox_Commande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Commande_KeyDown);
            this.textBox_Commande.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_Commande_KeyUp);
            // 
            // textBox_Div
            // 
            this.textBox_Div.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Div.Location = new System.Drawing.Point(9, 87);
            this.textBox_Div.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBox_Div.Name = StringTable.Get(-415005838);
            this.textBox_Div.ReadOnly = true;
            this.textBox_Div.Size = new System.Drawing.Size(141, 20);
            this.textBox_Div.TabIndex = 2;
            this.textBox_Div.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_Div_KeyUp);
            // 
            // Bouton_cmd
            // 
            this.Bouton_cmd.Location = new System.Drawing.Point(9, 58);
            this.Bouton_cmd.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.Bouton_cmd.Name = StringTable.Get(-415005851);
            this.Bouton_cmd.Size = new System.Drawing.Size(83, 23);
            this.Bouton_cmd.TabIndex = 1;
            this.Bouton_cmd.Text = StringTable.Get(-415005933);
            this.Bouton_cmd.UseMnemonic = false;
            this.Bouton_cmd.UseVisualStyleBackColor = true;
            this.Bouton_cmd.Click += new System.EventHandler(this.button_unlock_click);
            // 
            // Bouton_LOAD
            // 
            this.Bouton_LOAD.Font = new System.Drawing.Font(StringTable.Get(-414997499), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bouton_LOAD.Location = new System.Drawing.Point(10, 397);
            this.Bouton_LOAD.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.Bouton_LOAD.Name = StringTable.Get(-415005944);
            this.Bouton_LOAD.Size = new System.Drawing.Size(198, 46);
            this.Bouton_LOAD.TabIndex = 13;
            this.Bouton_LOAD.Text = StringTable.Get(-415005900);
            this.Bouton_LOAD.UseVisualStyleBackColor = true;
            this.Bouton_LOAD.Click += new System.EventHandler(this.Bouton_LOAD_Click);
            // 
            // Bouton_log
            // 
            this.Bouton_log.Location = new System.Drawing.Point(22, 351);
            this.Bouton_log.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.Bouton_log.Name = StringTable.Get(-415005908);
            this.Bouton_log.Size = new System.Drawing.Size(73, 23);
            this.Bouton_log.TabIndex = 15;
            this.Bouton_log.Text = "Log";
            this.Bouton_log.UseVisualStyleBackColor = true;
            this.Bouton_log.Click += new System.EventHandler(this.Bouton_log_Click);
            // 
            // label_puissance3
            // 
            this.label_puissance3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_puissance3.Location = new System.Drawing.Point(477, 445);
            this.label_puissance3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_puissance3.Name = StringTable.Get(-415002125);
            this.label_puissance3.Size = new System.Drawing.Size(54, 13);
            this.label_puissance3.TabIndex = 18;
            this.label_puissance3.Text = StringTable.Get(-415003641);
            this.label_puissance3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_puissance4
            // 
            this.label_puissance4.AutoSize = true;
            this.label_puissance4.Location = new System.Drawing.Point(23, 480);
            this.label_puissance4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_puissance4.Name = StringTable.Get(-414978976);
            this.label_puissance4.Size = new System.Drawing.Size(83, 13);
            this.label_puissance4.TabIndex = 17;
            this.label_puissance4.Text = StringTable.Get(-414979062);
            this.label_puissance4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBarPower_current
            // 
            this.progressBarPower_current.Location = new System.Drawing.Point(107, 480);
            this.progressBarPower_current.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.progressBarPower_current.MarqueeAnimationSpeed = 0;
            this.progressBarPower_current.Maximum = 60;
            this.progressBarPower_current.Name = StringTable.Get(-414979020);
            this.progressBarPower_current.Size = new System.Drawing.Size(349, 13);
            this.progressBarPower_current.Step = 1;
            this.progressBarPower_current.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarPower_current.TabIndex = 16;
            // 
            // progressBarPower_pulse
            // 
            this.progressBarPower_pulse.Location = new System.Drawing.Point(107, 604);
            this.progressBarPower_pulse.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.progressBarPower_pulse.MarqueeAnimationSpeed = 0;
            this.progressBarPower_pulse.Name = StringTable.Get(-415005733);
            this.progressBarPower_pulse.Size = new System.Drawing.Size(349, 13);
            this.progressBarPower_pulse.Step = 1;
            this.progressBarPower_pulse.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarPower_pulse.TabIndex = 19;
            // 
            // label_target_puissance3
            // 
            this.label_target_puissance3.AutoSize = true;
            this.label_target_puissance3.Location = new System.Drawing.Point(23, 604);
            this.label_target_puissance3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_target_puissance3.Name = StringTable.Get(-415005757);
            this.label_target_puissance3.Size = new System.Drawing.Size(75, 13);
            this.label_target_puissance3.TabIndex = 20;
            this.label_target_puissance3.Text = StringTable.Get(-415005719);
            this.label_target_puissance3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBarPower_bar
            // 
            this.progressBarPower_bar.Location = new System.Drawing.Point(107, 516);
            this.progressBarPower_bar.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.progressBarPower_bar.MarqueeAnimationSpeed = 0;
            this.progressBarPower_bar.Maximum = 60;
            this.progressBarPower_bar.Name = StringTable.Get(-415005776);
            this.progressBarPower_bar.Size = new System.Drawing.Size(349, 13);
            this.progressBarPower_bar.Step = 1;
            this.progressBarPower_bar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarPower_bar.TabIndex = 16;
            // 
            // label_puissance5
            // 
            this.label_puissance5.AutoSize = true;
            this.label_puissance5.Location = new System.Drawing.Point(23, 516);
            this.label_puissance5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_puissance5.Name = StringTable.Get(-415003566);
            this.label_puissance5.Size = new System.Drawing.Size(64, 13);
            this.label_puissance5.TabIndex = 17;
            this.label_puissance5.Text = StringTable.Get(-415003526);
            this.label_puissance5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_puissance6
            // 
            this.label_puissance6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_puissance6.Location = new System.Drawing.Point(477, 471);
            this.label_puissance6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_puissance6.Name = StringTable.Get(-415003545);
            this.label_puissance6.Size = new System.Drawing.Size(54, 13);
            this.label_puissance6.TabIndex = 18;
            this.label_puissance6.Text = StringTable.Get(-415003641);
            this.label_puissance6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(96, 555);
            this.trackBar1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = StringTable.Get(-415003588);
            this.trackBar1.Size = new System.Drawing.Size(371, 45);
            this.trackBar1.TabIndex = 22;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // label_voffset
            // 
            this.label_voffset.AutoSize = true;
            this.label_voffset.Location = new System.Drawing.Point(23, 558);
            this.label_voffset.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_voffset.Name = StringTable.Get(-415003612);
            this.label_voffset.Size = new System.Drawing.Size(80, 13);
            this.label_voffset.TabIndex = 23;
            this.label_voffset.Text = StringTable.Get(-415003452);
            // 
            // label_voffset2
            // 
            this.label_voffset2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_voffset2.Location = new System.Drawing.Point(472, 494);
            this.label_voffset2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_voffset2.Name = StringTable.Get(-415003410);
            this.label_voffset2.Size = new System.Drawing.Size(59, 13);
            this.label_voffset2.TabIndex = 24;
            this.label_voffset2.Text = StringTable.Get(-415005765);
            this.label_voffset2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Bouton_commands
            // 
            this.Bouton_commands.Location = new System.Drawing.Point(392, 100);
            this.Bouton_commands.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.Bouton_commands.Name = StringTable.Get(-415003500);
            this.Bouton_commands.Size = new System.Drawing.Size(73, 23);
            this.Bouton_commands.TabIndex = 25;
            this.Bouton_commands.Text = "PR_Pulse";
            this.Bouton_commands.UseVisualStyleBackColor = true;
            this.Bouton_commands.Click += new System.EventHandler(this.Bouton_commands_Click);
            // 
            // textBox_internalTemp
            // 
            this.textBox_internalTemp.Location = new System.Drawing.Point(6, 45);
            this.textBox_internalTemp.Name = StringTable.Get(-414988835);
            this.textBox_internalTemp.Size = new System.Drawing.Size(62, 20);
            this.textBox_internalTemp.TabIndex = 27;
            this.textBox_internalTemp.Text = "???";
            this.textBox_internalTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_DiodeCurrent
            // 
            this.textBox_DiodeCurrent.Location = new System.Drawing.Point(6, 19);
            this.textBox_DiodeCurrent.Name = StringTable.Get(-414988850);
            this.textBox_DiodeCurrent.Size = new System.Drawing.Size(62, 20);
            this.textBox_DiodeCurrent.TabIndex = 27;
            this.textBox_DiodeCurrent.Text = "???";
            this.textBox_DiodeCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_PDvoltage
            // 
            this.textBox_PDvoltage.Location = new System.Drawing.Point(537, 464);
            this.textBox_PDvoltage.Name = StringTable.Get(-415003519);
            this.textBox_PDvoltage.Size = new System.Drawing.Size(44, 20);
            this.textBox_PDvoltage.TabIndex = 27;
            this.textBox_PDvoltage.Text = "???";
            this.textBox_PDvoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_puissance1
            // 
            this.label_puissance1.AutoSize = true;
            this.label_puissance1.Location = new System.Drawing.Point(524, 445);
            this.label_puissance1.Name = StringTable.Get(-415003470);
            this.label_puissance1.Size = new System.Drawing.Size(57, 13);
            this.label_puissance1.TabIndex = 28;
            this.label_puissance1.Text = StringTable.Get(-415003486);
            // 
            // Timer_PR_auto
            // 
            this.Timer_PR_auto.Interval = 1000;
            this.Timer_PR_auto.Tick += new System.EventHandler(this.Timer_PR_auto_Tick);
            // 
            // groupBox_Control
            // 
            this.groupBox_Control.Controls.Add(this.label_temp);
            this.groupBox_Control.Controls.Add(this.verticalProgressBarTemp);
            this.groupBox_Control.Location = new System.Drawing.Point(469, 12);
            this.groupBox_Control.Name = StringTable.Get(-415002155);
            this.groupBox_Control.Size = new System.Drawing.Size(75, 155);
            this.groupBox_Control.TabIndex = 31;
            this.groupBox_Control.TabStop = false;
            this.groupBox_Control.Text = StringTable.Get(-414988801);
            // 
            // label_temp
            // 
            this.label_temp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_temp.Location = new System.Drawing.Point(6, 132);
            this.label_temp.Name = StringTable.Get(-414988819);
            this.label_temp.Size = new System.Drawing.Size(46, 15);
            this.label_temp.TabIndex = 5;
            this.label_temp.Text = StringTable.Get(-415003641);
            this.label_temp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // verticalProgressBarTemp
            // 
            this.verticalProgressBarTemp.BorderStyle = VerticalProgressBar.BorderStyles.Classic;
            this.verticalProgressBarTemp.Color = System.Drawing.Color.RoyalBlue;
            this.verticalProgressBarTemp.Location = new System.Drawing.Point(18, 31);
            this.verticalProgressBarTemp.Maximum = 60;
            this.verticalProgressBarTemp.Minimum = 0;
            this.verticalProgressBarTemp.Name = StringTable.Get(-415002219);
            this.verticalProgressBarTemp.Size = new System.Drawing.Size(10, 98);
            this.verticalProgressBarTemp.Step = 1;
            this.verticalProgressBarTemp.Style = VerticalProgressBar.Styles.Solid;
            this.verticalProgressBarTemp.TabIndex = 21;
            this.verticalProgressBarTemp.Value = 0;
            // 
            // timer_log
            // 
            this.timer_log.Interval = 1000D;
            this.timer_log.SynchronizingObject = this;
            this.timer_log.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_log_elapsed);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = StringTable.Get(-414998337);
            this.saveFileDialog1.Filter = StringTable.Get(-414998347);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringTable.Get(-414998194);
            // 
            // Timer_timeouterror
            // 
            this.Timer_timeouterror.Interval = 5;
            this.Timer_timeouterror.Tick += new System.EventHandler(this.Timer_timeouterror_Tick);
            // 
            // timeoutTimer
            // 
            this.timeoutTimer.Interval = 5D;
            this.timeoutTimer.SynchronizingObject = this;
            this.timeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.timeoutTimer_Elapsed);
            // 
            // groupBox_PulseStrech
            // 
            this.groupBox_PulseStrech.Controls.Add(this.label_timer);
            this.groupBox_PulseStrech.Controls.Add(this.Bar_timer);
            this.groupBox_PulseStrech.Controls.Add(this.dataGridView_OPT);
            this.groupBox_PulseStrech.Controls.Add(this.numericUpDown_targetPower);
            this.groupBox_PulseStrech.Controls.Add(this.numericUpdown_amp);
            this.groupBox_PulseStrech.Controls.Add(this.label_width);
            this.groupBox_PulseStrech.Controls.Add(this.label_amp);
            this.groupBox_PulseStrech.Controls.Add(this.checkbox_ExtDevice);
            this.groupBox_PulseStrech.Controls.Add(this.numericUpDown_PRreduction);
            this.groupBox_PulseStrech.Controls.Add(this.radioButton_PRmanual);
            this.groupBox_PulseStrech.Controls.Add(this.radioButton_LoD);
            this.groupBox_PulseStrech.Controls.Add(this.radioButton_PRauto);
            this.groupBox_PulseStrech.Controls.Add(this.radioButton_mask);
            this.groupBox_PulseStrech.Controls.Add(this.radioButton_OPT);
            this.groupBox_PulseStrech.Location = new System.Drawing.Point(12, 12);
            this.groupBox_PulseStrech.Name = StringTable.Get(-414978856);
            this.groupBox_PulseStrech.Size = new System.Drawing.Size(371, 273);
            this.groupBox_PulseStrech.TabIndex = 32;
            this.groupBox_PulseStrech.TabStop = false;
            this.groupBox_PulseStrech.Text = StringTable.Get(-414978875);
            // 
            // label_timer
            // 
            this.label_timer.AutoSize = true;
            this.label_timer.Location = new System.Drawing.Point(213, 78);
            this.label_timer.Name = StringTable.Get(-414988906);
            this.label_timer.Size = new System.Drawing.Size(76, 13);
            this.label_timer.TabIndex = 12;
            this.label_timer.Text = "P = ";
            // 
            // Bar_timer
            // 
            this.Bar_timer.Location = new System.Drawing.Point(179, 97);
            this.Bar_timer.Name = StringTable.Get(-414988865);
            this.Bar_timer.Size = new System.Drawing.Size(186, 14);
            this.Bar_timer.TabIndex = 11;
            // 
            // dataGridView_OPT
            // 
            this.dataGridView_OPT.AllowUserToResizeRows = false;
            this.dataGridView_OPT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_OPT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExtPowerColumn,
            this.LOD,
            this.OPTValue});
            this.dataGridView_OPT.Location = new System.Drawing.Point(6, 134);
            this.dataGridView_OPT.Name = StringTable.Get(-414988894);
            this.dataGridView_OPT.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.Get(-414997499), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView_OPT.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_OPT.Size = new System.Drawing.Size(359, 161);
            this.dataGridView_OPT.TabIndex = 10;
            // 
            // ExtPowerColumn
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.Get(-414997499), 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExtPowerColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.ExtPowerColumn.HeaderText = StringTable.Get(-414988717);
            this.ExtPowerColumn.Name = StringTable.Get(-414988673);
            // 
            // LOD
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.Get(-414997499), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LOD.DefaultCellStyle = dataGridViewCellStyle3;
            this.LOD.HeaderText = StringTable.Get(-414988685);
            this.LOD.Name = StringTable.Get(-414988772);
            this.LOD.Width = 120;
            // 
            // OPTValue
            // 
            this.OPTValue.HeaderText = StringTable.Get(-414988784);
            this.OPTValue.Name = StringTable.Get(-414988737);
            // 
            // numericUpDown_targetPower
            // 
            this.numericUpDown_targetPower.DecimalPlaces = 2;
            this.numericUpDown_targetPower.Location = new System.Drawing.Point(264, 42);
            this.numericUpDown_targetPower.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_targetPower.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_targetPower.Name = StringTable.Get(-414988749);
            this.numericUpDown_targetPower.Size = new System.Drawing.Size(46, 20);
            this.numericUpDown_targetPower.TabIndex = 9;
            this.numericUpDown_targetPower.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_targetPower.ValueChanged += new System.EventHandler(this.numericUpDown_targetPower_ValueChanged);
            // 
            // numericUpdown_amp
            // 
            this.numericUpdown_amp.DecimalPlaces = 1;
            this.numericUpdown_amp.Location = new System.Drawing.Point(143, 42);
            this.numericUpdown_amp.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpdown_amp.Name = StringTable.Get(-414988764);
            this.numericUpdown_amp.Size = new System.Drawing.Size(46, 20);
            this.numericUpdown_amp.TabIndex = 9;
            this.numericUpdown_amp.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpdown_amp.ValueChanged += new System.EventHandler(this.numericUpdown_amp_ValueChanged);
            // 
            // label_width
            // 
            this.label_width.AutoSize = true;
            this.label_width.Location = new System.Drawing.Point(189, 44);
            this.label_width.Name = StringTable.Get(-415004494);
            this.label_width.Size = new System.Drawing.Size(18, 13);
            this.label_width.TabIndex = 8;
            this.label_width.Text = StringTable.Get(-414988587);
            // 
            // label_amp
            // 
            this.label_amp.AutoSize = true;
            this.label_amp.Location = new System.Drawing.Point(316, 44);
            this.label_amp.Name = StringTable.Get(-415004610);
            this.label_amp.Size = new System.Drawing.Size(37, 13);
            this.label_amp.TabIndex = 8;
            this.label_amp.Text = StringTable.Get(-414988596);
            // 
            // checkbox_ExtDevice
            // 
            this.checkbox_ExtDevice.AutoSize = true;
            this.checkbox_ExtDevice.Checked = true;
            this.checkbox_ExtDevice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_ExtDevice.Location = new System.Drawing.Point(213, 43);
            this.checkbox_ExtDevice.Name = StringTable.Get(-414988608);
            this.checkbox_ExtDevice.Size = new System.Drawing.Size(55, 17);
            this.checkbox_ExtDevice.TabIndex = 7;
            this.checkbox_ExtDevice.Text = StringTable.Get(-414988559);
            this.checkbox_ExtDevice.UseVisualStyleBackColor = true;
            this.checkbox_ExtDevice.CheckedChanged += new System.EventHandler(this.checkbox_ExtDevice_CheckedChanged);
            // 
            // numericUpDown_PRreduction
            // 
            this.numericUpDown_PRreduction.Location = new System.Drawing.Point(121, 111);
            this.numericUpDown_PRreduction.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_PRreduction.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PRreduction.Name = StringTable.Get(-414988571);
            this.numericUpDown_PRreduction.Size = new System.Drawing.Size(33, 20);
            this.numericUpDown_PRreduction.TabIndex = 6;
            this.numericUpDown_PRreduction.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButton_PRmanual
            // 
            this.radioButton_PRmanual.AutoSize = true;
            this.radioButton_PRmanual.Location = new System.Drawing.Point(6, 111);
            this.radioButton_PRmanual.Name = StringTable.Get(-414988651);
            this.radioButton_PRmanual.Size = new System.Drawing.Size(109, 17);
            this.radioButton_PRmanual.TabIndex = 5;
            this.radioButton_PRmanual.TabStop = true;
            this.radioButton_PRmanual.Text = StringTable.Get(-414988666);
            this.radioButton_PRmanual.UseVisualStyleBackColor = true;
            this.radioButton_PRmanual.Click += new System.EventHandler(this.radioButton_PRmanual_Click);
            // 
            // radioButton_LoD
            // 
            this.radioButton_LoD.AutoSize = true;
            this.radioButton_LoD.Location = new System.Drawing.Point(6, 88);
            this.radioButton_LoD.Name = StringTable.Get(-414988624);
            this.radioButton_LoD.Size = new System.Drawing.Size(92, 17);
            this.radioButton_LoD.TabIndex = 4;
            this.radioButton_LoD.TabStop = true;
            this.radioButton_LoD.Text = StringTable.Get(-414988639);
            this.radioButton_LoD.UseVisualStyleBackColor = true;
            this.radioButton_LoD.Click += new System.EventHandler(this.radioButton_LoD_Click);
            // 
            // radioButton_PRauto
            // 
            this.radioButton_PRauto.AutoSize = true;
            this.radioButton_PRauto.Location = new System.Drawing.Point(6, 65);
            this.radioButton_PRauto.Name = StringTable.Get(-414988465);
            this.radioButton_PRauto.Size = new System.Drawing.Size(87, 17);
            this.radioButton_PRauto.TabIndex = 2;
            this.radioButton_PRauto.TabStop = true;
            this.radioButton_PRauto.Text = StringTable.Get(-414988480);
            this.radioButton_PRauto.UseVisualStyleBackColor = true;
            this.radioButton_PRauto.Click += new System.EventHandler(this.radioButton_PRauto_Click);
            // 
            // radioButton_mask
            // 
            this.radioButton_mask.AutoSize = true;
            this.radioButton_mask.Location = new System.Drawing.Point(6, 42);
            this.radioButton_mask.Name = StringTable.Get(-414988435);
            this.radioButton_mask.Size = new System.Drawing.Size(135, 17);
            this.radioButton_mask.TabIndex = 1;
            this.radioButton_mask.TabStop = true;
            this.radioButton_mask.Text = StringTable.Get(-414988521);
            this.radioButton_mask.UseVisualStyleBackColor = true;
            this.radioButton_mask.Click += new System.EventHandler(this.radioButton_mask_Click);
            // 
            // radioButton_OPT
            // 
            this.radioButton_OPT.AutoSize = true;
            this.radioButton_OPT.Location = new System.Drawing.Point(6, 19);
            this.radioButton_OPT.Name = StringTable.Get(-414988485);
            this.radioButton_OPT.Size = new System.Drawing.Size(50, 17);
            this.radioButton_OPT.TabIndex = 0;
            this.radioButton_OPT.TabStop = true;
            this.radioButton_OPT.Text = StringTable.Get(-414988504);
            this.radioButton_OPT.UseVisualStyleBackColor = true;
            this.radioButton_OPT.Click += new System.EventHandler(this.radioButton_OPT_Click);
            // 
            // groupBox_PowerRatio
            // 
            this.groupBox_PowerRatio.Controls.Add(this.textBox_DiodeCurrent);
            this.groupBox_PowerRatio.Controls.Add(this.textBox_internalTemp);
            this.groupBox_PowerRatio.Location = new System.Drawing.Point(389, 12);
            this.groupBox_PowerRatio.Name = StringTable.Get(-414998610);
            this.groupBox_PowerRatio.Size = new System.Drawing.Size(74, 82);
            this.groupBox_PowerRatio.TabIndex = 33;
            this.groupBox_PowerRatio.TabStop = false;
            this.groupBox_PowerRatio.Text = StringTable.Get(-415002186);
            // 
            // PRInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(554, 299);
            this.Controls.Add(this.groupBox_PowerRatio);
            this.Controls.Add(this.groupBox_PulseStrech);
            this.Controls.Add(this.groupBox_Control);
            this.Controls.Add(this.label_puissance1);
            this.Controls.Add(this.textBox_PDvoltage);
            this.Controls.Add(this.Bouton_commands);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.label_voffset);
            this.Controls.Add(this.label_voffset2);
            this.Controls.Add(this.progressBarPower_pulse);
            this.Controls.Add(this.label_target_puissance3);
            this.Controls.Add(this.label_puissance6);
            this.Controls.Add(this.label_puissance3);
            this.Controls.Add(this.label_puissance5);
            this.Controls.Add(this.label_puissance4);
            this.Controls.Add(this.progressBarPower_bar);
            this.Controls.Add(this.progressBarPower_current);
            this.Controls.Add(this.Bouton_log);
            this.Controls.Add(this.Bouton_LOAD);
            this.Controls.Add(this.groupBox_Commande);
            this.Font = new System.Drawing.Font(StringTable.Get(-414997499), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(-414997599))));
            this.Location = new System.Drawing.Point(200, 0);
            this.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 338);
            this.MinimumSize = new System.Drawing.Size(150, 150);
            this.Name = StringTable.Get(-414988325);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = StringTable.Get(-414995334);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PRInterface_FormClosing);
            this.Shown += new System.EventHandler(this.PRInterface_Shown);
            this.groupBox_Commande.ResumeLayout(false);
            this.groupBox_Commande.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.groupBox_Control.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timer_log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutTimer)).EndInit();
            this.groupBox_PulseStrech.ResumeLayout(false);
            this.groupBox_PulseStrech.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_OPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_targetPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdown_amp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRreduction)).EndInit();
            this.groupBox_PowerRatio.ResumeLayout(false);
            this.groupBox_PowerRatio.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
