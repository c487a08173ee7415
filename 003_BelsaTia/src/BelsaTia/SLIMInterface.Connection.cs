/*
 * Identifies one laser channel and runs its window. A constructor reads the model, colour text,
 * maximum power and serial number, either through a parent LNCC interface or directly over a
 * serial port. interface_init then colours and sizes the form, and lecture_params loads the
 * polling settings. demarrage_timers tries to unlock the laser and starts the refresh, poll and
 * watchdog timers, and interface_config picks the visible fields and builds the monitorData flag
 * set that ApplyLayout turns into a group-box layout. Every exchange goes through SendCommand,
 * which routes on channelState to the Boxx object, to the parent LNCC with the channel header
 * prepended, or to the serial link, where it also steps through queued command frames.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using System.Threading;
using System.IO;

namespace BelsaTia
{
    public partial class SLIMInterface : Form
    {
        #region Constructeurs
        /// <summary>
        /// Identifies a laser reached through the parent LNCC interface. pos is the channel
        /// position and entete the header put in front of every command. aom and mpa_present later
        /// select the AomLock and Mpa layouts in interface_config. The form starts collapsed at
        /// height 48.
        /// </summary>
        public SLIMInterface(LNCCInterface parent, int pos, string entete, int aom, bool direct_mode, bool mpa_present)
        {
            InitializeComponent();
            this.Width = 481;
            
            // channelState must be LNCC before the first SendCommand below, because SendCommand
            // routes on it.
            this.IsUSB = false;

            this.channelState = ChannelState.LNCC;
            this.entete_lncc = entete;
            this.temperatureReading = aom;
            this.isShutterOpen = mpa_present;
            this.position_lncc = pos;
            this.parent_lncc = parent;

            resetButton.Visible = false;

            this.isBusy = false;

            // Stays Inconnue unless the INFOS reply parses; it feeds both the title and
            // ColorFromCode through interface_init.
            string couleur = Inconnue;

            try
            {
                SendCommand("GETVERSION");

                // With "?INFOS" removed, the reply is split on '-': field 0 is the model type,
                // field 1 the colour text and field 2 the maximum power. A reply with fewer than
                // three fields throws on the index and ends in the catch below.
                string info_modele = SendCommand("INFOS?");

                if (!info_modele.Contains("ERROR"))
                {
                    type = info_modele.Replace("?INFOS", string.Empty).Split('-')[0];
                    this.Text = string.Empty;
                    this.Text = "SLIM " + position_lncc.ToString() + ":";
                    this.Text = entete_lncc + " ";

                    // A non-numeric third field gives a maxPower of 100.
                    if (!Int32.TryParse(info_modele.Replace("?INFOS", string.Empty).Split('-')[2], out maxPower))
                    {
                        maxPower = 100;
                    }

                    info_modele = info_modele.Replace("?INFOS", string.Empty).Split('-')[1];
                    couleur = info_modele;

                    // Only colour text longer than two characters is added to the title here;
                    // interface_init rebuilds the title anyway at the end of the constructor.
                    if (info_modele.Length > 2)
                    {
                        this.Text = this.Text + " " + info_modele;
                    }
                }

                // The 640 and 640UV models use the alternate command set for the identification
                // frame, and isInitialized later hides the diode and gain fields in
                // interface_config.
                isInitialized = type == "640" || type == "640UV";

                if (isInitialized)
                {
                    commandSetPrimary = commandSetAlternate;
                }

                // The 485UV model switches to the UV internal command table and sets commandIndex
                // to 10.
                if (type == "485UV" && type == "485UV")
                {
                    interface_uv = true;
                    commandIndex = 10;
                    tab_tx_int = tab_tx_int_uv;
                }

                string serie = SendCommand("GETSERIAL");

                // Only a serial reply containing "SLIM" is used for the title and file name
                // prefix; any other reply leaves the prefix Inconnue.
                if (serie.Contains("SLIM"))
                {
                    this.Text = this.Text + " " + serie;
                    fileNamePrefix = serie;
                }
                else
                {
                    fileNamePrefix = Inconnue;
                }

                // With an MPA present, the parent is asked for the reference power slot of this
                // position, between a lock query and an unlock with the configured code. The
                // integer goes into statusCode, which ApplyLayout uses to choose the MPA status
                // query; a non-numeric reply makes Convert throw and ends in the catch.
                if (isShutterOpen)
                {
                    parent_lncc.Send("?UNLOCK");
                    statusCode = Convert.ToInt32(parent_lncc.Send("?REFPWR " + pos));
                    parent_lncc.Send("UNLOCK " + BelsaTia.Properties.Settings.Default.unlock);
                }

                // The handler is detached while Checked is set, so the initial direct_mode value
                // is not sent back to the laser through SendDirectModeSettings.
                autoStartCheckBox.CheckedChanged -= SendDirectModeSettings;
                autoStartCheckBox.Checked = direct_mode;
                autoStartCheckBox.CheckedChanged += SendDirectModeSettings;

                lastReply = BelsaTia.Properties.Settings.Default.log_directory;

                isDirty = BelsaTia.Properties.Settings.Default.debug;

                // In debug mode a text log is opened in the log directory, named from the header
                // plus month, day, hour and minute. date_debut_debug is the zero point for the
                // elapsed times that SendCommand writes.
                if (isDirty)
                {
                    string str_date = DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Hour + "h" + DateTime.Now.Minute;
                    debugWriter = new StreamWriter(lastReply + "\\debug_" + entete + "-" + str_date + ".txt");
                    date_debut_debug = DateTime.Now;
                }
            }
            catch
            {
                // Any failure during identification, including a short INFOS reply or a
                // non-numeric MPA answer, shows one message and keeps the unknown labels; the form
                // is still built below.
                MessageBox.Show("Erreur de lecture des messages");
                fileNamePrefix = Inconnue;
                couleur = Inconnue;
            }

            interface_init(couleur, fileNamePrefix, 48);

            lecture_params();
        }

        /// <summary>
        /// Identifies a laser directly on a serial port; this form starts expanded at height 212
        /// and sets channelState to PortSerie, so SendCommand uses laserLink.
        /// </summary>
        public SLIMInterface(string Port_RS232, int Vitesse_com)
        {
            InitializeComponent();
            this.Width = 481;

            PortRS232 = Port_RS232;
            vitesse_com = Vitesse_com;

            resetButton.Visible = false;

            this.isBusy = false;
          
            this.IsUSB = false;
            this.channelState = ChannelState.PortSerie;

            // The "\\.\" prefix opens the port through the Windows device namespace, which also
            // reaches port names above COM9. Odd parity and one stop bit are fixed here.
            laserLink = new SerialLink("\\\\.\\" + PortRS232, vitesse_com, SerialLink.Parity.Odd, SerialLink.StopBits.One);

            string couleur = Inconnue;

            try
            {
                // An 800 ms read timeout bounds every ReadLine during identification.
                laserLink.SetTimeout(800u);
                laserLink.Open();
                Port_serie_isopen = true;
                isLoggingEnabled = true;

                // A short pause after opening, before the first write.
                Thread.Sleep(25);


                // The hour counter reply is read only to take it off the line; lasername is not
                // used afterwards.
                laserLink.WriteLine("?NHOURS");
                string lasername = laserLink.ReadLine().Trim();


                laserLink.WriteLine("INFOS?");
                string info_modele = laserLink.ReadLine().Trim();

                if (!info_modele.Contains("ERROR"))
                {
                    type = info_modele.Replace("?INFOS", string.Empty).Split('-')[0];

                    // Types 400, 410, 405 and unlisted types keep the default command sets. 640
                    // and 640UV switch to the alternate identification set, and 485UV switches to
                    // the UV internal table starting at index 10.
                    switch (type)
                    {
                        case "400":
                        case "410":
                        case "405":
                            break;
                        case "640":
                        case "640UV":
                            isInitialized = true;
                            commandSetPrimary = commandSetAlternate;
                            break;
                        case "485UV":
                            interface_uv = true;                            
                            commandIndex = 10;
                            tab_tx_int = tab_tx_int_uv;
                            break;
                        default:
                            break;
                    }

                    if (!Int32.TryParse(info_modele.Replace("?INFOS", string.Empty).Split('-')[2], out maxPower))
                    {
                        maxPower = 100;
                    }

                    info_modele = info_modele.Replace("?INFOS", string.Empty).Split('-')[1];
                    couleur = info_modele;

                    // The title becomes the colour text when it is longer than two characters,
                    // otherwise the port name; an ERROR reply also gives the port name.
                    if (info_modele.Length > 2)
                    {
                        this.Text = info_modele;
                    }
                    else
                    {
                        this.Text = Port_RS232 + " ";
                    }
                }
                else
                {
                    this.Text = Port_RS232 + " ";
                }

                laserLink.WriteLine("GETSERIAL");
                string numeroserie = laserLink.ReadLine().Trim();

                if (numeroserie.Contains("SLIM"))
                {
                    this.Text = this.Text + " " + numeroserie;
                    fileNamePrefix = numeroserie;
                }
                else
                {
                    // With no "SLIM" serial, AFREQ? is followed by two reads and GETVERSION by
                    // one, and all three replies are discarded.
                    fileNamePrefix = Inconnue;

                    // effacage buffer bug
                    laserLink.WriteLine("AFREQ?");
                    lasername = laserLink.ReadLine().Trim();

                    lasername = laserLink.ReadLine().Trim();

                    laserLink.WriteLine("GETVERSION");
                    lasername = laserLink.ReadLine().Trim();
                }

            }
            catch
            {
                // On any failure the link is disposed and marked closed. The first serial
                // SendCommand then sets errorCount to 5, which closes the form.
                MessageBox.Show("Problème d'ouverture du port");
                laserLink.Dispose();

                Port_serie_isopen = false;

                fileNamePrefix = Inconnue;
            }

            // interface_init runs in both outcomes, with the unknown labels after a failure.
            interface_init(couleur, fileNamePrefix, 212);

            lecture_params();
        }
        #endregion

        #region Accès aux paramètres Torrenor & crypto caractères
        /// <summary>
        /// Scrambles a string with the statusCommand key: character i is XORed with key character
        /// (i + delta) modulo the key length, and bit 7 is set. Example: with delta 3 and a
        /// five-character key, character 0 uses key index 3 and character 2 wraps to index 0.
        /// </summary>
        private string EncodeWithKey(string str, int delta)
        {
            char[] c_str = str.ToCharArray();
            char[] c_cle = statusCommand.ToCharArray();
            char[] encCaractere = new char[c_str.Length];

            for (int i = 0; i < c_str.Length; i++)
            {
                encCaractere[i] = (char)((c_str[i] ^ c_cle[(i + delta) % statusCommand.Length]) | 128);
            }

            return new string(encCaractere);
        }

        /// <summary>
        /// Reverses EncodeWithKey for the same key and delta by applying the XOR again and clearing
        /// bit 7. The round trip gives back the text only when both the text and the key characters
        /// are below 128.
        /// </summary>
        private string DecodeWithKey(string str, int delta)
        {
            char[] c_str = str.ToCharArray();
            char[] c_cle = statusCommand.ToCharArray();
            char[] encCaractere = new char[c_str.Length];

            for (int i = 0; i < c_str.Length; i++)
            {
                encCaractere[i] = (char)((c_str[i] ^ c_cle[(i + delta) % statusCommand.Length]) & 127);
            }

            return new string(encCaractere);
        }


        /// <summary>
        /// Reloads the debug flag, the log interval and the log directory from settings. It then
        /// either runs auto.txt through SendSaveCommand or loads the comma-separated extra command
        /// list. Both constructors call it last.
        /// </summary>
        public void lecture_params()
        {
            // Options globales
            isDirty = BelsaTia.Properties.Settings.Default.debug;
            log_interval = BelsaTia.Properties.Settings.Default.log_intervalle;
            // The poll timer ticks at the configured log interval.
            pollTimer.Interval = log_interval;
            lastReply = BelsaTia.Properties.Settings.Default.log_directory;
            
            string allcommandes = BelsaTia.Properties.Settings.Default.slim_parameters;

            // auto.txt is used only when script_auto is on, the unlock setting equals
            // "UNLOCK_CODE" and the file exists; in that branch tab_commandes_extra is not rebuilt
            // here.
            if (BelsaTia.Properties.Settings.Default.script_auto && BelsaTia.Properties.Settings.Default.unlock == "UNLOCK_CODE")
            {
                if (File.Exists(lastReply + "\\auto.txt"))
                {
                    SendSaveCommand(lastReply + "\\auto.txt");
                }
                else
                {
                    // Example: "A?,B?,C?" gives three extra commands. commandIndex2 is the shared
                    // frame counter in SendCommand and is reset to 0 so the extra frame starts at
                    // the first entry.
                    tab_commandes_extra = allcommandes.Split(',');
                    commandIndex2 = 0;
                }

            }
            else
            {
                tab_commandes_extra = allcommandes.Split(',');
                commandIndex2 = 0;
            }
        }
        #endregion

        #region Timer et lancement des séquences
        /// <summary>
        /// Sends the configured unlock code; only the exact reply "UNLOCKED" sets
        /// interface_interne, which chooses the internal value table in interface_config. A log
        /// file is created only when logging is on and isBusy2 is false, and then all three timers
        /// are enabled.
        /// </summary>
        public void demarrage_timers()
        {
            if (SendCommand("UNLOCK " + BelsaTia.Properties.Settings.Default.unlock) == "UNLOCKED")
            {
                interface_interne = true;
            }

            if (BelsaTia.Properties.Settings.Default.log && !isBusy2)
            {
                CreateLogFile();
            }

            refreshTimer.Enabled = true;
            pollTimer.Enabled = true;
            watchdogTimer.Enabled = true;
        }
        #endregion

        #region Gestion de l'interface & couleur
        /// <summary>
        /// Sets the title, the accent colour and the collapsed or expanded look. Height 48 is the
        /// collapsed strip and any other height is treated as expanded; the constructors pass 48 or
        /// 212.
        /// </summary>
        public void interface_init(string couleur, string serial, int hauteur)
        {
            // Example: colour "640" with serial S gives "640\n S/N : S". Forms with an LNCC parent
            // get the header in front.
            this.Text = couleur + "\n S/N : " + serial;

            if (parent_lncc != null)
            {
                this.Text = entete_lncc + " " + this.Text;
            }

            watchdogLabel.Text = this.Text;
            watchdogLabel.Height = 21;
            watchdogLabel.Width = 479;

            // fileNamePrefix is overwritten with the serial passed in, so log names and the title
            // use the same value.
            this.fileNamePrefix = serial;
            // The colour text is mapped through ColorFromCode and the result tints the three
            // buttons and both toggles.
            this.accentColor = ColorFromCode(couleur);

            displayFont = SystemFonts.DefaultFont;

            watchdogLabel.Font = new Font("Lucida Sans Unicode", (float)15, FontStyle.Bold, GraphicsUnit.Pixel);

            watchdogLabel.ForeColor = Color.White;

            loadButton.BackColor = this.accentColor;
            loadButton.ForeColor = Color.White;

            saveButton.BackColor = this.accentColor;
            saveButton.ForeColor = Color.White;

            sendButton.BackColor = this.accentColor;
            sendButton.ForeColor = Color.White;

            emissionToggle.BackColor = this.accentColor;

            shutterToggle.BackColor = this.accentColor;

            this.Height = hauteur;

            // Collapsed: the arrow points down and every value group is hidden. Expanded: the
            // emission toggle is hidden and the arrow points up.
            if (hauteur == 48)
            {
                loadButton.Text = "▾";

                temperatureGroupBox.Visible = false;
                calibrationGroupBox.Visible = false;
                powerGroupBox.Visible = false;
                modeGroupBox.Visible = false;
                controlGroupBox.Visible = false;
            }
            else
            {
                emissionToggle.Visible = false;
                loadButton.Text = "▴";
            }
        }

        /// <summary>
        /// Chooses the visible fields for the current mode, reads the power command maximum and the
        /// status register, and builds monitorData. It then calls ApplyLayout and sets the scale
        /// range from the intensity index. It issues several commands, so the channel must already
        /// be reachable or SendCommand's error handling may close the form.
        /// </summary>
        public void interface_config()
        {
            // The width is 686 only for an internal, expanded, non-busy form. A busy internal form
            // keeps its current width, and every other case gets 481.
            if (interface_interne)
            {
                if (!isBusy2)
                {
                    if (this.Height == 48)
                    {
                        this.Width = 481;
                    }
                    else
                    {
                        this.Width = 686;
                    }
                }
            }
            else
            {
                this.Width = 481;
            }

            if (!isBusy2)
            {
                exportProgressBar.Visible = false;
            }
  
            // Tableau de valeurs internes
            keyLockLabel.Visible = interface_interne;
            modelNameLabel.Visible = interface_interne;
            firmwareLabel.Visible = interface_interne;
            serialLabel.Visible = interface_interne;
            statusTextLabel.Visible = interface_interne;
            errorLabel.Visible = interface_interne;
            readLabel.Visible = interface_interne;
            commandLabel.Visible = interface_interne;
            sendLabel.Visible = interface_interne;
            firmwareTextBox.Visible = interface_interne;
            statusTextBox.Visible = interface_interne;
            sequenceTextBox.Visible = interface_interne;
            scaleTextBox.Visible = interface_interne;
            keyLockTextBox.Visible = interface_interne;
            offsetTextBox.Visible = interface_interne;
            lastCommandTextBox.Visible = interface_interne;
            counterTextBox.Visible = interface_interne;
            commandTextBox.Visible = interface_interne;
            errorTextBox.Visible = interface_interne;
            gainTextBox.Visible = interface_interne;
            diodeVoltageTextBox.Visible = interface_interne;
            maxPowerTextBox.Visible = interface_interne;
            readTextBox.Visible = interface_interne;
            modelTextBox.Visible = interface_interne;
            pollIntervalTextBox.Visible = interface_interne;
            temperatureSetpointTextBox.Visible = interface_interne;
            diodeCurrentTextBox.Visible = interface_interne;
            minPowerTextBox.Visible = interface_interne;
            sendTextBox.Visible = interface_interne;
            serialTextBox.Visible = interface_interne;

            // Tableau de valeurs au standard LNCC
            powerProgressBar.Visible = !interface_interne;
            temperatureLabel.Visible = !interface_interne;
            currentLabel.Visible = !interface_interne;
            temperatureProgressBar.Visible = !interface_interne;
            minLabel.Visible = !interface_interne;
            modelLabel.Visible = !interface_interne;
            voltageLabel.Visible = !interface_interne;
            powerTrackBar.Visible = !interface_interne;
            setpointLabel.Visible = !interface_interne;
            maxLabel.Visible = !interface_interne;

            // Cacher certains champs pour les lasers UV
            diodeLabel.Visible = !isInitialized && !interface_uv;
            verticalPowerBar.Visible = !isInitialized && !interface_uv;
            gainLabel.Visible = !isInitialized && !interface_uv;

            // Buttons and progress widgets go back to their idle state on every call.
            clearButton.Visible = true;
            stopButton.Visible = true;
            startButton.Visible = false;
            cancelButton.Visible = false;
            elapsedLabel.Visible = false;
            loadLabel.Visible = false;
            loadProgressBar.Visible = false;

            if (interface_interne)
            {
                // Internal mode fills three readouts. ?PHVOLT is skipped for 640 and UV models,
                // whose box is hidden instead.
                this.responseTextBox.Text = SendCommand("?NLOPEN");
                this.logTextBox.Text = SendCommand("?NHOURS");

                if (isInitialized || interface_uv)
                {
                    elapsedTextBox.Visible = false;
                }
                else
                {
                    elapsedTextBox.Text = SendCommand("?PHVOLT");
                }
                if (interface_uv)
                {
                    // UV lasers show N/A in two labels and move them.
                    keyLockLabel.Text = "N/A";
                    keyLockLabel.Location = new Point(500, 6);
                    modelNameLabel.Text = "N/A";
                    modelNameLabel.Location = new Point(490, 29);
                }
            }

            if (!interface_interne)
            {
                SendCommand("?UNLOCK");
            }

            // The INTPWR? reply is kept until the end, where the value after '=' picks the scale
            // range.
            string intensity_index = SendCommand("INTPWR?");

            string maxSetting;

            try
            {
                if (interface_uv)
                {
                    maxSetting = SendCommand("GETMAXSETTING");
                }
                else
                {
                    maxSetting = SendCommand("?MAXCMD");
                }
                // Splitting on space and '.' keeps the integer part of the second field. For
                // example, "MAXCMD 85.0" gives "85", so retryCount is 85. Any failure, including a
                // one-field reply, gives 100.
                maxSetting = maxSetting.Split(' ', '.')[1];
                retryCount = Convert.ToInt32(maxSetting, numberFormat);
            }
            catch
            {
                retryCount = 100;
            }

            //décodage des bits du registre de status
            monitorData = DisplayFlags.None;

            // A non-empty LNCC header selects the LNCC set with exactly one extra flag. AomLock is
            // added when the aom value from the constructor is positive, otherwise Mpa when an MPA
            // is present, otherwise Unlocked when the laser answers "UNLOCKED".
            if ((entete_lncc != string.Empty))
            {
                laserSettings = LaserSettings.Lncc;
                monitorData |= DisplayFlags.Lncc;

                if (temperatureReading > 0)
                    monitorData |= DisplayFlags.AomLock;
                else
                {
                    if (isShutterOpen)
                        monitorData |= DisplayFlags.Mpa;
                    else
                    {
                        if (SendCommand("?UNLOCK") == "UNLOCKED")
                            monitorData |= DisplayFlags.Unlocked;
                    }
                }
            }
            else
            {
                string str_redondant = "";

                // Without a header, a status register is read: ?status1 for UV lasers and
                // ?redstatus for the others.
                if (interface_uv)
                {
                    str_redondant = SendCommand("?status1");
                }
                else
                {
                    str_redondant = SendCommand("?redstatus");
                }

                try
                {
                    // A reply with fewer than two space-separated fields counts as Normal and
                    // leaves monitorData at None, which ApplyLayout handles in its default case.
                    if (str_redondant.Split(' ').Length < 2)
                    {
                        laserSettings = LaserSettings.Normal;
                    }
                    else
                    {
                        str_redondant = str_redondant.Split(' ')[0];

                        int int_status = 0;

                        // The first field is parsed as binary. Example: "00001001" is 9, so 9 & 3
                        // = 1 adds Fault, and below 9 & 8 = 8 adds ConstantCurrent. A non-binary
                        // field throws, and the empty catch keeps whatever flags were already set.
                        int_status = Convert.ToInt32(str_redondant, 2);
                        int_status &= 3;  // bits 0 et 1 à la ligne

                        // Any non-zero value in bits 0 and 1 marks Fault; the three non-zero cases
                        // do the same thing.
                        switch (int_status)
                        {
                            case 1:
                                laserSettings = LaserSettings.Fault;
                                monitorData |= DisplayFlags.Fault;
                                break;

                            case 2:
                                laserSettings = LaserSettings.Fault;
                                monitorData |= DisplayFlags.Fault;
                                break;

                            case 3:
                                laserSettings = LaserSettings.Fault;
                                monitorData |= DisplayFlags.Fault;
                                break;

                            case 0:

                                break;
                        }

                        // Bit 3 set adds ConstantCurrent. Otherwise Unlocked is added only if the
                        // laser answers "UNLOCKED" and its firmware version, with '=' removed, is
                        // above 1126.
                        int_status = Convert.ToInt32(str_redondant, 2);
                        int_status &= 8;

                        if (int_status > 0)
                        {
                            monitorData |= DisplayFlags.ConstantCurrent;
                        }
                        else
                        {
                            string unlock = SendCommand("?UNLOCK");
                            int version = 1101;
                            string versions = SendCommand("GETVERSION");
                            if (versions.Contains("="))
                                versions = versions.Replace("=", "");
                            // TryParse writes 0 on failure, so a non-numeric version never passes
                            // the 1126 test despite the 1101 start value.
                            Int32.TryParse(versions, out version);

                            if ((unlock == "UNLOCKED") && version > 1126)
                            {
                                monitorData |= DisplayFlags.Unlocked;
                            }
                        }

                    }

                }
                catch { }


            }

            // The expanded height of 212 is what makes eti true.
            ApplyLayout((this.Height == 212));

            if (!interface_interne)
            {
                // The ?SETTINGS reply is not read.
                SendCommand("?SETTINGS");
            }

            try
            {
                // Example: "INTPWR=19" gives 19; a reply without '=' or with non-numeric text
                // gives 0.
                sampleIndex = Convert.ToInt32(intensity_index.Split('=')[1]);
            }
            catch
            {
                sampleIndex = 0;
            }

            switch (sampleIndex)
            {
                // Index 19 sets the scale range to 10 × 10 = 100 and copies it to the vertical
                // temperature bar; other indexes leave both maxima as they were.
                case 19:
                    double plage_valeur;

                    try
                    {
                        plage_valeur = Convert.ToDouble("10", numberFormat) * 10;
                        if (plage_valeur == 0)
                        {
                            plage_valeur = 100;
                        }
                    }
                    catch
                    {
                        plage_valeur = 100;
                    }

                    scaleTrackBar.Maximum = Convert.ToInt32(plage_valeur);
                    verticalTemperatureBar.Maximum = scaleTrackBar.Maximum;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Shows group boxes and toggles for the exact monitorData combination; eti is true for the
        /// expanded form. Only the listed combinations get their own layout, and others, including
        /// None and ConstantCurrent without Fault, fall to the default case.
        /// </summary>
        void ApplyLayout(bool eti)
        {
            // positionnement de la ligne d'info
            applyButton.Location = new Point(36, 90);
            readButton.Location = new Point(36, 120);

            // Both buttons were just reset to their default spots because several cases move them;
            // without the reset, a position set by an earlier call would stay.
            switch (monitorData)
            {
                // Fault alone or with Extended: the value groups follow eti, the shutter toggle
                // shows only when collapsed, and the mode group is hidden.
                case DisplayFlags.Fault:
                case DisplayFlags.Extended | DisplayFlags.Fault:

                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    progressGroup.Visible = false;
                    modeGroupBox.Visible = false;
                    controlGroupBox.Visible = eti;
                    emissionToggle.Visible = false;
                    shutterToggle.Visible = !eti;
                    readButton.Visible = eti;
                    modeLabel.Visible = true;
                    percentLabel.Visible = true;
                    break;

                case DisplayFlags.Lncc:

                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    progressGroup.Visible = false;
                    modeGroupBox.Visible = false;
                    controlGroupBox.Visible = false;
                    // Removing a handler that is not attached is a no-op, so repeated layout calls
                    // can run this line again.
                    emissionToggle.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(ToggleRecording);
                    shutterToggle.Visible = !eti;
                    emissionToggle.Visible = false;
                    readButton.Visible = eti;
                    modeLabel.Visible = false;
                    percentLabel.Visible = false;
                    break;

                case DisplayFlags.Extended | DisplayFlags.Lncc:

                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    progressGroup.Visible = false;
                    modeGroupBox.Visible = eti;
                    controlGroupBox.Visible = false;
                    emissionToggle.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(ToggleRecording);
                    shutterToggle.Visible = !eti;
                    emissionToggle.Visible = false;
                    readButton.Visible = eti;
                    modeLabel.Visible = false;
                    percentLabel.Visible = false;
                    break;

                // AOM lock shows the progress group and moves the apply and read buttons to the
                // right, with a narrower apply button.
                case DisplayFlags.Lncc | DisplayFlags.AomLock:

                    applyButton.Location = new Point(573, 164);
                    readButton.Location = new Point(345, 153);
                    applyButton.Width = 51;

                    progressGroup.Visible = true;
                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    modeGroupBox.Visible = eti;
                    controlGroupBox.Visible = false;
                    emissionToggle.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(ToggleRecording);
                    shutterToggle.Visible = !eti;
                    emissionToggle.Visible = false;
                    readButton.Visible = eti;
                    modeLabel.Visible = false;
                    percentLabel.Visible = false;
                    break;

                // The MPA layout keeps the mode group only if the MPA status answer parses as an
                // integer. statusCode, from the constructor's ?REFPWR query, picks the query: 1
                // and 2 use ?MPA1 STA and ?MPA2 STA, and 3 or more use ?MPASW plus the number,
                // taking the text after '='. A value below 1 hides the group.
                case DisplayFlags.Lncc | DisplayFlags.Mpa:

                    applyButton.Location = new Point(36, 133);
                    readButton.Location = new Point(345, 153);

                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    progressGroup.Visible = false;
                    modeGroupBox.Visible = eti;
                    controlGroupBox.Visible = false;
                    emissionToggle.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(ToggleRecording);
                    shutterToggle.Visible = !eti;
                    emissionToggle.Visible = false;
                    readButton.Visible = eti;
                    modeLabel.Visible = false;
                    percentLabel.Visible = false;
                    autoStartCheckBox.Visible = false;
                    int suite = 0;

                    if (statusCode == 1)
                    {
                        if (!Int32.TryParse(parent_lncc.Send("?MPA1 STA"), out suite))
                        {
                            modeGroupBox.Visible = false;
                            break;
                        }

                    }
                    else if (statusCode == 2)
                    {
                        if (!Int32.TryParse(parent_lncc.Send("?MPA2 STA"), out suite))
                        {
                            modeGroupBox.Visible = false;
                            break;
                        }
                    }
                    else if (statusCode >= 3)
                    {
                        string suite2 = parent_lncc.Send("?MPASW" + statusCode.ToString());
                        // A ?MPASW reply without "MPA" leaves the mode group as set above.
                        if (suite2.Contains("MPA"))
                        {
                            suite2 = suite2.Split('=')[1];
                            if (!Int32.TryParse(suite2, out suite))
                            {
                                modeGroupBox.Visible = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        modeGroupBox.Visible = false;
                    }

                    break;

                // Fault with constant current or with unlock always shows the mode group at (15,
                // 90) and moves the apply and read buttons.
                case DisplayFlags.Fault | DisplayFlags.ConstantCurrent:
                case DisplayFlags.Fault | DisplayFlags.Unlocked:

                    applyButton.Location = new Point(573, 164);
                    readButton.Location = new Point(345, 153);
                    modeGroupBox.Location = new Point(15, 90);
                    applyButton.Width = 51;

                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    progressGroup.Visible = false;
                    modeGroupBox.Visible = true;
                    controlGroupBox.Visible = eti;
                    shutterToggle.Visible = !eti;
                    emissionToggle.Visible = false;
                    readButton.Visible = eti;
                    modeLabel.Visible = false;
                    percentLabel.Visible = false;
                    autoStartCheckBox.Visible = false;
                    break;

                // Unlocked without a fault uses the same positions as the case above but hides the
                // read button.
                case DisplayFlags.Unlocked:

                    applyButton.Location = new Point(573, 164);
                    readButton.Location = new Point(345, 153);
                    modeGroupBox.Location = new Point(15, 90);
                    applyButton.Width = 51;

                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    progressGroup.Visible = false;
                    modeGroupBox.Visible = true;
                    controlGroupBox.Visible = eti;
                    shutterToggle.Visible = !eti;
                    emissionToggle.Visible = false;
                    readButton.Visible = false;
                    modeLabel.Visible = false;
                    percentLabel.Visible = false;
                    autoStartCheckBox.Visible = false;
                    break;

                // LNCC unlocked places the apply button at (36, 114) and shows the mode and
                // percent labels.
                case DisplayFlags.Lncc | DisplayFlags.Unlocked:

                    applyButton.Location = new Point(36, 114);
                    readButton.Location = new Point(345, 153);

                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    progressGroup.Visible = false;
                    modeGroupBox.Visible = eti;
                    controlGroupBox.Visible = false;
                    emissionToggle.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(ToggleRecording);
                    shutterToggle.Visible = !eti;
                    emissionToggle.Visible = false;
                    readButton.Visible = eti;
                    modeLabel.Visible = true;
                    percentLabel.Visible = true;
                    autoStartCheckBox.Visible = false;
                    break;

                default:

                    // Default: the emission toggle shows only when collapsed, and the shutter
                    // toggle and read button are hidden.
                    temperatureGroupBox.Visible = eti;
                    calibrationGroupBox.Visible = eti;
                    powerGroupBox.Visible = eti;
                    progressGroup.Visible = false;
                    modeGroupBox.Visible = false;
                    controlGroupBox.Visible = eti;
                    emissionToggle.Visible = !eti;
                    shutterToggle.Visible = false;
                    readButton.Visible = false;
                    modeLabel.Visible = true;
                    percentLabel.Visible = true;
                    break;
            }
        }
        #endregion

        #region Le dessin de la barre de couleur
        /// <summary>
        /// Maps numeric colour text to a bar colour through ascending thresholds, each one an
        /// exclusive upper bound. Example: "405" is below 420 and gets (86, 147, 201), "420" falls
        /// into the below-470 band, and 665 or more gets (102, 26, 13). Text that does not parse as
        /// an integer, such as the unknown label, gives gray.
        /// </summary>
        private Color ColorFromCode(string serie)
        {
            int chif;
            Color col;

            if (Int32.TryParse(serie, out chif))
            {
                if (chif < 400)
                {
                    col = Color.FromArgb(205, 182, 213);
                }
                else if (chif < 420)
                {
                    col = Color.FromArgb(86, 147, 201);
                }
                else if (chif < 470)
                {
                    col = Color.FromArgb(0, 123, 192);
                }
                else if (chif < 480)
                {
                    col = Color.FromArgb(0, 160, 209);
                }
                else if (chif < 500)
                {
                    col = Color.FromArgb(0, 146, 188);
                }
                else if (chif < 525)
                {
                    col = Color.FromArgb(0, 146, 123);
                }
                else if (chif < 535)
                {
                    col = Color.FromArgb(0, 143, 79);
                }
                else if (chif < 555)
                {
                    col = Color.FromArgb(125, 185, 86);
                }
                else if (chif < 565)
                {
                    col = Color.FromArgb(232, 226, 56);
                }
                else if (chif < 600)
                {
                    col = Color.FromArgb(250, 187, 0);
                }
                else if (chif < 645)
                {
                    col = Color.FromArgb(229, 53, 23);
                }
                else if (chif < 665)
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
        #endregion

        #region Accès SLIM selon la connexion
        /// <summary>
        /// Sends one command on the current channel and returns its reply, or "ERROR". Boxx: an
        /// empty reply closes the form. LNCC: the header is prepended and a timeout is retried
        /// once. Serial: the call also moves any queued command frame forward.
        /// </summary>
        private string SendCommand(string tx_message)
        {

            string returnedMessage = String.Empty;

            try
            {
                if (channelState == ChannelState.Boxx)
                {
                    string numeroserie = Boxx.Send(tx_message);

                    if (numeroserie != String.Empty)
                        return numeroserie;
                    else
                    {
                        Close();
                        return String.Empty;
                    }
                }
                else
                    if (channelState == ChannelState.LNCC)
                    {
                        // An empty LNCC command is not sent. In debug mode an elapsed-time line is
                        // written and the debug writer is closed, then "ERROR" is returned.
                        if (tx_message.Length == 0)
                        {
                            if (isDirty)
                            {
                                TimeSpan ecart = DateTime.Now.Subtract(date_debut_debug);
                                // Elapsed time is written as hours:minutes:seconds since
                                // date_debut_debug, with days added into the hours; 1 day and 2
                                // hours gives "26".
                                returnedMessage = returnedMessage + (ecart.Days * 24 + ecart.Hours).ToString("00") + ":" + ecart.Minutes.ToString("00") + ":" + ecart.Seconds.ToString("00") + " ";
                                returnedMessage = returnedMessage + "\t" + entete_lncc + tx_message;

                                debugWriter.WriteLine(returnedMessage);
                                debugWriter.Flush();
                                debugWriter.Close();
                            }

                            return "ERROR";
                        }

                        string rxMessage = parent_lncc.Send(entete_lncc + tx_message);

                        // A timeout is retried once. A second timeout is logged in debug mode and
                        // closes the form, but the timeout text is still returned to the caller.
                        if (rxMessage.Contains("COMMUNICATION TIMEOUT"))
                        {
                            rxMessage = parent_lncc.Send(entete_lncc + tx_message);

                            if (rxMessage.Contains("COMMUNICATION TIMEOUT"))
                            {
                                if (isDirty)
                                {
                                    // The unlock code argument is masked in the debug log.
                                    string logged_message = tx_message.StartsWith("UNLOCK ") ? "UNLOCK ***" : tx_message;
                                    TimeSpan ecart = DateTime.Now.Subtract(date_debut_debug);
                                    returnedMessage = returnedMessage + (ecart.Days * 24 + ecart.Hours).ToString("00") + ":" + ecart.Minutes.ToString("00") + ":" + ecart.Seconds.ToString("00") + " ";
                                    returnedMessage = returnedMessage + "\t" + entete_lncc + logged_message + " : " + rxMessage;

                                    debugWriter.WriteLine(returnedMessage);
                                    debugWriter.Flush();
                                    debugWriter.Close();
                                }

                                Close();
                            }
                        }

                        return rxMessage;
                    }
                    else
                    {
                        if (Port_serie_isopen)
                        {
                            // A frame in progress means the previous call wrote the frame's next
                            // command. Its reply is read first into defaultAnswers, tab_rx_int or
                            // tab_reponses_extra at commandIndex2, before the caller's command is
                            // sent, so each reply lands with its own command. A good frame reply
                            // resets errorCount and an "ERROR" adds one.
                            if ((pendingRequest != CommandFrame.None))
                            {
                                if (pendingRequest == CommandFrame.Identification)
                                {
                                    defaultAnswers[commandIndex2] = laserLink.ReadLine().Trim();

                                    if (defaultAnswers[commandIndex2] == "ERROR")
                                    {
                                        errorCount++;
                                    }
                                    else
                                    {
                                        errorCount = 0;
                                    }
                                }
                                else
                                    // Valeur lue dans le tableau des valeurs slim
                                    if (pendingRequest == CommandFrame.Internal)
                                    {
                                        tab_rx_int[commandIndex2] = laserLink.ReadLine().Trim();

                                        // The reply is reduced to its value field unless the
                                        // slot's command is "none".
                                        if ((tab_tx_int[commandIndex2]).ToLower() != "none")
                                        {
                                            tab_rx_int[commandIndex2] = StripResponse(tab_rx_int[commandIndex2]);
                                        }
                                        // On test si on est en time out, compte time out
                                        if (tab_rx_int[commandIndex2] == "ERROR")
                                        {
                                            errorCount++;
                                        }
                                        else
                                        {
                                            errorCount = 0;
                                        }

                                    }
                                    else
                                    {
                                        tab_reponses_extra[commandIndex2] = laserLink.ReadLine().Trim();

                                        if ((tab_commandes_extra[commandIndex2]).ToLower() != "none")
                                        {
                                            tab_reponses_extra[commandIndex2] = StripResponse(tab_reponses_extra[commandIndex2]);
                                        }
                                        // On test si on est en time out, compte time out
                                        if (tab_reponses_extra[commandIndex2] == "ERROR")
                                        {
                                            errorCount++;
                                        }
                                        else
                                        {
                                            errorCount = 0;
                                        }

                                    }
                            }



                            // On envoi la commande en cours
                            if (tx_message != string.Empty)
                            {
                                // An empty command is written as a single space, so a line still
                                // goes out and one reply line is read for it.
                                laserLink.WriteLine(tx_message);
                            }
                            else
                            {
                                laserLink.WriteLine(" ");
                            }


                            // On lit la réponse du laser
                            Thread.Sleep(5);
                            // The read is bounded by the 800 ms timeout set in the serial
                            // constructor, the only place laserLink is created.
                            returnedMessage = laserLink.ReadLine().Trim();

                            // On test si on est en time out
                            if (returnedMessage == "ERROR")
                            {
                                // The caller's own reply adds to errorCount on "ERROR", but a good
                                // reply here does not reset it.
                                errorCount++;
                            }

                            // After the caller's exchange the frame moves forward by writing its
                            // next command, whose reply the next call reads. Example: in
                            // Identification with commandIndex2 at 0 and three answer slots, this
                            // call stores answer 0, raises the index to 1 and writes
                            // commandSetPrimary[1]. commandSetPrimary shares this index, so it
                            // needs at least as many entries as defaultAnswers.
                            if ((pendingRequest != CommandFrame.None))
                            {
                                // progression dans la pile des messages
                                if (pendingRequest == CommandFrame.Identification)
                                {
                                    // suivant les indices de la pile
                                    if (commandIndex2 < defaultAnswers.Length - 1)
                                    {
                                        commandIndex2++;
                                        // commande en cours
                                        laserLink.WriteLine(commandSetPrimary[commandIndex2]);
                                    }
                                    else
                                    {
                                        // At the end of identification an internal form moves
                                        // straight into the Internal frame at index 0; otherwise
                                        // the frame ends and RefreshDisplay shows the answers.
                                        if (interface_interne)
                                        {
                                            commandIndex2 = 0;
                                            laserLink.WriteLine(tab_tx_int[commandIndex2]);
                                            pendingRequest = CommandFrame.Internal;

                                        }
                                        else
                                        {
                                            pendingRequest = CommandFrame.None;
                                            RefreshDisplay();
                                        }
                                    }
                                }
                                else
                                    // Trame slim interne
                                    if (pendingRequest == CommandFrame.Internal)
                                    {
                                        // suivant les indices de la pile
                                        if (commandIndex2 < tab_rx_int.Length - 1)
                                        {
                                            commandIndex2++;
                                            // commande en cours
                                            laserLink.WriteLine(tab_tx_int[commandIndex2]);
                                        }
                                        else
                                        {
                                            // When the internal frame is complete, the display is
                                            // refreshed from tab_rx_int.
                                            pendingRequest = CommandFrame.None;
                                            RefreshDisplay();
                                        }

                                    }
                                    else
                                    {
                                        // suivant les indices de la pile

                                        if (commandIndex2 < tab_commandes_extra.Length - 1)
                                        {
                                            // The extra frame walks tab_commandes_extra and ends
                                            // by handing the collected replies to
                                            // LogCommandResponses.
                                            commandIndex2++;
                                            // commande en cours
                                            laserLink.WriteLine(tab_commandes_extra[commandIndex2]);
                                        }
                                        else
                                        {
                                            pendingRequest = CommandFrame.None;
                                            LogCommandResponses();
                                        }
                                    }
                            }

                            return returnedMessage;
                        }
                        else
                        {
                            // accès impossible au laser, mais interface en cours
                            errorCount = 5;
                        }

                    }
            }
            catch
            {
                // erreur d'accès liaison série
                errorCount++;
            }

            // This point is reached only with a closed port or after an exception. More than two
            // errors stop the timed log, end the log file and close the form, and any exception
            // from Close is ignored. Example: three exceptions in a row give an errorCount of 3
            // and close the form.
            if (errorCount > 2)
            {
                if (isBusy)
                {
                    StopTimedLog();
                }

                if (isConnected)
                {
                    EndLogFile();
                }

                // fin d'interface
                try
                {
                    Close();
                }
                catch
                {

                }

            }

            return "ERROR";
        }


        /// <summary>
        /// Returns the value part of a reply: the text after the first '=' when there is one, cut
        /// at the first space. Example: "X=12.5 mW" gives "12.5", and "ERROR" stays "ERROR".
        /// </summary>
        private string QueryValue(string tx_message)
        {

            string returnedMessage = SendCommand(tx_message);

            if (returnedMessage.Contains("="))
                returnedMessage = returnedMessage.Split('=')[1];

            returnedMessage = returnedMessage.Split(' ')[0];

            return returnedMessage;
        }

        /// <summary>
        /// Reduces a frame reply to its value. It takes the text after the first '=', cuts at
        /// "\n\r", then keeps the first space-separated field. Example: "X=25.1 C" gives "25.1",
        /// and null gives an empty string.
        /// </summary>
        private string StripResponse(string laser_tab)
        {
            if (laser_tab != null)
            {
                if (laser_tab.Contains("="))
                    laser_tab = laser_tab.Split('=')[1];

                if (laser_tab.Contains("\n\r"))
                    laser_tab = laser_tab.Split(new string[] { "\n\r" }, StringSplitOptions.None)[0];

                laser_tab = laser_tab.Split(' ')[0];

            }
            else
            {
                return String.Empty;
            }


            return laser_tab;
        }
        #endregion
    }
}
