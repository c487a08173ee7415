/*
 * Replays a saved command file to the laser, refreshes the form's controls and status labels from
 * the device's replies, and runs a timer-driven parameter sequence that writes to a CSV log.
 * StartLogging opens logWriter, builds tab_commandes_extra with a same-sized tab_reponses_extra,
 * resets commandIndex, sets laserParams to Start and raises isBusy. After that, each call of
 * OnSequenceTimerTick runs one RunSequenceStep while isBusy is set. The steps share maxValue,
 * currentValue, minValue, lastUpdate and laserParams across ticks. OpenLogFile and ToggleLogging
 * keep a separate log path keyed on bufferLogging, and both paths write through the same logWriter
 * field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace BelsaTia
{
    public partial class LNCCInterface : Form
    {
        /// <summary>
        /// Charger des paramètres depuis un fichier .txt (paramètres de sauvegarde)
        /// </summary>
        private void ImportCommandFile()
        {
            // Clearing the name first means the length check below only passes when the user has
            // picked a file in this dialog.
            openFileDialog.FileName = string.Empty;
            if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Length > 0)
            {
                // Lire le texte entier
                var text_fichier = File.ReadAllText(openFileDialog.FileName);

                // Recuperer les commandes (une par ligne)
                var commandes_list = text_fichier.Split(new char[2] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

                // Décoder chaque ligne
                var commandes_list_2 = new string[commandes_list.Length];
                for (int i = 0; i < commandes_list.Length; i++)
                {
                    // Line i is decoded with its own index. This pairs with the EncodeText calls
                    // in RunSequenceStep, which number lines from commandIndex, and StartLogging
                    // resets commandIndex to 0. Because RemoveEmptyEntries drops the empty pieces
                    // that "\r\n" leaves, indices count only non-empty lines.
                    commandes_list_2[i] = DecodeText(commandes_list[i], i);
                    // Every space is removed, not only the outer ones, so a decoded "MODE = ON" is
                    // sent as "MODE=ON". The identity line is compared after the same stripping.
                    commandes_list_2[i] = commandes_list_2[i].Trim().Replace(" ", "");
                }

                // Comparer le numero de série
                if (commandes_list_2.Length > 0 && (commandes_list_2[0] == deviceIdentity || commandes_list_2[0] == "TOUS_LES_LASERS"))
                {
                    // Envoyer la première commande -> simulation mode par défaut
                    Send(MODE + "=" + "SIM");

                    // Recuperer le lock des ports externes
                    var lock_ext_ports2 = Send(LOCK_EXT_PORST);
                    // If the reply does not parse, TryParse leaves 0 here, and neither port loop
                    // sends anything.
                    uint lock_ext_ports = 0;
                    UInt32.TryParse(lock_ext_ports2, out lock_ext_ports);

                    // Envoyer les commandes des ports externes (quel que soit leur locking)
                    for (byte i = 0; i < 6; i++)
                    {
                        // Bit i selects external port i+1. For example, a reply of "5" sets bits 0
                        // and 2, so the command goes to ports 1 and 3.
                        if ((lock_ext_ports & (1 << i)) > 0)
                        {
                            // The port number is appended as text, so i = 0 produces X0 + "1" +
                            // E_COMMAND.
                            Send(X0 + (i + 1).ToString() + E_COMMAND);
                        }
                    }

                    // Envoyer les commandes suivantes
                    for (int i = 1; i < commandes_list_2.Length; i++)
                    {
                        Send(commandes_list_2[i]);
                    }

                    // The closing commands go only to ports whose lock bit was set in the earlier
                    // reply, using the same mask as before the replay.
                    if (!interface_interne)
                    {
                        // Renvoyer l'ancien état de X0? avec DONE si le lock est actif
                        Send(EDONE);
                        for (byte i = 0; i < 6; i++)
                        {
                            if ((lock_ext_ports & (1 << i)) > 0)
                            {
                                Send(X0 + (i + 1).ToString() + DONE);
                            }
                        }
                    }

                    // Both outcomes are reported in commandTextBox instead of a dialog. A file
                    // with no non-empty lines counts as a wrong serial number.
                    commandTextBox.Text = "Config. loaded";
                }
                else
                {
                    commandTextBox.Text = "wrong serial num";
                }

                saveButton.Focus();
            }
        }
        /// <summary>
        /// Fonction pour gérrer les raccourcis dans les textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleClipboardShortcuts(object sender, KeyEventArgs e)
        {

            // Enter forwards the same sender and key arguments to OnCommandEntered. The checks
            // that follow are separate ifs, so one key event can trigger more than one branch.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter) OnCommandEntered(sender, e);
            if (e.Control && e.KeyCode == Keys.V)
            {
                // The clipboard actions always target commandBox, whichever control raised the
                // event.
                commandBox.Paste();
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                commandBox.Copy();
            }
            if (e.Control && e.KeyCode == Keys.X)
            {
                commandBox.Cut();
            }
        }
        /// <summary>
        /// Test si le port COM ou USB laser est actif
        /// </summary>
        /// <returns></returns>
        private bool IsPortOpen()
        {
            // USB takes precedence over Ethernet, and Ethernet over serial, so only the first flag
            // that is set decides which open state is returned.
            if (IsUSB) return Comb.IsOpen;
            else if (IsEthernet) return Port_ethernet_isopen;
            else return Port_serie_isopen;
        }
        /// <summary>
        /// Lecture de tous les paramètres
        /// </summary>
        public void maj_interface()
        {
            // Désactiver le système de mise à jour
            shutterRadio.CheckedChanged -= aom1ON_CheckedChanged;

            // Mode d'asservissement
            var control = Send(CONTROL);
            // Replies other than OFF, ON or ACC leave both radios as they were. ACC only ever sets
            // aom1_direct_mode to true; OFF and ON leave it unchanged.
            if (control == "OFF")
            {
                gaRadio.Checked = true;
            }
            else if (control == "ON")
            {
                shutterRadio.Checked = true;
            }
            else if (control == "ACC")
            {
                shutterRadio.Checked = true;
                aom1_direct_mode = true;
            }

            // The handler is re-attached only after the radio has been set, so the change that
            // comes from the device reply does not run aom1ON_CheckedChanged.
            shutterRadio.CheckedChanged += aom1ON_CheckedChanged;

            // Only fmRadio2's handler is detached around this update. A reply other than OFF or ON
            // changes neither radio.
            fmRadio2.CheckedChanged -= aom1OFF_CheckedChanged;
            var MODE_analog = Send(MODE);
            if (MODE_analog == "OFF")
            {
                fmRadio1.Checked = true;
            }
            else if (MODE_analog == "ON")
            {
                fmRadio2.Checked = true;
            }


            fmRadio2.CheckedChanged += aom1OFF_CheckedChanged;

            // LOCK
            if (Send(LOCK1) == "OFF")
            {
                // Any reply other than "OFF", error text included, takes the Locked branch below.
                saveButton2.Text = ("Unlocked");
                saveButton2.BackColor = Color.Orange;
                shutter1Switch.Checked = false;
            }
            else
            {
                saveButton2.Text = ("Locked");
                saveButton2.BackColor = Color.LightGreen;
                shutter1Switch.Checked = true;
            }

            if (Send(LOCK2) == "OFF")
            {
                loadButton.Text = ("Unlocked");
                loadButton.BackColor = Color.Orange;
                shutter2Switch.Checked = false;
            }
            else
            {
                loadButton.Text = ("Locked");
                loadButton.BackColor = Color.LightGreen;
                shutter2Switch.Checked = true;
            }

            // SAFETY
            if (Send(SAFETY) == "OFF")
            {
                shutter3Switch.Checked = false;
            }
            else
            {
                shutter3Switch.Checked = true;
            }
            // SAFETY2 is queried only while shutter4Switch is visible. Otherwise the switch keeps
            // its previous state and no command is sent.
            if (shutter4Switch.Visible == true)
            {
                if (Send(SAFETY2) == "OFF")
                {
                    shutter4Switch.Checked = false;
                }
                else
                {
                    shutter4Switch.Checked = true;
                }
            }

            // MDA
            if ((activeOptions & options.MDA) == options.MDA)
            {
                // The test checks that all bits of options.MDA are set in activeOptions.
                string answer;
                answer = Send(MDA);
                if (answer.Contains("%"))
                {
                    answer = answer.Split('%')[0];
                    mdaTextBox.Text = answer;
                    mdaTrackBar.ValueChanged -= mdual1fib1_pwr_ValueChanged;
                    mdaTrackBar.Value = (int)Convert.ToDouble(answer, numberFormat);
                    mdaTrackBar.ValueChanged += mdual1fib1_pwr_ValueChanged;
                }
                else
                {
                    mdaTextBox.Text = "OFF";
                    // This branch sets the track bar without detaching
                    // mdual1fib1_pwr_ValueChanged, so that handler runs if the value was not
                    // already 0.
                    mdaTrackBar.Value = 0;
                }
            }
            if ((activeOptions & options.MDA_analog) == options.MDA_analog)
            {
                mdaCheckBox.Visible = true;
                // The box is ticked only for an exact "ON" reply.
                mdaCheckBox.Checked = Send(MDA_ANALOG_LOCKING) == "ON";
            }
            else
            {
                mdaCheckBox.Visible = false;
            }

            if ((activeOptions & options.MDB) == options.MDB)
            {
                string answer;
                answer = Send(MDB);
                if (answer.Contains("%"))
                {
                    // Same parsing as the MDA reply: the text before the first "%" goes to the
                    // text box, and the truncated value goes to mdbTrackBar while its handler is
                    // detached.
                    answer = answer.Split('%')[0];
                    mdbTextBox.Text = answer;
                    mdbTrackBar.ValueChanged -= mdual1fib2_pwr_ValueChanged;
                    mdbTrackBar.Value = (int)Convert.ToDouble(answer, numberFormat);
                    mdbTrackBar.ValueChanged += mdual1fib2_pwr_ValueChanged;
                }
                else
                {
                    mdbTextBox.Text = "OFF";
                    // As in the MDA branch, mdual1fib2_pwr_ValueChanged stays attached when the
                    // value is set to 0.
                    mdbTrackBar.Value = 0;
                }
            }
            if ((activeOptions & options.MDB_analog) == options.MDB_analog)
            {
                mdbCheckBox.Visible = true;
                mdbCheckBox.Checked = Send(MDB_ANALOG_LOCKING) == "ON";
            }
            else
            {
                mdbCheckBox.Visible = false;
            }


            // Activation des canaux externes
            fm1Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM1_on_CheckedChanged);
            Send(X1);
            // The switch takes its state from the reply to the second X1 query.
            fm1Switch.Checked = Send(X1) == "ON";
            fm1Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM1_on_CheckedChanged);

            fm2Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM2_on_CheckedChanged);
            fm2Switch.Checked = Send(X2) == "ON";
            fm2Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM2_on_CheckedChanged);

            fm3Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM3_on_CheckedChanged);
            fm3Switch.Checked = Send(X3) == "ON";
            fm3Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM3_on_CheckedChanged);

            fm4Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM4_on_CheckedChanged);
            fm4Switch.Checked = Send(X4) == "ON";
            fm4Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM4_on_CheckedChanged);

            fm5Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM5_on_CheckedChanged);
            fm5Switch.Checked = Send(X5) == "ON";
            fm5Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM5_on_CheckedChanged);

            fm6Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM6_on_CheckedChanged);
            fm6Switch.Checked = Send(X6) == "ON";
            fm6Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FLPM6_on_CheckedChanged);

            // Activer les ports externess 
            ga1Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FSTM1_on_CheckedChanged);
            // The number is appended as text to the command, so this sends LOCK_EXT_PORST + "1".
            // Only ports 1 to 4 are mirrored here, through ga1Switch to ga4Switch.
            ga1Switch.Checked = Send(LOCK_EXT_PORST + 1) == "ON";
            ga1Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FSTM1_on_CheckedChanged);

            ga2Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FSTM2_on_CheckedChanged);
            ga2Switch.Checked = Send(LOCK_EXT_PORST + 2) == "ON";
            ga2Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FSTM2_on_CheckedChanged);

            ga3Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FSTM3_on_CheckedChanged);
            ga3Switch.Checked = Send(LOCK_EXT_PORST + 3) == "ON";
            ga3Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FSTM3_on_CheckedChanged);

            ga4Switch.CheckedChanged -= new JCS.ToggleSwitch.CheckedChangedDelegate(FSTM4_on_CheckedChanged);
            ga4Switch.Checked = Send(LOCK_EXT_PORST + 4) == "ON";
            ga4Switch.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(FSTM4_on_CheckedChanged);
        }

        /// <summary>
        /// Met à jour les différents textBoxs
        /// </summary>
        private void UpdateStatusIndicators()
        {
            // Display la puissance actuelle et le mode
            mainStatusLabel.Text = ((Send(ITEN)));
            // The label shows the raw reply. Only the replies listed below change its colour; any
            // other reply keeps the previous BackColor.
            string s = mainStatusLabel.Text;
            // Mettre les couleurs
            if (s == "Internal")
            {
                mainStatusLabel.BackColor = Color.Orange;
            }
            else if (s == "Unknown request")
            {
                mainStatusLabel.BackColor = Color.Orange;
            }
            else if (s == "En verrouillage")
            {
                mainStatusLabel.BackColor = Color.LightGreen;
            }
            else if (s == "Diode defaillante!")
            {
                mainStatusLabel.BackColor = Color.OrangeRed;
            }
            else if (s == "Unknown answer")
            {
                mainStatusLabel.BackColor = Color.Orange;
            }
            else if (s == "Security Level")
            {
                mainStatusLabel.BackColor = Color.Orange;
            }
            // -> simulation
            if (Send(SIM_OUT) == "ON")
            {
                // Only an exact "ON" reply means simulation. Any other reply, error text included,
                // is shown as Power Mode.
                elapsedStatusLabel.Text = "Simulation";
                elapsedStatusLabel.BackColor = Color.LightGreen;
            }
            else
            {
                elapsedStatusLabel.Text = "Power Mode";
                elapsedStatusLabel.BackColor = Color.OrangeRed;
            }
            // -> safety OFF
            if (Send(SAFETY_SD_OUT) == "ON")
            {
                // As with SIM_OUT, only an exact "ON" reply is shown as SM_FREE.
                modeStatusLabel.Text = "SM_FREE";
                modeStatusLabel.BackColor = Color.LightGreen;
            }
            else
            {
                modeStatusLabel.Text = "SM_LOCKED";
                modeStatusLabel.BackColor = Color.Orange;
            }
        }

        /// <summary>
        /// Mettre à jour
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSequenceTimerTick(object sender, EventArgs e)
        {
            // The status labels are refreshed on every tick, whether or not a sequence or a log
            // row is pending.
            UpdateStatusIndicators();

            // The time is taken after the status queries, just before the sequence step and log
            // row run.
            date_debut_maj = DateTime.Now;

            if (isBusy)
            {
                // Runs exactly one state of the sequence per tick. Long phases such as the ramps
                // therefore advance by one increment per tick.
                RunSequenceStep();
            }
            if (isConnected)
            {
                // A log row is written only on ticks where isConnected has been set, and
                // record_data_func clears it again.
                record_data_func();
            }
        }

        /// <summary>
        /// Answers the row request raised by timer_log_Tick: runs the next step of a command-file
        /// replay, reads every column command and writes the log row.
        /// </summary>
        private void record_data_func()
        {
            // The flag is cleared first, so each time it is raised produces exactly one row.
            isConnected = false;
            if (exportDisabled)
            {
                loop_function();
            }
            // Reply i is stored at index i, so the reply array must match the command array in
            // length. StartLogging allocates both together.
            for (int i = 0; i < tab_commandes_extra.Length; i++)
            {
                tab_reponses_extra[i] = Send(tab_commandes_extra[i]);
            }
            execute_log();
        }

        /// <summary>
        /// Enregistrer les sorties de la photodiodes
        /// </summary>
        private void RunSequenceStep()
        {
            // Holds elapsed time for the states that compare against lastUpdate.
            TimeSpan timeused;
            switch (laserParams)
            {
                // Writes one "command, reply" line for each entry of tabsend, then the column
                // header line for the row log. Each line is encoded with the running commandIndex
                // so that ImportCommandFile can decode it line by line.
                case LaserParams.Start:
                    // Ajouter tous les paramètres
                    var tabsend = new string[] {XET, X0T, X1T, X2T, X3T, X4T, X5T, X6T,
                        MODET, LOCK1T, CONTROLT,
                        ABC1T, MDAT, HCD1T, ISAFE1T, MDA_ANALOG_LOCKING_T, ANALOG_1_PIN_7_T,
                        XS1T, MDBT, ACCT, ACC_ANALOG_LOCKING_T, ANALOG_1_PIN_11_T,
                        PDAT, GETPT, SKEWT, GETST, CCURVET,
                        SPT, PDBT, LOCK2T, ABC2T, MAINTENANCET,
                        MDB_ANALOG_LOCKING_T, XS2T, HCD2T, ISAFE2T, HCT,
                        CDCT, SAFETYT, ANALOG_2_PIN_7_T, ANALOG_2_PIN_11_T, OUTPUT_INDICATORT,
                         LOCK_EXT_PORST, "CH_LOCK_VOLT","Volt","Set_Point_Diode_1","Set_point_Diode_2"};

                    foreach (var command in tabsend)
                    {
                        var message = command;
                        message = message + ", " + Send(message);
                        logWriter.WriteLine(EncodeText(message, commandIndex));
                        commandIndex++;
                    }

                    // At access level 4 the sequence stops right after the parameter dump, and no
                    // header line is written.
                    if (accessLevel == 4)
                    {
                        desenclenche_log_all();
                        commandTextBox.Text = "TIME OUT";
                    }
                    else
                    {
                        // For columns A and B the header is REM + "A, B, ", with a trailing
                        // separator after the last column.
                        var message2 = REM;
                        for (int k = 0; k < tab_commandes_extra.Length; k++)
                        {
                            message2 = message2 + tab_commandes_extra[k];
                            message2 = message2 + ", ";
                        }
                        logWriter.WriteLine(EncodeText(message2, commandIndex));
                        commandIndex++;
                        laserParams = LaserParams.Check_last_read;
                    }
                    break;
                case LaserParams.wait_read_writed_flag:
                    // The text after the first four characters of the SPOW reply is read as an
                    // integer. A reply of four characters or fewer, or a tail that is not a
                    // number, makes the catch set ok to 253.
                    var answer = Send(SPOW);
                    int ok;
                    try
                    {
                        answer = answer.Substring(4);
                        ok = Convert.ToInt32(answer);
                    }
                    catch
                    {
                        ok = 253;
                    }
                    // A result of 253 ends the sequence through Read_wgood. A result of 251 or 252
                    // keeps waiting here until more than 15 seconds have passed since lastUpdate
                    // was set in Check_last_read. Any other result goes back to Check_last_read,
                    // which queries PDA again.
                    if (ok == 253)
                    {
                        laserParams = LaserParams.Read_wgood;
                    }
                    else
                    {
                        if (ok == 251 || ok == 252)
                        {
                            timeused = DateTime.Now.Subtract(lastUpdate);
                            if (timeused.TotalSeconds > 15)
                            {
                                laserParams = LaserParams.Read_wgood;
                            }
                        }
                        else
                        {
                            laserParams = LaserParams.Check_last_read;
                        }
                    }
                    break;
                case LaserParams.Check_last_read:
                    // Starts the clock that wait_read_writed_flag and Arrive_to_test_area measure
                    // against.
                    lastUpdate = DateTime.Now;
                    if (Send(PDA).Contains("Diode defaillante!"))
                    {
                        Send(Read_reset);
                        laserParams = LaserParams.wait_read_writed_flag;
                    }
                    else
                    {
                        Send(SCON);
                        try
                        {
                            // If any parse fails, the state is set to Error2 and the rest of this
                            // step is skipped.
                            pollIntervalIndex = Convert.ToInt32(SendAndParse(SPEEDC), numberFormat);
                            // The four values are parsed in order. If any parse fails, none of the
                            // commands below are sent.
                            powerValue = Convert.ToDouble(SendAndParse(PSET), numberFormat);
                            currentValue = Convert.ToDouble(SendAndParse(CCURVE), numberFormat);
                            minValue = Convert.ToDouble(SendAndParse(BTEMPSET), numberFormat);
                        }
                        catch
                        {
                            laserParams = LaserParams.Error2;
                            break;
                        }
                        // lancement de la courbe de recalibration
                        if (accessLevel == 1 || accessLevel == 3)
                        {
                            Send(SCFF);
                            laserParams = LaserParams.Error;
                        }
                        else
                        {
                            Send(SPEED + pollIntervalIndex.ToString());
                            Send(PWSET + powerValue.ToString(numberFormat));
                            // The ramp starts 2 below the read value. For example, currentValue
                            // 30.5 gives maxValue 28.5, which is sent after ITEN.
                            maxValue = currentValue - 2d;
                            Send(ITEN + maxValue.ToString(numberFormat));
                            laserParams = LaserParams.Arrive_to_test_area;
                        }
                    }
                    break;
                case LaserParams.Arrive_to_test_area:
                    // Elapsed time since Check_last_read set lastUpdate.
                    TimeSpan time_spend = DateTime.Now.Subtract(lastUpdate);
                    answer = SendAndParse(SPOW);
                    if (answer == "1")
                    {
                        isAutoMode = true;
                        laserParams = LaserParams.Go_Down_2_50;
                        // The 40 and 20 minutes add 3600 seconds to the time already spent. For
                        // example, 12.7 s gives 3612.7, which the cast truncates to 3612.
                        updateCount = (int)(time_spend.TotalSeconds + 40d * 60d + 20d * 60d);

                    }
                    else if (answer != "-1")
                    {
                        laserParams = LaserParams.Error3;
                    }
                    // After 5 minutes the ramp starts anyway. This check runs after the reply
                    // checks, so it also overrides an Error3 set earlier in this same tick, and in
                    // that case updateCount is left unchanged.
                    if (time_spend > new TimeSpan(0, 5, 0))
                    {
                        isAutoMode = true;
                        laserParams = LaserParams.Go_Down_2_50;
                    }
                    break;
                case LaserParams.Go_Down_2_50:
                    if (isAutoMode)
                    {
                        // The ramp climbs by 0.01 per tick until maxValue reaches currentValue +
                        // 2, then falls by 0.01 per tick until it reaches currentValue - 2.
                        // Starting from currentValue - 2, that is roughly 400 ticks up and 400
                        // down; the exact count can differ by one because of floating-point
                        // accumulation.
                        maxValue += .01;
                        isAutoMode = maxValue < (currentValue + 2d);
                    }
                    else
                    {
                        maxValue -= .01;
                        if (maxValue <= currentValue - 2d)
                        {
                            isAutoMode = true;
                            laserParams = LaserParams.go_down_2_50;
                        }
                    }
                    // Uses two decimals with numberFormat so the decimal separator does not depend
                    // on the PC locale. The earlier ITEN send in Check_last_read also uses
                    // numberFormat, without the two-decimal format.
                    Send(ITEN + maxValue.ToString(".00", numberFormat));
                    // With the ".00" format, a value below 1 has no leading digit: 0.5 is sent as
                    // ".50".
                    break;
                case LaserParams.go_down_2_50:
                    if (isAutoMode)
                    {
                        maxValue += .01;
                        isAutoMode = maxValue < (currentValue + 2d);
                    }
                    else
                    {
                        // Same up-and-down cycle as Go_Down_2_50. Only the state reached when the
                        // cycle ends is different.
                        maxValue -= .01;
                        if (maxValue <= currentValue - 2d)
                        {
                            isAutoMode = true;
                            // Integer arithmetic raises the index by 2 percent, rounded down. For
                            // example, 250 becomes 255, while 40 stays 40 because 4080 / 100 is
                            // 40.
                            Send(SPEED + (pollIntervalIndex * 102 / 100).ToString());
                            Send(SCON);
                            laserParams = LaserParams.wait_stabilisation;
                        }
                    }
                    Send(ITEN + maxValue.ToString(".00", numberFormat));
                    break;
                case LaserParams.wait_stabilisation:
                    // This third up-and-down cycle runs before the final step.
                    if (isAutoMode)
                    {
                        maxValue += .01;
                        isAutoMode = maxValue < (currentValue + 2d);
                    }
                    else
                    {
                        maxValue -= .01;
                        if (maxValue <= currentValue - 2d)
                        {
                            isAutoMode = true;
                            laserParams = LaserParams.go_up_speed_2080c;
                        }
                    }
                    Send(ITEN + maxValue.ToString(".00", numberFormat));
                    break;
                case LaserParams.go_up_speed_2080c:
                    // SPEED is sent with no value appended here, unlike the earlier SPEED
                    // commands.
                    Send(SPEED);
                    Send(SCON);
                    // For example, currentValue 30.5 and minValue 1.25 give 31.75, which is sent
                    // as "31.75".
                    maxValue = currentValue + minValue;
                    Send(ITEN + maxValue.ToString(".00", numberFormat));
                    Send(SCFF);
                    laserParams = LaserParams.Error;
                    // Restarts the clock, so the 20-minute limit in Error counts from the end of
                    // the ramps.
                    lastUpdate = DateTime.Now;
                    break;
                case LaserParams.Error:
                    timeused = DateTime.Now.Subtract(lastUpdate);
                    // At access level 3 this limit never applies, so the state machine stays in
                    // Error on every later tick.
                    if (timeused > new TimeSpan(0, 20, 0) && accessLevel != 3)
                    {
                        desenclenche_log_all();
                        commandTextBox.Text = "TIME OUT";
                    }
                    break;
                case LaserParams.Read_wgood:
                    // This state and the two that follow stop the logging and set the message on
                    // each tick they are reached.
                    desenclenche_log_all();
                    commandTextBox.Text = "Diode defaillante!";
                    break;
                case LaserParams.Error2:
                    desenclenche_log_all();
                    commandTextBox.Text = "TIME OUT";
                    break;
                case LaserParams.Error3:
                    // Error3 first sends the same final value that go_up_speed_2080c sends,
                    // currentValue + minValue, before stopping the logging.
                    maxValue = currentValue + minValue;
                    Send(ITEN + maxValue.ToString(".00", numberFormat));
                    desenclenche_log_all();
                    commandTextBox.Text = "TIME OUT";
                    break;
            }
            timeused = DateTime.Now.Subtract(date_debut);
        }

        /// <summary>
        /// Enregistrer les sorties de la photodiodes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleLogging(object sender, EventArgs e)
        {
            // Any exception from opening or stopping is caught and discarded, so a failure shows
            // no message.
            try
            {
                // bufferLogging selects the direction: OpenLogFile sets it to true, so the next
                // click takes the stop branch.
                if (!bufferLogging)
                {
                    OpenLogFile();
                }
                else
                {
                    arrete_log_fichier();
                }
            }
            catch { }
        }

        /// <summary>
        /// Créer un enregistrement sur l'ordinateur
        /// </summary>
        private void OpenLogFile()
        {
            date_debut = DateTime.Now;
            // The fields are not zero-padded. For example, 7 March at 14:05 gives "3_7_14h5".
            var file_name = DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "h" + DateTime.Now.Minute;
            string file_name_all;
            // The switch has only the default branch, so every value of type takes this path.
            switch (type)
            {
                case "COM":
                default:
                    if (IsUSB) file_name_all = deviceIdentity + "_" + file_name + "min.csv";
                    else file_name_all = PortRS232 + "_" + file_name + "min.csv";

                    // The identity is prepended to a name that, over USB, already starts with it,
                    // and ".csv" is appended again when the file is opened. For example, identity
                    // ID gives "ID_ID_3_7_14h5min.csv.csv".
                    file_name_all = deviceIdentity + "_" + file_name_all;

                    // An empty or missing exportTarget falls back to the current directory.
                    if (Directory.Exists(exportTarget) && exportTarget != string.Empty)
                    {
                        // If the name is taken, the suffixes _2, _3 and so on are tried until the
                        // first free one, so an existing log is never overwritten.
                        if (File.Exists(exportTarget + "\\" + file_name_all + ".csv"))
                        {
                            var i = 2;
                            while (File.Exists(exportTarget + "\\" + file_name_all + "_" + i.ToString() + ".csv")) i++;
                            file_name_all += "_" + i.ToString();
                        }
                        logWriter = (new StreamWriter(exportTarget + "\\" + file_name_all + ".csv"));
                    }
                    else
                    {
                        if (File.Exists(Directory.GetCurrentDirectory() + "\\" + file_name_all + ".csv"))
                        {
                            var i = 2;
                            while (File.Exists(Directory.GetCurrentDirectory() + "\\" + file_name_all + "_" + i.ToString() + ".csv")) i++;
                            file_name_all += "_" + i.ToString();
                        }
                        // The path is relative, so it resolves against the current directory
                        // checked above.
                        logWriter = (new StreamWriter(file_name_all + ".csv"));
                    }
                    // The header uses tab_commandes_extra as StartLogging last set it, with each
                    // name followed by ", ".
                    var messagetowrite = REM;
                    for (int i = 0; i < tab_commandes_extra.Length; i++)
                    {
                        messagetowrite += tab_commandes_extra[i];
                        messagetowrite += ", ";
                    }
                    logWriter.WriteLine(messagetowrite);
                    // The flush puts the header on disk right away, before any row is written.
                    logWriter.Flush();
                    debugButton.Text = "STOP";
                    bufferLogging = true;
                    break;
            }
        }
        /// <summary>
        /// Créer un enregistrement sur l'ordinateur
        /// </summary>
        private void StartLogging(string path)
        {
            date_debut = DateTime.Now;
            // An open buffer log is stopped before logWriter is given a new writer.
            if (bufferLogging) arrete_log_fichier();
            Send(SSTT);
            Send(SCON);
            logWriter = (new StreamWriter(path));
            // Restarting at 0 keeps the line indices used by EncodeText in step with the ones
            // ImportCommandFile passes to DecodeText.
            commandIndex = 0;
            tab_commandes_extra = new string[] {
                S0 + NA1,
                S0 + NT1,
                S0 + TRK,
                S0 + LKL,
                S0 + NA2,
                S0 + NT2,
            S0 + LCF,
            S0 + DOU3,
            S0 + ML,
            S0 + CDN,
            S0 + CDA,
            S0 + OPF,
            W3H};
            // The reply array is sized from the command list, so record_data_func can fill it
            // index for index.
            tab_reponses_extra = new string[tab_commandes_extra.Length];



            // updateCount is 1200 at access level 1 and 3900 otherwise. Arrive_to_test_area can
            // later overwrite it with the elapsed time plus 3600.
            if (accessLevel == 1)
            {
                updateCount = 1200;
            }
            else
            {
                updateCount = 3900;
            }
            // Starting in Start makes the first sequence step dump every parameter before any ramp
            // begins.
            laserParams = LaserParams.Start; // Executer la sequence pour récuperer tous les paramètres. 

            // The interval is in milliseconds, so 1000 means one second.
            logTimer.Interval = 1000d;
            // Setting this last means OnSequenceTimerTick runs no step until the writer, arrays
            // and state above are all ready.
            isBusy = true;
        }
    }
}
