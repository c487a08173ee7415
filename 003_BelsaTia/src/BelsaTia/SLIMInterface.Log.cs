/*
 * Drives the window's file logging and scripted measurement runs, plus the small handlers that
 * send single commands to the instrument. Four runs share one logWriter and one command list,
 * tab_commandes_extra with its index commandIndex2: parameter logging (isConnected), the timed log
 * (isBusy), the configured sequence (isBusy2) and the power sweep (isCommandPhase). A start method
 * opens the writer, writes a header line, loads the command list and sets pollTimer's interval.
 * StopTimedLog and StopSequence close the writer and put back the list from the slim_parameters
 * setting and the interval from log_interval. StartLog and WriteLogHeader end parameter logging
 * first because it holds the same writer, and OnFormClosing stops every active run before it
 * releases the link.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace BelsaTia
{
    public partial class SLIMInterface : Form
    {
        /// <summary>
        /// Starts parameter logging: picks a free file name, writes the column header and marks
        /// logging active through isConnected, which EndLogFile clears.
        /// </summary>
        private void CreateLogFile()
        {
            // date_debut is the run's start time; each start method resets it.
            date_debut = DateTime.Now;

            // The name holds month, day, hour and minute but no year. Two logs started in the same
            // minute would collide, and the suffix below resolves that. The title's line break,
            // '/' and ':' ("488\n S/N : ...") cannot stand in a file name and become '_'.
            string date_maintenant = DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Hour.ToString("00") + "h" + DateTime.Now.Minute.ToString("00");
            // The title is split at line breaks, '/' and ':' and rejoined with '_', so "488\n S/N
            // : 12" gives "488__S_N___12". The name then gains the time and ".dat", and the writer
            // below appends ".dat" once more.
            string nom_log = string.Join("_", this.Text.Replace("Stablize", "Log").Replace(' ', '_').Split('\n', '\r', '/', ':')) + "_" + date_maintenant + ".dat";

            // The lastReply folder is used only when it is non-empty and exists; otherwise the
            // file goes to the current directory.
            if (Directory.Exists(lastReply) && lastReply != string.Empty)
            {
                // The existence check uses the same full path the writer creates, so the suffix
                // search tests exactly the name that would be overwritten.
                if (File.Exists(lastReply + "\\" + nom_log + ".dat"))                   // Si le nom de fichier existe déjà, on change le nom en incrémentant le dernier caractère jusqu'à ce que ça change 
                {
                    // The first alternative is "_2"; the loop stops at the first free number, so
                    // with "_2" and "_3" taken it settles on "_3"'s successor "_4".
                    int n = 2;
                    while (File.Exists(lastReply + "\\" + nom_log + "_" + n.ToString() + ".dat"))
                        n++;
                    nom_log = nom_log + "_" + n.ToString();
                    
                }
                // StreamWriter with only a path creates or overwrites the file; the search above
                // is what keeps an earlier log intact.
                logWriter = new StreamWriter(lastReply + "\\" + nom_log + ".dat");
            }
            else
            {
                if (File.Exists(Directory.GetCurrentDirectory() + "\\" + nom_log + ".dat"))                   // Si le nom de fichier existe déjà, on change le nom en incrémentant le dernier caractère jusqu'à ce que ça change 
                {
                    int n = 2;
                    while (File.Exists(Directory.GetCurrentDirectory() + "\\" + nom_log + "_" + n.ToString() + ".dat"))
                        n++;
                    nom_log = nom_log + "_" + n.ToString();

                }
                // A relative path, so it resolves against the current directory, which is the
                // folder checked just above.
                logWriter = new StreamWriter(nom_log + ".dat");
            }


            string message;


            // Names follow ";Time" directly with no separator, and every name, the last included,
            // ends with a comma, so "A","B" gives ";TimeA,B,".
            message = ";Time";
            for (int k = 0; k < tab_commandes_extra.Length; k++)
            {
                // Only the first and last entries are checked for the temperature column; a
                // TEMPERATURE entry in the middle is written as it stands.
                if (k == 0 || k == tab_commandes_extra.Length - 1)
                {
                    // ToUpper makes the match case-insensitive. With interface_interne set, the
                    // single entry is replaced by every name in tab_tx_int, each followed by a
                    // comma.
                    if (tab_commandes_extra[k].ToUpper() == "TEMPERATURE" && interface_interne)
                    {
                        for (int n = 0; n < tab_tx_int.Length; n++)
                        {
                            message += tab_tx_int[n];
                            message += ",";
                        }

                        // continue skips the generic append so the TEMPERATURE name itself is not
                        // written after its expansion.
                        continue;
                    }
                }
                message += tab_commandes_extra[k];
                message += ",";
            }

            logWriter.WriteLine(message);
            // Flushing puts the header on disk at once instead of waiting for the buffer to fill
            // or the writer to close.
            logWriter.Flush();



            resetButton.Text = "Stop logging parameters";
            // Setting isConnected is what OnTimerElapsed, OpenSubWindow and the start methods test
            // to see that parameter logging runs.
            isConnected = true;
        }

        /// <summary>
        /// Starts the timed log into nom_log: ends parameter logging, opens the file, writes an
        /// encoded header, loads a fixed list of 13 commands and sizes bufferLength for the mode.
        /// The run is marked by isBusy and the Initialize state, and StopTimedLog or TogglePause
        /// ends it.
        /// </summary>
        private void StartLog(string nom_log)
        {
            date_debut = DateTime.Now;

            // Parameter logging owns logWriter; it is closed before the field is replaced so its
            // file is not left open.
            if (isConnected)
            {
                EndLogFile();  // Stoppe l'enregistrement des paramètres
            }

            // D_AFANormalized is sent again by StopTimedLog and TogglePause when the timed log
            // ends.
            SendCommand("D_ONesamples1");
            SendCommand("D_AFANormalized");

            if (channelState == ChannelState.RS232)
            {
                string message_status = PortRS232;
            }

            logWriter = new StreamWriter(nom_log);
            // Lines are encoded with their index: EncodeWithKey gets 0 for this header and
            // logLineIndex climbs by one per line, the way the mode 5 reader below calls
            // DecodeWithKey with line number n.
            logLineIndex = 0;


            logWriter.WriteLine(EncodeWithKey("NDF " + mode.ToString() + ";Integration Time " + ResourceStrings.GetLocalizedString(), logLineIndex));

            logLineIndex++;


            // Replaces whatever list was loaded; polling restarts from the first entry because
            // commandIndex2 is reset with it.
            tab_commandes_extra = new string[] { "T_SystemMonitor", "T_CDrivD", "LI_Diode", "LaserSetpoint", "LaserStatus", "LIB_AutoPower", "LIB_SetPointPower", "bal_PowerDiff", "bal_On", "PowSetpoint[2]", "PowMeasured[2]", "bal_MainLDD", "bal_ShapeLDD"};
            commandIndex2 = 0;



            // bufferLength depends on mode: mode 1 keeps only pollDelay * 60; mode 5 adds the run
            // time computed from a parameter file; any other mode uses margin and stepSize.
            if (mode == 1)
            {
                bufferLength = pollDelay * 60;
            }
            else if (mode == 5)
            {
                // In mode 5 pollDelay is forced to 10, so its share of bufferLength is a fixed
                // 600.
                pollDelay = 10;
                openDataDialog.FileName = string.Empty;
                // If the dialog is cancelled, the defaults and file values below are skipped and
                // the calculation further down uses whatever the fields already hold.
                if (openDataDialog.ShowDialog() == DialogResult.OK && openDataDialog.FileName.Length > 0)
                {
                    string parsedText = System.IO.File.ReadAllText(openDataDialog.FileName);
                    if (System.IO.File.Exists(openDataDialog.FileName))
                    {

                        // The file is read a second time line by line, because each line must be
                        // decoded with its own index before it is parsed.
                        System.IO.StreamReader str = new System.IO.StreamReader(openDataDialog.FileName);


                        // Defaults come first, so a key missing from the file keeps the value set
                        // here.
                        sequenceNumber = 2000;
                        startPower = 22;

                        gainA = 32;
                        minPower = new Decimal(0.025);
                        diodeCurrent = 26;
                        diodeVoltage = 34;
                        offsetValue = 130;
                        errorNumber = 100;
                        // Computed from the defaults before the file is read: 130 * 100 / 1000 =
                        // 13, and later file values for offsetValue or errorNumber do not change
                        // it.
                        actualTemperature = (offsetValue * errorNumber / 1000);
                        scaleFactor = 1;
                        isFastMode = false;
                        isAutoMode = false;

                        string Text;
                        int n = 0;
                        // n counts every line read, parsed or not, so it stays in step with the
                        // line index the file was written with.
                        while ((Text = str.ReadLine()) != null)
                        {
                            Text = DecodeWithKey(Text, n);
                            // A line without '=' gives one part, matches no case and is ignored;
                            // "key=" gives an empty value, which Convert rejects with an
                            // exception.
                            string[] param_value = Text.Split('=');
                            n++;


                            // Keys are matched case-sensitively and unknown keys are ignored.
                            // Several keys fill fields whose names differ from the key, e.g.
                            // addend_lir goes to diodeVoltage and new_start to gainA.
                            switch (param_value[0])
                            {
                                case "diode_set_point":
                                    startPower = Convert.ToDecimal(param_value[1]);
                                    break;
                                case "addstart_lir":
                                    minPower = Convert.ToDecimal(param_value[1]);
                                    break;
                                case "addend_lir":
                                    diodeVoltage = Convert.ToDecimal(param_value[1]);
                                    break;
                                case "spectro_intTime":
                                    diodeCurrent = Convert.ToDecimal(param_value[1]);
                                    break;
                                case "dwell_lir":
                                    sequenceNumber = Convert.ToInt32(param_value[1]);
                                    calibrationState = StringTable.qb(-414986717);
                                    break;
                                case "dwell_mat":
                                    offsetValue = Convert.ToDecimal(param_value[1]);
                                    break;
                                case "frequence_acq":
                                    scaleFactor = Convert.ToDecimal(param_value[1]);
                                    break;
                                case "nb_sweep":
                                    errorNumber = Convert.ToInt32(param_value[1]);
                                    break;

                                case "Nb2Sweeps":
                                    isFastMode = Convert.ToBoolean(param_value[1]);
                                    break;
                                case "TestModeStart":
                                    isAutoMode = Convert.ToBoolean(param_value[1]);
                                    break;

                                case "new_start":
                                    gainA = Convert.ToDecimal(param_value[1]);
                                    break;
                            }

                        }
                        // After parsing, the sweep starts at startPower and the setpoint takes
                        // diodeCurrent; ExportLog sets the same pair.
                        maxPower2 = startPower;
                        temperatureSetpoint = diodeCurrent;
                    }

                } 

                // Sweep step count, rounded down, plus one. With the defaults (32 - 22) / 0.025 =
                // 400, so 401 steps.
                int nb_pas_sw = (int)Math.Truncate((gainA - startPower) / minPower) + 1;
                int nb_pas_int = 30;
                // Convert.ToInt32 rounds to nearest, not down: defaults give (34 - 26) * 2 * 1000
                // / 130 = 123.07, so 123. An offsetValue of 0 throws DivideByZeroException.
                int tps_int_lrmia = Convert.ToInt32((diodeVoltage - diodeCurrent) * 2 * 1000 / offsetValue);

                // 30 + 123 * 401 + 400 * 10 = 53353 with the defaults: a fixed 30, the per-step
                // time for each step, and 10 between consecutive steps.
                int temp_mat = nb_pas_int + tps_int_lrmia * nb_pas_sw + (nb_pas_sw - 1) * 10;


                // 53353 + 10 * 60 = 53953 with the defaults.
                bufferLength = temp_mat + pollDelay * 60;
            }   

            else
            {
                // 12.0 makes the division floating-point before the cast drops the fraction; e.g.
                // margin 50, stepSize 2, pollDelay 5 gives 300 + 300 + 300 = 900.
                bufferLength = (int)(300 + 12.0 * margin / stepSize + pollDelay * 60);
            }
            readButton.Visible = false;
            exportProgressBar.Value = 0;
            exportProgressBar.Visible = true;
            // OnTimerElapsed ignores the timed log while the state is Initialize, so the run is
            // not treated as active until the state moves on.
            currentState = ConnectionState.Initialize;
            pollTimer.Interval = 1000;
            isBusy = true;
        }

        /// <summary>
        /// Starts a configured sequence: shrinks the window, loads a config file whose first line
        /// lists the commands and whose "name=count" lines give sample counts, writes the column
        /// header into nom_log and marks the run with isBusy2 until StopSequence.
        /// </summary>
        private void WriteLogHeader(string nom_log, string nom_param_nouveaufic)
        {
            int nbline = 0;

            // Parameter logging holds logWriter, so it is closed before the field is reused.
            if (isConnected)
                EndLogFile(); // Pour stopper le log des paramètres

            // Hides every panel but the power group, response box, progress bar and confirm button
            // and moves these into a 170-pixel-high window; nothing in this method puts the layout
            // back.
            this.Height = 170;
            calibrationGroupBox.Visible = false;
            modeGroupBox.Visible = false;
            temperatureGroupBox.Visible = false;
            applyButton.Visible = false;
            controlGroupBox.Visible = false;
            modeStatusLabel.Visible = false;
            timerStatusLabel.Visible = false;
            errorStatusLabel.Visible = false;
            timeStatusLabel.Visible = false;
            portStatusLabel.Visible = false;
            modeLabel.Visible = false;
            percentLabel.Visible = false;
            readButton.Visible = false;
            versionStatusLabel.Visible = false;
            exportProgressBar.Location = new Point(10, 130);
            exportProgressBar.Size = new Size(225, 12);
            powerGroupBox.Location = new Point(10, 30);
            responseBox.Location = new Point(9, 55);
            powerGroupBox.Size = new Size(225, 80);
            confirmButton.Location = new Point(140, 30);
            SendCommand("D_ONesamples1");
            if (channelState == ChannelState.RS232)
            {
                string message_status = PortRS232;
            }

            // The log file is created or emptied before the config is read, so a cancelled dialog
            // or short config still leaves an empty file.
            logWriter = new StreamWriter(nom_log);

            string[] params_value;
            string fics = String.Empty;

            // An empty nom_param_nouveaufic means no config file was given, so the user is asked
            // for one; a cancelled dialog leaves fics empty.
            if (nom_param_nouveaufic == string.Empty)
            {
                openConfigDialog.FileName = string.Empty;
                if (openConfigDialog.ShowDialog() == DialogResult.OK && openConfigDialog.FileName.Length > 0)
                {
                    fics = File.ReadAllText(openConfigDialog.FileName);
                }
            }
            else
            {
                fics = System.IO.File.ReadAllText(nom_param_nouveaufic);
            }
            // The text is always split, so a single-line file gives one line and an empty text
            // gives no lines.
            responseLines = fics.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            // Blank and whitespace-only lines are dropped, so line positions and counts below
            // refer to non-blank lines only.
            responseLines = responseLines.Where(x => !string.IsNullOrEmpty(x)).ToArray();
            responseLines = responseLines.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
            // At least the command line and one more line are needed; otherwise the file is closed
            // and isBusy2 stays false, so no sequence starts.
            if (responseLines.Length < 2)
            {
                logWriter.Close();
                return;
            }
            // The first line is split on ',' into the command list, so "A,B" gives two commands; a
            // trailing comma would add an empty entry.
            tab_commandes_extra = responseLines[0].Split(',');

            commandIndex2 = 0;

            string linetowrite;

            // Any line containing '=', the first included, counts as a "name=count" line.
            params_value = responseLines.Where(x => x.Contains("=")).ToArray();
            for (int j = 0; j < params_value.Length; j++)
            {
                // Only the text between the first and second '=' is read; a non-integer value
                // throws FormatException and stops the method with the file still open.
                nbline = nbline + Convert.ToInt32(params_value[j].Split('=')[1]);
            }

            // Same header shape as CreateLogFile: ";Time" then each command with a trailing comma,
            // so "A,B" gives ";TimeA,B,".
            linetowrite = ";Time";
            for (int j = 0; j < tab_commandes_extra.Length; j++)
            {
                linetowrite = linetowrite + tab_commandes_extra[j];
                linetowrite = linetowrite + ",";
            }
            logWriter.WriteLine(linetowrite);




            date_debut = DateTime.Now;
            pollTimer.Interval = 1000;
            exportProgressBar.Visible = true;
            exportProgressBar.Value = 0;
            // timeoutMs and maxRetries are set to 1 and -1 for the sequence; StopSequence does not
            // reset them.
            timeoutMs = 1;
            maxRetries = -1;
            // Expected line total: non-blank config lines plus the summed counts, minus one.
            // "A,B", "x=10" and "y=5" give 3 + 15 - 1 = 17.
            lineNumber = responseLines.Length + nbline - 1;
            // isBusy2 is set last, after the command list, header and counters are ready.
            isBusy2 = true;
        }

        /// <summary>
        /// Prepares and starts the power sweep: builds a suggested file name, works out and shows
        /// the run duration, sends the sweep settings, then asks where to save and, if confirmed,
        /// writes the column header and loads the sweep commands with isCommandPhase set until
        /// CompleteRun.
        /// </summary>
        private void ExportLog()
        {
            string nom_fichier = string.Empty;
            // Unlike CreateLogFile, this time stamp includes the year.
            string date_maintenant = DateTime.Now.Year.ToString(StringTable.qb(-415054467)) + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Hour.ToString("00") + "h" + DateTime.Now.Minute.ToString("00");
            QueryValue(StringTable.qb(-414992700));
            string firstReading = QueryValue(StringTable.qb(-415054478));
            string secondReading = QueryValue(StringTable.qb(-415054489));

            // The serialNumber comparison picks lastCommand or fileNamePrefix for the name;
            // isFastMode picks whether secondReading or sequenceNumber goes in it.
            if (serialNumber == StringTable.qb(-414989354))
            {
                if (isFastMode)
                    nom_fichier = date_maintenant + StringTable.qb(-415054562) + lastCommand + "_" + serialNumber.Replace(' ', '_') + "_" + secondReading + StringTable.qb(-415054573) + firstReading + StringTable.qb(-415054587);
                else
                    nom_fichier = date_maintenant + StringTable.qb(-415054562) + lastCommand + "_" + serialNumber.Replace(' ', '_') + "_" + sequenceNumber + StringTable.qb(-415054544) + firstReading + StringTable.qb(-415054587);
            }
            else if (isFastMode)
            {
                nom_fichier = date_maintenant + "_" + fileNamePrefix + "_" + serialNumber.Replace(' ', '_') + "_" + secondReading + StringTable.qb(-415054573) + firstReading + StringTable.qb(-415054587);
            }
            else
            {
                nom_fichier = date_maintenant + "_" + fileNamePrefix + "_" + serialNumber.Replace(' ', '_') + "_" + sequenceNumber + StringTable.qb(-415054544) + firstReading + StringTable.qb(-415054587);
            }

            // Integer division when errorNumber is an int: 30000 / 100 = 300. An errorNumber of 0
            // throws DivideByZeroException.
            clockTick = 30000 / errorNumber;
            // Here the step count is rounded, not truncated as in StartLog; the defaults give 400
            // + 1 = 401 either way.
            int nb_pas = Convert.ToInt32((gainA - startPower) / minPower + 1);
            int duree_pas = Convert.ToInt32((diodeVoltage - diodeCurrent) * 2 * 1000 / offsetValue);
            // With the defaults: 300 * 100 / 1000 = 30, plus 401 * 123 = 49323, plus two 400 * 10
            // terms, is 57353 s, shown as 15 h 55 min.
            elapsedTime = TimeSpan.FromSeconds(clockTick * errorNumber / 1000 + nb_pas * duree_pas + (nb_pas - 1) * 10 + (nb_pas - 1) * 10);
            elapsedLabel.Text = elapsedTime.Hours.ToString() + StringTable.qb(-415054558) + elapsedTime.Minutes.ToString("00");
            // The load bar's range is the estimated run length in whole seconds.
            loadProgressBar.Maximum = (int)elapsedTime.TotalSeconds;

            // The first setting is sent only outside fast mode; the second always is.
            if (!isFastMode)
                SendCommand(StringTable.qb(-415004998) + sequenceNumber.ToString());
            SendCommand(StringTable.qb(-415054374) + sequenceNumber.ToString());

            // The sweep starts at startPower; CompleteRun shows its completion message only when
            // maxPower2 has reached gainA.
            maxPower2 = startPower;
            temperatureSetpoint = diodeCurrent;
            // Auto mode and manual mode send the start power and setpoint with the commands in a
            // different order.
            if (isAutoMode)
            {
                SendCommand(StringTable.qb(-415005020) + maxPower2.ToString());
                SendCommand(StringTable.qb(-415054385) + maxPower2.ToString());
                SendCommand(StringTable.qb(-415005008) + temperatureSetpoint.ToString());
            }
            else
            {
                SendCommand(StringTable.qb(-415005008) + maxPower2.ToString());
                SendCommand(StringTable.qb(-415054398) + maxPower2.ToString());
                SendCommand(StringTable.qb(-415054385) + temperatureSetpoint.ToString());
            }

            // Parameter logging is switched off and its writer closed before a new writer may be
            // opened below.
            isConnected = false;
            if (logWriter != null)
                logWriter.Close();

            saveConfigDialog.InitialDirectory = outputDirectory;
            saveConfigDialog.FileName = nom_fichier;
            // If the save dialog is cancelled, no writer is opened and isCommandPhase is not set,
            // so the sweep settings are sent but nothing is logged.
            if (saveConfigDialog.ShowDialog() == DialogResult.OK && saveConfigDialog.FileName.Length > 0)
            {
                date_debut = DateTime.Now;
                logWriter = new StreamWriter(saveConfigDialog.FileName);

                string entete;
                // The header start is picked from the four combinations of isAutoMode and
                // isFastMode.
                if (isAutoMode)
                {
                    if (isFastMode)
                        entete = StringTable.qb(-415040719);
                    else
                        entete = StringTable.qb(-415040568);
                }
                else if (isFastMode)
                {
                    entete = StringTable.qb(-415040542);
                }
                else
                {
                    entete = StringTable.qb(-415040583);
                }

                // Two columns are added per power step; decimal arithmetic is exact, so 22 to 32
                // in steps of 0.025 gives 401 steps and includes 32.
                decimal puissance = startPower;
                while (puissance <= gainA)
                {
                    if (isFastMode)
                    {
                        entete = entete + StringTable.qb(-415054765) + puissance.ToString();
                        entete += ",";
                        entete = entete + StringTable.qb(-415054777) + puissance.ToString();
                        entete += ",";
                    }
                    else
                    {
                        entete = entete + StringTable.qb(-415054725) + puissance.ToString();
                        entete += ",";
                        entete = entete + StringTable.qb(-415054737) + puissance.ToString();
                        entete += ",";
                    }
                    puissance += minPower;
                }

                // During a timed log the header is encoded with the running line index, as
                // StartLog does; otherwise it is written plain.
                if (isBusy)
                {
                    logWriter.WriteLine(EncodeWithKey(entete, logLineIndex));
                    logLineIndex++;
                }
                else
                {
                    logWriter.WriteLine(entete);
                }

                // pointCounter restarts at 0 for the new sweep.
                pointCounter = 0;

                string commandes;
                if (isAutoMode)
                {
                    if (isFastMode)
                        commandes = StringTable.qb(-415054749);
                    else
                        commandes = StringTable.qb(-415054838);
                }
                else if (isFastMode)
                {
                    commandes = StringTable.qb(-415054796);
                }
                else
                {
                    commandes = StringTable.qb(-415054629);
                }

                // The sweep's command list is picked by the same mode pair as the header, and
                // polling starts from its first entry.
                tab_commandes_extra = commandes.Split(',');
                commandIndex2 = 0;
                // Polling during the sweep runs every errorNumber milliseconds, e.g. every 100 ms
                // with the default.
                pollTimer.Interval = errorNumber;
                // Setting isCommandPhase makes OnTimerElapsed treat the sweep as active;
                // CompleteRun clears it.
                isCommandPhase = true;

                keyLockTextBox.Text = StringTable.qb(-415005900);
                firmwareTextBox.Text = StringTable.qb(-415005900);
                statusTextBox.Text = StringTable.qb(-415005900);
                sequenceTextBox.Text = StringTable.qb(-415005900);
                scaleTextBox.Text = StringTable.qb(-415005900);
                offsetTextBox.Text = StringTable.qb(-415005900);
            }
        }

        /// <summary>
        /// Ends the timed log started by StartLog and returns polling to the parameter list from
        /// settings at log_interval.
        /// </summary>
        private void StopTimedLog()
        {
            // isBusy is cleared before the writer closes; TogglePause repeats these steps and also
            // sets the response text.
            isBusy = false;
            logWriter.Close();
            SendCommand("D_AFANormalized");
            SendCommand("T_ButtonLocked" + Properties.Settings.Default.unlock);
            exportProgressBar.Visible = false;

            string message = Properties.Settings.Default.slim_parameters;

            tab_commandes_extra = message.Split(',');

            commandIndex2 = 0;
            pollTimer.Interval = log_interval;
        }

        /// <summary>
        /// Ends the sequence started by WriteLogHeader; unlike StopTimedLog it sends no
        /// D_AFANormalized and leaves the progress bar as it is.
        /// </summary>
        private void StopSequence()
        {
            isBusy2 = false;
            logWriter.Close();
            SendCommand("T_ButtonLocked" + Properties.Settings.Default.unlock);
            string message = Properties.Settings.Default.slim_parameters;

            tab_commandes_extra = message.Split(',');

            commandIndex2 = 0;
            pollTimer.Interval = log_interval;
        }

        /// <summary>
        /// Ends parameter logging; the start methods call it when isConnected is set, before they
        /// reuse logWriter.
        /// </summary>
        private void EndLogFile()
        {
            isConnected = false;
            logWriter.Close();
            resetButton.Text = "Start logging parameters";
        }

        /// <summary>
        /// Ends the sweep phase. When a timed log is also running, the writer is left open for
        /// StopTimedLog to close.
        /// </summary>
        private void CompleteRun()
        {
            isCommandPhase = false;
            if (!isBusy)
            {
                logWriter.Close();
                resetButton.Text = "Start logging parameters";
                loadProgressBar.Value = 0;
                // The completion message appears only when maxPower2 equals gainA; a stopped sweep
                // closes quietly.
                if (maxPower2 == gainA)
                {
                    if (serialNumber == StringTable.qb(-414989354))
                        MessageBox.Show(lastCommand + StringTable.qb(-415054347), StringTable.qb(-415054440), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show(fileNamePrefix + StringTable.qb(-415054347), StringTable.qb(-415054440), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                elapsedLabel.Text = StringTable.qb(-415054458);
                cancelButton.Visible = false;
            }
        }

        /// <summary>
        /// Mirrors the track bar value into the label followed by "h"; any exception is swallowed.
        /// </summary>
        private void UpdateValueLabel(object sender, EventArgs e)
        {
            try
            {
                setpointLabel.Text = powerTrackBar.Value.ToString();

                if (sampleIndex == 12 || sampleIndex == 19)
                    setpointLabel.Text += "h";
                else
                    setpointLabel.Text += "h";
            }
            catch { }
        }

        /// <summary>
        /// On release of the track bar, sends its value and reads the resulting value back into the
        /// label and bar; any exception, such as a value outside the bar's range or a short reply,
        /// is swallowed.
        /// </summary>
        private void ReadValueOnClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (sampleIndex == 12 || sampleIndex == 19)
                {
                    SendCommand("L_SineWave" + powerTrackBar.Value.ToString());

                    // The reply's second space-separated token is taken and cut at '.', so a reply
                    // like "X 532.40" gives 532.
                    string message = SendCommand("T_MonoGoToWL");
                    message = message.Split(' ')[1];
                    message = message.Split('.')[0];
                    setpointLabel.Text = message + "h";
                    powerTrackBar.Value = Convert.ToInt32(message);
                }
                else
                {
                    // Only an "ERROR" reply triggers the read-back, which puts the device's value,
                    // cut at '.', into the label and bar.
                    if (SendCommand("OPM.TWA" + powerTrackBar.Value.ToString()) == "ERROR")
                    {
                        setpointLabel.Text = SendCommand("OPM.TWM?");
                        powerTrackBar.Value = Convert.ToInt32(setpointLabel.Text.Split('.')[0]);
                    }
                }
            }
            catch { }
        }

        private void HandleModeChanged(object sender, EventArgs e)
        {

            // The button text selects the command; one text value sends nothing, and any other
            // unmatched text sends the same command as the second case.
            String current = disconnectButton.Text;
            if (current == StringTable.qb(-414996468))
            {
                SendCommand(StringTable.qb(-414996623));
            }
            else if (current == StringTable.qb(-414996371))
            {
                SendCommand(StringTable.qb(-414996634));
            }
            else if (current == StringTable.qb(-414996353))
            {
                SendCommand(StringTable.qb(-415004984));
            }
            else if (current != StringTable.qb(-415004771))
            {
                SendCommand(StringTable.qb(-414996634));
            }
        }

        /// <summary>
        /// Opens a graph window as another child of the same MDI parent, only while parameter
        /// logging runs.
        /// </summary>
        private void OpenSubWindow(object sender, EventArgs e)
        {
            if (!isConnected)
            {
                MessageBox.Show(StringTable.qb(-415004783), StringTable.qb(-414996850), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            PlotForm f = new PlotForm(this, this.Name) { MdiParent = this.MdiParent };
            // The cast assumes the MDI parent is a MainWindow; it also supplies the next free
            // child position.
            MainWindow parent = (MainWindow)this.MdiParent;
            f.Location = new Point(parent.NextChildLeft(), parent.NextChildTop());
            f.Show();
        }

        private void SendQueryOnEnter(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return have the same value, so either test matches one key; each
            // of these handlers sends a prefix plus the text box text and writes the same string
            // to the log.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                SendCommand(StringTable.qb(-415054419) + serialTextBox.Text);
                AppendToLog(StringTable.qb(-415054419) + serialTextBox.Text);
            }
        }

        private void SendTypeOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // The type comparison picks one of two prefixes for the same text box value.
                if (type != StringTable.qb(-414994809))
                {
                    SendCommand(StringTable.qb(-415054429) + pollIntervalTextBox.Text);
                    AppendToLog(StringTable.qb(-415054429) + pollIntervalTextBox.Text);
                    return;
                }
                SendCommand(StringTable.qb(-415054249) + pollIntervalTextBox.Text);
                AppendToLog(StringTable.qb(-415054249) + pollIntervalTextBox.Text);
            }
        }

        private void SendEntryOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                SendCommand(StringTable.qb(-415054262) + temperatureSetpointTextBox.Text);
                AppendToLog(StringTable.qb(-415054262) + temperatureSetpointTextBox.Text);
            }
        }

        private void SendCountOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                SendCommand(StringTable.qb(-415054210) + diodeCurrentTextBox.Text);
                AppendToLog(StringTable.qb(-415054210) + diodeCurrentTextBox.Text);
            }
        }

        private void SendRateOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                SendCommand(StringTable.qb(-415054222) + minPowerTextBox.Text);
                AppendToLog(StringTable.qb(-415054222) + minPowerTextBox.Text);
            }
        }

        private void SendPowerOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                SendCommand(StringTable.qb(-415054234) + sendTextBox.Text);
                AppendToLog(StringTable.qb(-415054234) + sendTextBox.Text);
            }
        }

        /// <summary>
        /// Stops all activity before the window closes: clears the polling flags, ends every active
        /// log or run, releases the link, closes this window's graph windows and restacks the
        /// pinned children.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            isLoggingEnabled = false;
            isCalibrated = false;
            pendingRequest = CommandFrame.None;

            // Each active run is closed in turn so its file is written out before the link goes
            // away.
            if (isConnected)
                EndLogFile();

            if (isBusy)
                StopTimedLog();

            if (isBusy2)
                StopSequence();

            // A LAN link closes Boxx; otherwise the serial link is disposed only if marked open,
            // with the flag cleared first and any exception swallowed.
            if (channelState == ChannelState.LAN)
            {
                Boxx.Close();
            }
            else if (Port_serie_isopen)
            {
                try
                {
                    Port_serie_isopen = false;
                    laserLink.Dispose();
                }
                catch { }
            }

            // The child array is taken once, so closing children in the loop does not change what
            // is iterated.
            int n = this.MdiParent.MdiChildren.Length;
            Form[] temp_graphe = new Form[this.MdiParent.MdiChildren.Length];
            temp_graphe = this.MdiParent.MdiChildren;

            // Only children named "Graphe" whose title contains this window's title are closed.
            for (int i = 0; i < n; i++)
            {
                if (temp_graphe[i].Text.Contains(this.Text) && temp_graphe[i].Name == "Graphe")
                    temp_graphe[i].Close();
            }

            epingle = false;
            try
            {
                // debugWriter may be absent or already closed, so any exception from closing it is
                // ignored.
                debugWriter.Close();
            }
            catch { }

            ((MainWindow)(this.MdiParent)).StackPinnedChildren();
        }

        private void SendResetCommand(object sender, EventArgs e)
        {
            SendCommand(StringTable.qb(-414996623));
            AppendToLog(StringTable.qb(-414996623));
        }

        /// <summary>
        /// During a timed log this ends it like StopTimedLog and shows a status text; otherwise it
        /// sends a command and logs it.
        /// </summary>
        private void TogglePause(object sender, EventArgs e)
        {
            if (isBusy)
            {
                isBusy = false;
                logWriter.Close();
                SendCommand("D_AFANormalized");
                SendCommand("T_ButtonLocked" + Properties.Settings.Default.unlock);
                exportProgressBar.Visible = false;
                string message = Properties.Settings.Default.slim_parameters;
                tab_commandes_extra = message.Split(',');
                commandIndex2 = 0;
                pollTimer.Interval = log_interval;
                responseBox.Text = StringTable.qb(-414994668);
                return;
            }
            SendCommand(StringTable.qb(-414996634));
            AppendToLog(StringTable.qb(-414996634));
        }

        private void ShowAdvancedPanels(object sender, EventArgs e)
        {
            // The extra buttons appear only when the device's reply equals the expected string;
            // nothing changes otherwise.
            if (SendCommand(StringTable.qb(-415054309)) == StringTable.qb(-415006607))
            {
                clearButton.Visible = true;
                stopButton.Visible = true;
                startButton.Visible = false;
                clearButton.BackColor = SystemColors.Control;
                stopButton.BackColor = SystemColors.Control;
            }
        }

        private void OpenManual(object sender, EventArgs e)
        {
            // Launches a process whose file name comes from the string table, without waiting for
            // it or watching for its exit.
            new Process
            {
                EnableRaisingEvents = false,
                StartInfo = { FileName = StringTable.qb(-415006620) }
            }
            .Start();
        }

        /// <summary>
        /// Mirrors the scale track bar into the calibration text box; any exception is swallowed.
        /// </summary>
        private void UpdateSpeedLabel(object sender, EventArgs e)
        {
            try
            {
                calibrationTextBox.Text = scaleTrackBar.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// On Enter, sends the calibration text box value by the first route that applies, then
        /// refreshes the display through maj_interface.
        /// </summary>
        private void SendValueOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // The direct flag is tested first, so if both flags are set the direct route wins;
                // temperatureReading picks between its two prefixes.
                if ((monitorData & DisplayFlags.LnccDirect) == DisplayFlags.LnccDirect)
                {
                    if (temperatureReading == 1)
                        parent_lncc.Send(StringTable.qb(-415006481) + calibrationTextBox.Text);
                    else
                        parent_lncc.Send(StringTable.qb(-415006490) + calibrationTextBox.Text);
                }
                else if ((monitorData & DisplayFlags.LnccChannel) == DisplayFlags.LnccChannel)
                {
                    // The channel route puts position_lncc between the prefix and the value and
                    // logs the same string.
                    parent_lncc.Send(string.Concat(StringTable.qb(-414996691), position_lncc, StringTable.qb(-414996778), calibrationTextBox.Text));
                    AppendToLog(string.Concat(StringTable.qb(-414996691), position_lncc, StringTable.qb(-414996778), calibrationTextBox.Text));
                }
                else if (isInitialized)
                {
                    SendCommand(StringTable.qb(-415006481) + calibrationTextBox.Text);
                    AppendToLog(StringTable.qb(-415006481) + calibrationTextBox.Text);
                }
                else
                {
                    SendCommand(StringTable.qb(-414982008) + calibrationTextBox.Text);
                    AppendToLog(StringTable.qb(-414982008) + calibrationTextBox.Text);
                }
                maj_interface();
            }
        }

        /// <summary>
        /// Sends the scale track bar value by the same routing as SendValueOnEnter, with
        /// sampleIndex 19 taking priority, then refreshes the display.
        /// </summary>
        private void SendValueOnClick(object sender, MouseEventArgs e)
        {
            if (sampleIndex == 19)
            {
                SendCommand("L_SineWave" + scaleTrackBar.Value.ToString());
            }
            else if ((monitorData & DisplayFlags.LnccDirect) == DisplayFlags.LnccDirect)
            {
                if (temperatureReading == 1)
                {
                    parent_lncc.Send(StringTable.qb(-415006481) + scaleTrackBar.Value.ToString());
                    AppendToLog("OPM.TWA" + calibrationTextBox.Text);
                }
                else
                {
                    parent_lncc.Send(StringTable.qb(-415006490) + scaleTrackBar.Value.ToString());
                    AppendToLog(StringTable.qb(-415006573) + calibrationTextBox.Text);
                }
            }
            else if ((monitorData & DisplayFlags.LnccChannel) == DisplayFlags.LnccChannel)
            {
                parent_lncc.Send(string.Concat(StringTable.qb(-414996691), position_lncc, StringTable.qb(-414996778), scaleTrackBar.Value.ToString()));
                AppendToLog(string.Concat(StringTable.qb(-414996691), position_lncc, StringTable.qb(-414996778), calibrationTextBox.Text));
            }
            else if (isInitialized)
            {
                // Only an "ERROR" reply is reported to the user; other replies are not checked.
                if (SendCommand("OPM.TWA" + scaleTrackBar.Value.ToString()) == "ERROR")
                {
                    MessageBox.Show("ERROR", StringTable.qb(-414996850), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    AppendToLog("OPM.TWA" + calibrationTextBox.Text);
                }
            }
            else
            {
                if (SendCommand(StringTable.qb(-414982008) + scaleTrackBar.Value.ToString()) == "ERROR")
                {
                    MessageBox.Show("ERROR", StringTable.qb(-414996850), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    AppendToLog(StringTable.qb(-414982008) + calibrationTextBox.Text);
                }
            }
            maj_interface();
        }

        /// <summary>
        /// Timers are started before the interface is configured and refreshed; the text boxes are
        /// filled with device queries only on interface_interne.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            demarrage_timers();
            interface_config();
            maj_interface();
            if (interface_interne)
            {
                modelTextBox.Text = QueryValue(StringTable.qb(-414987503));
                errorTextBox.Text = QueryValue(StringTable.qb(-415054478));
                gainTextBox.Text = QueryValue("diode_set_point");
                diodeVoltageTextBox.Text = QueryValue("spectro_intTime");
                maxPowerTextBox.Text = QueryValue(StringTable.qb(-414988956));
                readTextBox.Text = QueryValue(StringTable.qb(-414992409));
                scaleTextBox.Text = QueryValue(StringTable.qb(-414989031));
            }
        }

        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (IsConnected())
            {
                // isCalibrated goes true while the link is up and any run is active, except a
                // timed log still in the Initialize or DumpMemory state; it is cleared elsewhere,
                // as in OnFormClosing.
                if (isConnected || (isBusy && currentState != ConnectionState.Initialize && currentState != ConnectionState.DumpMemory) || isBusy2 || isCommandPhase)
                {
                    isCalibrated = true;
                }
            }
        }

        /// <summary>
        /// Ctrl+C copies the response box's selection to the clipboard.
        /// </summary>
        private void CopyOnControlC(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                responseBox.Copy();
            }
        }

        /// <summary>
        /// Toggles the window between 686 and 800 pixels wide, only on interface_interne; any width
        /// other than 686 is set to 686, and narrowing also stops the measurement.
        /// </summary>
        private void ToggleWidth(object sender, EventArgs e)
        {
            if (interface_interne)
            {
                if (this.Width == 686)
                {
                    this.Width = 800;
                    return;
                }
                this.Width = 686;
                StopMeasure();
            }
        }

        private void ToggleMeasure(object sender, EventArgs e)
        {
            // The button's text tells which state is current: the stopped text starts a
            // measurement, any other text stops it.
            if (browseButton.Text == StringTable.qb(-415054321))
            {
                StartMeasure();
                return;
            }
            StopMeasure();
        }

        private void StartMeasure()
        {
            // A positive interval value takes the count value as the setpoint; otherwise the delay
            // value is used.
            if ((double)intervalUpDown.Value > 0)
                powerSetpoint = (double)countUpDown.Value;
            else
                powerSetpoint = (double)delayUpDown.Value;

            autoStart = true;
            string valeur = powerSetpoint.ToString();
            // The command is the interval text box content, a separator and the setpoint; the same
            // string is shown in the path box below.
            SendCommand(intervalTextBox.Text + StringTable.qb(-414996778) + valeur);
            browseButton.Text = StringTable.qb(-415054333);
            // logTimer stays enabled until StopMeasure turns it off.
            logTimer.Enabled = true;
            filePathTextBox.Visible = true;
            filePathTextBox.Text = intervalTextBox.Text + StringTable.qb(-414996778) + valeur;
        }

        /// <summary>
        /// Reverses StartMeasure's display changes and stops logTimer; no command is sent to the
        /// device.
        /// </summary>
        private void StopMeasure()
        {
            logTimer.Enabled = false;
            browseButton.Text = StringTable.qb(-415054321);
            filePathTextBox.Visible = false;
        }
    }
}
