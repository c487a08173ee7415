/*
 * Runs a scripted logging session and handles the form's controls for a device driven by short
 * text commands. enclenche_log_all reads a command file whose first kept line names the log
 * columns, opens logWriter, fills commandQueue and enables commandTimer; each loop_function call
 * then runs one step, and desenclenche_log_all_ext ends the run once queueIndex passes the end.
 * execute_log builds rows of elapsed time and stored replies and writes them while bufferLogging,
 * exportDisabled or isBusy is set. The other handlers turn switches, sliders and typed text into
 * Send calls and read values back, move, fold or pin the form, and on closing stop the logs, close
 * the related child forms and close the link.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.IO;

namespace BelsaTia
{
    public partial class LNCCInterface : Form
    {
        #region Fonctions à modifier du menu

        /// <summary>
        /// Starts a script run: it writes to chemin and reads the script from param, or from a file
        /// dialog when param is empty. It stops any file log first because every log mode shares
        /// logWriter. Nothing is sent from the script here; it only fills commandQueue, queueIndex,
        /// timerTick, sequenceNumber and the column arrays that loop_function and execute_log use.
        /// </summary>
        private void enclenche_log_all(string chemin, string param)
        {
            int nb_lignes = 0;
            // logWriter is the only log writer, so an open file log is closed first. Otherwise its
            // writer would be replaced while still open.
            if (bufferLogging == true)
            {
                arrete_log_fichier();
            }
            // The same "em=0" is sent again by both stop methods, so a run starts and ends with
            // it.
            Send("em=0");

            // The writer is opened before the script is read, so the early return below must close
            // it. StreamWriter(path) creates or overwrites the file, so even a run that does not
            // start leaves an empty log at chemin.
            logWriter = new System.IO.StreamWriter(chemin);

            string exel_s = string.Empty;
            // An empty param means the user picks the file. FileName is cleared so an earlier
            // choice is not offered again. On cancel, exel_s stays empty, splits into one empty
            // line, is filtered to nothing and hits the early return.
            if (param == string.Empty)
            {
                openFileDialog.FileName = string.Empty;
                if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Length > 0)
                {
                    exel_s = System.IO.File.ReadAllText(openFileDialog.FileName);
                }
            }
            else
            {
                exel_s = System.IO.File.ReadAllText(param);
            }

            // The file is split on the platform newline, else on '\n'.
            if (exel_s.Contains(System.Environment.NewLine))
            {
                // With Windows line endings, splitting on the platform newline removes the whole
                // "\r\n". Without it, a plain '\n' split still gives one entry per line.
                commandQueue = exel_s.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
            }
            else
            {
                commandQueue = exel_s.Split('\n');
            }

            // Empty lines are dropped, such as the one a trailing newline leaves, so they are
            // neither sent nor counted as steps.
            commandQueue = commandQueue.Where(x => !string.IsNullOrEmpty(x)).ToArray();

            // Lines starting with "//" are removed before the header is taken, so a comment may
            // come before the header line.
            commandQueue = commandQueue.Where(x => !x.StartsWith("//")).ToArray();
            // A cancelled dialog or a file with no step after the header starts nothing.
            if (commandQueue.Length < 2)
            {
                logWriter.Close();
                return;
            }

            // The header is a comma list of column commands: "X1,X2" makes two columns, and the
            // header row below becomes "Time;X1;X2;".
            tab_commandes_extra = commandQueue[0].Split(',');

            // One reply slot per column, index-aligned with tab_commandes_extra; execute_log reads
            // these slots and other code fills them.
            tab_reponses_extra = new string[tab_commandes_extra.Length];

            // Only "Wait" lines add to the tick count. The number after '=' is parsed as an int,
            // so "Wait=3" adds 3 to nb_lignes.
            string[] tab_lignes = commandQueue.Where(x => x.StartsWith("Wait")).ToArray();

            for (int i = 0; i < tab_lignes.Length; i++)
            {
                nb_lignes += Convert.ToInt32(tab_lignes[i].Split('=')[1]);
            }

            //write the identifiers
            string elem = "Time;";
            // Each column name is followed by ';', matching the trailing ';' that execute_log puts
            // after each value.
            for (int i = 0; i < tab_commandes_extra.Length; i++)
            {
                elem += tab_commandes_extra[i];
                elem += ";";
            }

            logWriter.WriteLine(elem);

            // date_debut is the origin of the elapsed-time column in every row.
            date_debut = System.DateTime.Now;
            // During a run, logTimer ticks every second unless a "Delay=" step changes it; both
            // stop methods restore log_interval.
            logTimer.Interval = 1000;
            // Index 0 is the header, so execution starts at the first real step.
            queueIndex = 1;
            // -1 means no wait is in progress; loop_function loads the wait count only when it
            // sees -1.
            timerTick = -1;

            // Total ticks needed = every kept line except the header, plus all wait counts. With a
            // header, "GO=0", "Wait=3" and "AB=0", commandQueue has 4 lines and nb_lignes is 3, so sequenceNumber = 4
            // + 3 - 1 = 6.
            sequenceNumber = commandQueue.Length + nb_lignes - 1;

            // exportDisabled marks a script run in progress: execute_log writes rows for it,
            // timer_log_Tick counts it as a log mode, and FormClosing uses it to end the run.
            exportDisabled = true;

            // The timer is enabled last, once every field it relies on is set.
            commandTimer.Enabled = true;
        }
        /// <summary>
        /// Ends the encoded log mode that isBusy marks. isBusy is cleared first, so execute_log
        /// stops writing encoded rows and typed commands are accepted again. The writer is then
        /// closed and "em=0" and "su=0" are sent. commandTimer is not touched here.
        /// </summary>
        private void desenclenche_log_all()
        {
            isBusy = false;
            logWriter.Close();
            Send("em=0");
            Send("su=0");

            // Restores the normal logging period that the run had set to 1000 ms.
            logTimer.Interval = log_interval;

        }
        /// <summary>
        /// Ends a script run. The command timer is stopped first so no further step is taken after
        /// the writer closes. exportDisabled is cleared so no more rows are written.
        /// </summary>
        private void desenclenche_log_all_ext()
        {
            commandTimer.Enabled = false;
            exportDisabled = false;
            logWriter.Close();
            Send("em=0");

            logTimer.Interval = log_interval;
        }
        /// <summary>
        /// Ends the plain file log. bufferLogging is cleared before the close so execute_log no
        /// longer chooses to write, and the button caption is reset from the string table.
        /// </summary>
        private void arrete_log_fichier()
        {
            bufferLogging = false;
            logWriter.Close();
            debugButton.Text = StringTable.qb(-415004716);
        }

        #endregion



        #region fonctions relatives aux timers
        /// <summary>
        /// Builds one log row: elapsed time, then the last reply stored for each column command,
        /// then any pending reply in lastCommand.
        /// </summary>
        private void execute_log()
        {
            // The row starts empty and grows as "time;col1;col2;...;[lastCommand;]".
            string W2log = string.Empty;

            // Elapsed time since the run started; a run that starts at 10:00:00 and is read at
            // 11:02:05 gives 1 h 2 min 5 s.
            TimeSpan t = DateTime.Now.Subtract(date_debut);
            // Days are folded into hours, so 1 day 2 h 5 min 7 s is written as "26,5,7;", with ','
            // inside the field and ';' between fields.
            W2log = W2log + (t.Days * 24 + t.Hours).ToString() + "," + t.Minutes.ToString() + "," + t.Seconds.ToString() + ";";
            // i is declared outside the loop because its final value, the column count, is used
            // after it.
            int i = 0;
            for (; i < tab_commandes_extra.Length; i++)
            {
               // Concatenating a null slot adds nothing, so a column with no reply yet appears as
               // an empty field.
               W2log += tab_reponses_extra[i];
               W2log += ";";
            }

            // prise en compte du message de réponse de la dernière commande
            if (lastCommand != string.Empty)
            {
                // The pending reply is added once and cleared, so it appears in only one row.
                W2log = W2log + lastCommand + ";";
                lastCommand = string.Empty;
            }

            // A row is written only when there is at least one column and the last column's slot
            // is not exactly the empty string.
            if (i > 0)
            {
                if ("" != tab_reponses_extra[i - 1])
                {
                    // Both the plain file log and a script run write the unencoded row to the
                    // shared writer; Flush makes each row reach the file at once.
                    if (bufferLogging || exportDisabled)
                    {
                        logWriter.WriteLine(W2log);
                        logWriter.Flush();
                    }
                }
            }

            // In encoded mode, each row is passed to EncodeText with the running commandIndex,
            // which then grows by one, so each row gets a different index. This mode is skipped
            // when laserParams is LaserParams.Extended.
            if (isBusy && laserParams != LaserParams.Extended)
            {
                logWriter.WriteLine(EncodeText(W2log, commandIndex));
                commandIndex++;
                logWriter.Flush();
            }

        }

        /// <summary>
        /// Runs one script step per call at queueIndex and stops the run after the last step. It
        /// expects queueIndex to be in range; the end check below stops the run before queueIndex
        /// can pass the last line.
        /// </summary>
        private void loop_function()
        {
            string command = commandQueue[queueIndex];
            if (command.StartsWith("Delay="))
            {
                // "Delay=5" sets the logging period to 5 × 1000 = 5000 ms. It changes logTimer,
                // not the timer that steps the script, and takes no extra step.
                logTimer.Interval = (Convert.ToInt32(command.Split('=')[1])) * 1000;
                queueIndex++;
            }
            else if (command.StartsWith("Wait"))
            {
                // "Wait=3" takes 4 ticks: one to load 3, then 2, 1 and 0. This matches the count
                // added into sequenceNumber.
                if (timerTick == -1)
                {
                    timerTick = Convert.ToInt32(command.Split('=')[1]);
                }
                else
                {
                    timerTick--;

                    if (timerTick == 0)
                    {
                        queueIndex++;
                        // Takes timerTick from 0 back to -1, so the next Wait line loads its own
                        // count instead of going on with this one.
                        timerTick--;
                    }
                }
            }
            else
            {
                // Any other line is sent as written, with no prefix, and its reply is not checked.
                Send(command);
                queueIndex++;
            }

            // The index has already moved past the step just run, so the last line runs before the
            // run stops.
            if (queueIndex >= commandQueue.Length)
            {
                // The command box shows "Clear" once the script has finished.
                commandTextBox.Text = "Clear";
                desenclenche_log_all_ext();
            }
        }

        /// <summary>
        /// The tick only raises isConnected. It does no port I/O and touches no control here, so it can be
        /// called from timer3_Tick's Elapsed event.
        /// </summary>
        private void timer_log_Tick(object sender, EventArgs e)
        {
            // When the port is closed, no row is requested in any mode.
            if (IsPortOpen())
            {
                // Any of the three log modes asks for a row. The encoded mode is not counted when
                // laserParams is LaserParams.Extended, matching the test in execute_log.
                if (bufferLogging || (isBusy && laserParams != LaserParams.Extended) || exportDisabled)
                {
                    // Only raised here; FormClosing lowers it.
                    isConnected = true;
                }
            }
        }

        /// <summary>
        /// System.Timers handler forwarding to the shared logic; ElapsedEventArgs derives from
        /// EventArgs, so it can be passed on directly.
        /// </summary>
        private void timer3_Tick(object sender, ElapsedEventArgs e)
        {
            timer_log_Tick(sender, e);
        }
        #endregion

        #region Fonction de réception
        /// <summary>
        /// Mirrors the slider value in the label. The suffix depends on pendingCommands: for 12 or
        /// 19 it comes from the string table, otherwise it is ":". Any exception is swallowed.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                frequencyLabel.Text = intensityTrackBar.Value.ToString();
                if (pendingCommands == 12 || pendingCommands == 19)
                {
                    frequencyLabel.Text += StringTable.qb(-414996329);
                }
                else
                {
                    frequencyLabel.Text += ":";
                }
            }
            catch { }
        }

        /// <summary>
        /// On release, the slider value is sent and the device's value is read back. The label and
        /// slider are then set to that value, so the slider snaps to what the device accepted.
        /// Parse errors, and a value outside the slider range (which the Value setter rejects), are
        /// swallowed by the catch, and updates made before the failure stay.
        /// </summary>
        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (pendingCommands == 12 || pendingCommands == 19)
                {
                    Send(StringTable.qb(-415004730) + intensityTrackBar.Value.ToString());
                    string response = Send(StringTable.qb(-414992444));
                    // The number is taken from the second space-separated token and cut at '.': a
                    // token "42.7" gives "42".
                    response = response.Split(' ')[1];
                    response = response.Split('.')[0];
                    frequencyLabel.Text = response + StringTable.qb(-414996329);
                    intensityTrackBar.Value = Convert.ToInt32(response);
                }
                else if (Send(StringTable.qb(-414982008) + intensityTrackBar.Value.ToString()) == StringTable.qb(-415004686))
                {
                    frequencyLabel.Text = Send(StringTable.qb(-414992691));
                    // The label shows the raw reply, and the slider takes the part before '%':
                    // "35%" gives 35.
                    intensityTrackBar.Value = Convert.ToInt32(frequencyLabel.Text.Split('%')[0]);
                }
            }
            catch { }
        }
        #endregion

        #region Fonction d'envoi de commandes

        //Send the command highlighted in the menu box
        private void button1_Click(object sender, EventArgs e)
        {
            // The command depends on the caption letter: "L" sends nothing, and any caption not
            // listed falls back to "GO=0".
            switch(connectButton.Text)
            {
                case "A":           //ABORT
                    {
                        Send("AB=0");
                        break;
                    }
                case "G":           //GO
                    {
                        Send("GO=0");
                        break;
                    }
                case "R":           //RESET ALARM
                    {
                        Send("RA=0");
                        break;
                    }
                case "L":           //LOCK
                    {
                        break;
                    }
                default:
                    {
                        Send("GO=0");
                        break;
                    }
            }
        }

        //Send the command to the combiner
        private void textBoxCommande_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return are the same value, so either test matches the Enter key.
            if ((e.KeyCode == Keys.Enter) | (e.KeyCode == Keys.Return))
            {
                // Trim removes the trailing newline, so after splitting on both '\n' and '\r' the
                // last element is the last line typed; earlier lines are already answered.
                string textBox = scriptTextBox.Text.Trim();
                string[] tab = textBox.Split(new char[] { '\n', '\r' });

                String last_line;
                if (tab.Length > 0)
                {
                    last_line = tab[tab.Length - 1];
                } // discard previous lines
                else
                {
                    last_line = scriptTextBox.Text;
                }

                // The keyword tests run in order and the first match wins; each keyword branch
                // returns without sending anything.
                if (last_line.Contains("Key Password"))
                {
                    // Stores the line from its seventh character onward in the unlock setting and
                    // saves it at once.
                    BelsaTia.Properties.Settings.Default.unlock = last_line.Substring(6);
                    BelsaTia.Properties.Settings.Default.Save();
                    return;
                }
                else if (last_line.Contains("Log"))
                {
                    // The letter tests run in order, so a line containing both "U" and "E" gives
                    // level 1; a line with none of them gives 2.
                    if (last_line.Contains("U"))
                        accessLevel = 1;
                    else if (last_line.Contains("E"))
                        accessLevel = 3;
                    else if (last_line.Contains("F"))
                        accessLevel = 4;
                    else
                        accessLevel = 2;

                    PromptSaveFile();
                    return;
                }

                else if (last_line.Contains("Mode Notation"))
                {
                    ImportCommandFile();
                    return;
                }
                // A line starting with "Send" exports with no path given, passing an empty string.
                if (last_line.StartsWith("Send"))
                {
                    ExportData(string.Empty);
                    return;

                }

                // Typed commands are not sent while isBusy is set.
                if (isBusy != true)
                {
                    // The first checked radio button sets the prefix. If none is checked, the line
                    // is sent unchanged.
                    if (pulsedRadio.Checked == true)
                    {
                        last_line = "Hex:" + last_line;
                    }
                    else if (continuousRadio.Checked == true)
                    {
                        last_line = "Dec:" + last_line;
                    }
                    else if (internalRadio.Checked == true)
                    {
                        last_line = "Mil:" + last_line;
                    }
                    else if (standbyRadio.Checked == true)
                    {
                        last_line = "Asc:" + last_line;
                    }

                    // The reply is appended and the caret moved to the end and scrolled into view
                    // so the newest reply shows. AppendLog records the line with its prefix.
                    this.scriptTextBox.Text += Send(last_line) + Environment.NewLine;

                    scriptTextBox.SelectionStart = scriptTextBox.Text.Length;
                    scriptTextBox.SelectionLength = 0;
                    scriptTextBox.ScrollToCaret();
                    AppendLog(last_line);
                }
            }
        }


        #endregion

        #region Autres fonctions
        private void textBoxReponse_textchanged(object sender, EventArgs e)
        {
        }
        //fait se fermer la fenêtre, la croix est cachée
        private void Form6_accordion_button_close(object sender, EventArgs e)
        {
            this.Close();
        }

        //Change the appearance of the form (folded / unfolded)
        private void print_apparence(object sender, EventArgs e)
        {
            // The height alone decides the state, so one handler both folds and unfolds.
            bool visible = false;
            // A height over 100 counts as unfolded. Folding sets 48 px, and unfolding restores the
            // height kept in panelHeight.
            if (this.Height > 100)
            {
                this.Height = 48;
                startButton.Text = "＾";
                visible = false;
            }
            else
            {
                this.Height = panelHeight;
                startButton.Text = "ˇ";
                visible = true;
            }
            this.Invalidate();
            ((MainWindow)MdiParent).StackPinnedChildren();
            consoleGroup.Visible = visible;
            // Runs after consoleGroup.Visible is set, so the layout sees the new visibility.
            ArrangeControls(visible);
            // These two groups are hidden in both states, so unfolding never shows them again.
            modeGroup2.Visible = false;
            fmGroup.Visible = false;
            monitorLabel8.Focus();
        }
        #endregion

        #region fonction d'affichage

        private void LNCCInterface_Paint(object sender, PaintEventArgs e)
        {
            // Each paint clears the form and draws a 2 px accentColor frame inset by 1 px, so the
            // frame follows the current size. The header label is recoloured to accentColor on
            // each paint.
            e.Graphics.Clear(this.BackColor);
            Rectangle fond_recadrage = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            Pen noir = new Pen(accentColor, 2);

            e.Graphics.DrawRectangle(noir, fond_recadrage);

            monitorLabel8.BackColor = accentColor;

            e.Graphics.DrawRectangle(noir, fond_recadrage);
        }

        /// <summary>
        /// Starts a drag of the header: isStable marks the drag, and minTemperature and
        /// maxTemperature keep the pointer's X and Y inside the header.
        /// </summary>
        private void entete_MouseDown(object sender, MouseEventArgs e)
        {
            isStable = true;
            minTemperature = e.X;
            maxTemperature = e.Y;
        }

        private void entete_MouseUp(object sender, MouseEventArgs e)
        {
            isStable = false;
        }

        /// <summary>
        /// Moves the form by how far the pointer has moved from the grab point: grab at (10,5) and
        /// move to (14,8) shifts the form 4 px right and 3 px down. A pinned form does not move.
        /// </summary>
        private void entete_MouseMove(object sender, MouseEventArgs e)
        {
            if (isStable && !epingle)
            {
                int top = this.Top + (e.Y - maxTemperature);
                int left = this.Left + (e.X - minTemperature);
                Location = new System.Drawing.Point(left, top);
            }
        }

        /// <summary>
        /// Toggles pinning. Unpinning centres the form in the parent: a 1000×800 parent and a
        /// 400×200 form give (300,300). The parent then restacks its pinned children.
        /// </summary>
        private void epingle_Click(object sender, EventArgs e)
        {
            MainWindow parent = (MainWindow)MdiParent;
            epingle = !epingle;
            if (!epingle)
            {
                Location = new System.Drawing.Point((parent.Width - this.Width) / 2, (parent.Height - this.Height) / 2);
            }
            parent.StackPinnedChildren();
            monitorLabel8.Focus();
        }
        #endregion

        #region actions menus
        // la fermeture ferme tous les fils reliés à l'objet laser
        private void LNCCInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing runs in order: flags are reset, the log modes are stopped, the related child
            // forms are closed, the debug log is closed, the link is closed, and closing is set
            // last.
            isConnected = false;
            connectionState = ConnectionState.Begin;

            // desenclenche tout les fonctions de log
            if (isBusy)
            {
                // The encoded mode and the script run each have their own stop, and both may be
                // active, so both are checked.
                desenclenche_log_all();
            }

            if (exportDisabled)
            {
                desenclenche_log_all_ext();
            }

            // fermeture de toutes les fenetres filles ouvertes à ce moment là
            int number_open_frm = MdiParent.MdiChildren.Length;
            // The loop runs to the child count read at the start, over the array taken here.
            Form[] number_open_form = new Form[MdiParent.MdiChildren.Length];
            number_open_form = MdiParent.MdiChildren;
            for (int i = 0; i < number_open_frm; i++)
            {
                // The first pass matches the six child interface types by type name and closes
                // each one whose entete_lncc is not empty.
                if (number_open_form[i].GetType().Name == typeof(LBXInterface).Name)
                {
                    LBXInterface lbx_frm = (LBXInterface)number_open_form[i];
                    if (lbx_frm.entete_lncc != string.Empty)
                    {
                        lbx_frm.Close();
                    }
                }
                else if (number_open_form[i].GetType().Name == typeof(SLIMInterface).Name)
                {
                    SLIMInterface slim_frm = (SLIMInterface)number_open_form[i];
                    if (slim_frm.entete_lncc != string.Empty)
                    {
                        slim_frm.Close();
                    }
                }
                else if (number_open_form[i].GetType().Name == typeof(CoboltInterface).Name)
                {
                    CoboltInterface cobo_frm = (CoboltInterface)number_open_form[i];
                    if (cobo_frm.entete_lncc != string.Empty)
                    {
                        cobo_frm.Close();
                    }
                }
                else if (number_open_form[i].GetType().Name == typeof(SapphireInterface).Name)
                {
                    SapphireInterface sapphire_frm = (SapphireInterface)number_open_form[i];
                    if (sapphire_frm.entete_lncc != string.Empty)
                    {
                        sapphire_frm.Close();
                    }
                }
                else if (number_open_form[i].GetType().Name == typeof(ObisInterface).Name)
                {
                    ObisInterface fdl_frm = (ObisInterface)number_open_form[i];
                    if (fdl_frm.entete_lncc != string.Empty)
                    {
                        fdl_frm.Close();
                    }
                }
                else if (number_open_form[i].GetType().Name == typeof(BelnetorInterface).Name)
                {
                    BelnetorInterface fdl_frm = (BelnetorInterface)number_open_form[i];
                    if (fdl_frm.entete_lncc != string.Empty)
                    {
                        fdl_frm.Close();
                    }
                }
            }

            // fermeture des fenetres filles rattachées à ce LNCC
            number_open_form = new Form[MdiParent.MdiChildren.Length];
            // The second pass finds children by control Name and closes those whose parent_lncc is
            // this form. A fresh array is read because the first pass may have closed forms.
            number_open_form = MdiParent.MdiChildren;
            for (int i = 0; i < number_open_form.Length; i++)
            {
                // && evaluates the cast only once the Name matches, so each cast is applied to the
                // form type that goes with that name.
                if (number_open_form[i].Name == "win_slim" && ((SLIMInterface)number_open_form[i]).parent_lncc == this)
                {
                    number_open_form[i].Close();
                }
                if (number_open_form[i].Name == "win_lbx" && ((LBXInterface)number_open_form[i]).parent_lncc == this)
                {
                    number_open_form[i].Close();
                }
                if (number_open_form[i].Name == "win_cobolt" && ((CoboltInterface)number_open_form[i]).parent_lncc == this)
                {
                    number_open_form[i].Close();
                }
                if (number_open_form[i].Name == "win_sapphire" && ((SapphireInterface)number_open_form[i]).parent_lncc == this)
                {
                    number_open_form[i].Close();
                }
                if (number_open_form[i].Name == "win_obis" && ((ObisInterface)number_open_form[i]).parent_lncc == this)
                {
                    number_open_form[i].Close();
                }
                if (number_open_form[i].Name == "win_belnetor" && ((BelnetorInterface)number_open_form[i]).parent_lncc == this)
                {
                    number_open_form[i].Close();
                }
            }

            // Errors are swallowed, such as when the debug writer was never opened or is already
            // closed.
            try
            {
                debugLogWriter.Close();
            }
            catch
            {
            }

            // USB is handled on its own; Ethernet and serial are exclusive because of the else-if.
            if (IsUSB)
            {
                try
                {
                    Comb.Close();
                }
                catch
                {
                }
            }
            if (IsEthernet)
            {
                try
                {
                    ethernet_close();
                }
                catch
                {
                }
            }
            else if (Port_serie_isopen)
            {
                try
                {
                    // The flag is cleared before Dispose, so the port counts as closed even if
                    // Dispose throws.
                    Port_serie_isopen = false;
                    serialLink.Dispose();
                }
                catch
                { }
            }

            closing = true;
        }
        #endregion

        /// <summary>
        /// Sends "su=0", the same command desenclenche_log_all sends, and records it with
        /// AppendLog.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Send("su=0");
            AppendLog("su=0");
        }

        private void selected_productToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler; EnableRaisingEvents is false,
            // so no Exited event is raised.
            Process help = new Process();
            help.EnableRaisingEvents = false;
            help.StartInfo.FileName = "https://docs.example/lasers/help";
            help.Start();
        }

        private void LNCCInterface_Load(object sender, EventArgs e)
        {
            // A form opened without an open port closes itself before any timer starts or the
            // interface is set up.
            if (!IsPortOpen())
            {
                Close();
                return;
            }

            // Timers are started before the interface is configured and filled with values.
            demarrage_timers();
            interface_config();
            maj_interface();
            this.Refresh();
        }

        private void textBoxReponse_KeyDown(object sender, KeyEventArgs e)
        {
            // prise en compte de la copie dans la textbox
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl+C copies the current selection of commandTextBox to the clipboard.
                commandTextBox.Copy();
            }
        }

        private void textBoxSend_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void LNCCInterface_VisibleChanged(object sender, EventArgs e)
        {
        }

        #region fonction d'entete de port
        /// <summary>
        /// Asks each open child interface form, of six known types, to refresh itself with
        /// maj_interface. The try encloses the whole loop, so one failing form skips the forms
        /// after it.
        /// </summary>
        private void track_form_move()
        {
            try
            {
                int number_open_frm = MdiParent.MdiChildren.Length;
                Form[] number_open_form = new Form[MdiParent.MdiChildren.Length];
                number_open_form = MdiParent.MdiChildren;
                for (int i = 0; i < number_open_frm; i++)
                {
                    if (number_open_form[i].GetType().Name == typeof(LBXInterface).Name)
                    {
                        ((LBXInterface)number_open_form[i]).maj_interface();
                    }
                    else if (number_open_form[i].GetType().Name == typeof(SLIMInterface).Name)
                    {
                        ((SLIMInterface)number_open_form[i]).maj_interface();
                    }
                    else if (number_open_form[i].GetType().Name == typeof(CoboltInterface).Name)
                    {
                        ((CoboltInterface)number_open_form[i]).maj_interface();
                    }
                    else if (number_open_form[i].GetType().Name == typeof(SapphireInterface).Name)
                    {
                        ((SapphireInterface)number_open_form[i]).maj_interface();
                    }
                    else if (number_open_form[i].GetType().Name == typeof(ObisInterface).Name)
                    {
                        ((ObisInterface)number_open_form[i]).maj_interface();
                    }
                    else if (number_open_form[i].GetType().Name == typeof(BelnetorInterface).Name)
                    {
                        ((BelnetorInterface)number_open_form[i]).maj_interface();
                    }
                }
            }

            catch
            {
            }
        }
        #endregion

        #region evenements opmode1
        /// <summary>
        /// When shutterRadio is checked, aom1_direct_mode selects "C1R=0" or "C1F=0"; otherwise
        /// "C1S=0" is sent. The child forms are then refreshed.
        /// </summary>
        private void aom1ON_CheckedChanged(object sender, EventArgs e)
        {
            if (shutterRadio.Checked)
            {
                if (aom1_direct_mode == true)
                {
                    Send("C1R=0");
                }
                else
                {
                    Send("C1F=0");
                }
            }
            else
            {
                Send("C1S=0");
            }
            track_form_move();
        }

        private void aom1OFF_CheckedChanged(object sender, EventArgs e)
        {
            // fmRadio2 selects "C3F=0" when checked and "C3R=0" otherwise; the child forms are
            // refreshed afterwards.
            if (fmRadio2.Checked)
            {
                Send("C3F=0");
            }
            else
            {
                Send("C3R=0");
            }
            track_form_move();
        }
        #endregion

        #region events pour activation des options
        private void button4_Click(object sender, EventArgs e)
        {
            // The command is chosen from the button's current color: green (active, or "Locked"
            // from maj_interface) sends "AP=0", any other sends "DA=0".
            if (saveButton2.BackColor == Color.LightGreen)
            {
                Send("AP=0");
                saveButton2.Text = "Option are now inactive";
                saveButton2.BackColor = Color.Orange;
            }
            else
            {
                Send("DA=0");
                saveButton2.Text = "Option are now active";
                saveButton2.BackColor = Color.LightGreen;
            }
            maj_interface();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Same rule as above: the color of loadButton decides between "CB=0" and "CA=0".
            if (loadButton.BackColor == Color.LightGreen)
            {
                Send("CB=0");
                loadButton.Text = "Change of power (-) are now inactive";
                loadButton.BackColor = Color.Orange;
            }
            else
            {
                Send("CA=0");
                loadButton.Text = "Change of power (-) are now active";
                loadButton.BackColor = Color.LightGreen;
            }
        }
        #endregion

        #region events mdual
        private void label1_MouseDown(object sender, EventArgs e)
        {
            // Clicking the label gives focus to commandBox.
            commandBox.Focus();
        }

        /// <summary>
        /// Each of the four shutter switches sends one of two commands from its Checked state, then
        /// maj_interface re-reads the device. The first two use literal commands, the last two use
        /// string-table commands.
        /// </summary>
        private void mdual1fib1_on_CheckedChanged(object sender, EventArgs e)
        {
            if (shutter1Switch.Checked)
            {
                Send("Z1=0");
            }
            else
            {
                Send("Z0=0");
            }
            maj_interface();
        }

        private void mdual1fib2_on_CheckedChanged(object sender, EventArgs e)
        {
            if (shutter2Switch.Checked)
            {
                Send("Y1=0");
            }
            else
            {
                Send("Y0=0");
            }
            maj_interface();
        }

        private void mdual2fib1_on_CheckedChanged(object sender, EventArgs e)
        {
            if (shutter3Switch.Checked)
            {
                Send(StringTable.qb(-414981854));
            }
            else
            {
                Send(StringTable.qb(-414981674));
            }
            maj_interface();
        }

        private void mdual2fib2_on_CheckedChanged(object sender, EventArgs e)
        {
            if (shutter4Switch.Checked)
            {
                Send(StringTable.qb(-414981686));
            }
            else
            {
                Send(StringTable.qb(-414981634));
            }
            maj_interface();
        }

        private void mdual1fib1_pwr_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The text box follows the slider as it moves; nothing is sent until the mouse is
                // released.
                mdaTextBox.Text = mdaTrackBar.Value.ToString();
            }
            catch { };
        }

        private void mdual1fib1_pwr_MouseUp(object sender, MouseEventArgs e)
        {
            // Sets the output with "P1=" plus the slider value, then reads it back with "PD=0" so
            // the slider and text show what the device reports.
            Send("P1=" + mdaTrackBar.Value.ToString());
            string response = Send("PD=0");
            // A reply without '%' shows "unknown status" and resets the slider to 0.
            if (response.Contains("%"))
            {
                response = response.Split('%')[0];
                mdaTextBox.Text = response;
                // The read-back is parsed with numberFormat and truncated to an int, so 12.9 becomes 12.
                mdaTrackBar.Value = (int)Convert.ToDouble(response, numberFormat);
            }
            else
            {
                mdaTextBox.Text = "unknown status";
                mdaTrackBar.Value = 0;
            }
        }

        private void mdual1fib2_pwr_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                mdbTextBox.Text = mdbTrackBar.Value.ToString();
            }
            catch { }
        }

        private void mdual1fib2_pwr_MouseUp(object sender, MouseEventArgs e)
        {
            // Same set-then-read-back as the first output, using "O1=" and "OD=0", with the same
            // '%' check and truncation.
            Send("O1=" + mdbTrackBar.Value.ToString());
            string response = Send("OD=0");
            if (response.Contains("%"))
            {
                response = response.Split('%')[0];
                mdbTextBox.Text = response;
                mdbTrackBar.Value = (int)Convert.ToDouble(response, numberFormat);
            }
            else
            {
                mdbTextBox.Text = "unknown status";
                mdbTrackBar.Value = 0;
            }
        }

        private void mdual1fib1_text_KeyDown(object sender, KeyEventArgs e)
        {
            // The typed text is sent as written, with no check. The read-back then replaces it,
            // and maj_interface refreshes the form.
            if ((e.KeyCode == Keys.Enter) | (e.KeyCode == Keys.Return))
            {
                Send("P1=" + mdaTextBox.Text);
                string response = Send("PD=0");
                if (response.Contains("%"))
                {
                    response = response.Split('%')[0];
                    mdaTextBox.Text = response;
                    mdaTrackBar.Value = (int)Convert.ToDouble(response, numberFormat);
                }
                else
                {
                    mdaTextBox.Text = "unknown status";
                    mdaTrackBar.Value = 0;
                }
                maj_interface();
            }
        }

        private void mdual1fib2_text_KeyDown(object sender, KeyEventArgs e)
        {
            // Same as the first output's Enter handler, with "O1="/"OD=0", except that
            // maj_interface is not called afterwards.
            if ((e.KeyCode == Keys.Enter) | (e.KeyCode == Keys.Return))
            {
                Send("O1=" + mdbTextBox.Text);
                string response = Send("OD=0");
                if (response.Contains("%"))
                {
                    response = response.Split('%')[0];
                    mdbTextBox.Text = response;
                    mdbTrackBar.Value = (int)Convert.ToDouble(response, numberFormat);
                }
                else
                {
                    mdbTextBox.Text = "unknown status";
                    mdbTrackBar.Value = 0;
                }
            }
        }

        #endregion

        #region events FSTM
        private void FSTM1_on_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the four switches in this group sends its letter followed by "1=0" when
            // checked and "0=0" when not; none of them refreshes the form.
            if (ga1Switch.Checked)
            {
                Send("m1=0");
            }
            else
            {
                Send("m0=0");
            }
        }

        private void FSTM2_on_CheckedChanged(object sender, EventArgs e)
        {
            if (ga2Switch.Checked)
            {
                Send("l1=0");
            }
            else
            {
                Send("l0=0");
            }
        }

        private void FSTM3_on_CheckedChanged(object sender, EventArgs e)
        {
            if (ga3Switch.Checked)
            {
                Send("n1=0");
            }
            else
            {
                Send("n0=0");
            }
        }

        private void FSTM4_on_CheckedChanged(object sender, EventArgs e)
        {
            if (ga4Switch.Checked)
            {
                Send("p1=0");
            }
            else
            {
                Send("p0=0");
            }
        }
        #endregion

        #region events FLPM
        private void FLPM1_on_CheckedChanged(object sender, EventArgs e)
        {
            // The six switches in this group follow the same pattern, each with its own letter,
            // sending "1=0" or "0=0" from its Checked state.
            if (fm1Switch.Checked)
            {
                Send("v1=0");
            }
            else
            {
                Send("v0=0");
            }
        }

        private void FLPM2_on_CheckedChanged(object sender, EventArgs e)
        {
            if (fm2Switch.Checked)
            {
                Send("u1=0");
            }
            else
            {
                Send("u0=0");
            }
        }

        private void FLPM3_on_CheckedChanged(object sender, EventArgs e)
        {
            if (fm3Switch.Checked)
            {
                Send("t1=0");
            }
            else
            {
                Send("t0=0");
            }
        }

        private void FLPM4_on_CheckedChanged(object sender, EventArgs e)
        {
            if (fm4Switch.Checked)
            {
                Send("w1=0");
            }
            else
            {
                Send("w0=0");
            }
        }

        private void FLPM5_on_CheckedChanged(object sender, EventArgs e)
        {
            if (fm5Switch.Checked)
            {
                Send("r1=0");
            }
            else
            {
                Send("r0=0");
            }
        }

        private void FLPM6_on_CheckedChanged(object sender, EventArgs e)
        {
            if (fm6Switch.Checked)
            {
                Send("s1=0");
            }
            else
            {
                Send("s0=0");
            }
        }
        #endregion

        #region noms des sorties
        private void button34_Click(object sender, EventArgs e)
        {
            // The dialog edits one pair of output names under the key given. Only on OK are both
            // labels reloaded from the saved settings; on cancel they keep their text.
            SettingsDialog set_p = new SettingsDialog("DefineMDUAL1O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                mdual1Out1Label.Text = BelsaTia.Properties.Settings.Default.MDUAL1_out1;
                mdual1Out2Label.Text = BelsaTia.Properties.Settings.Default.MDUAL1_out2;
            }
        }

        private void button36_Click(object sender, EventArgs e)
        {
            // Same as the first pair, for the second device's two output labels.
            SettingsDialog set_p = new SettingsDialog("DefineMDUAL2O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                mdual2Out1Label.Text = BelsaTia.Properties.Settings.Default.MDUAL2_out1;
                mdual2Out2Label.Text = BelsaTia.Properties.Settings.Default.MDUAL2_out2;
            }
        }


        private void button39_Click(object sender, EventArgs e)
        {
            // For these switches, the first output name becomes OffText and the second OnText, so
            // each state shows its output's name.
            SettingsDialog set_p = new SettingsDialog("DefineFLPM1O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                fm1Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM1_out1;
                fm1Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM1_out2;
            }
        }

        private void button40_Click(object sender, EventArgs e)
        {
            SettingsDialog set_p = new SettingsDialog("DefineFLPM2O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                fm2Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM2_out1;
                fm2Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM2_out2;
            }
        }

        private void button38_Click(object sender, EventArgs e)
        {
            SettingsDialog set_p = new SettingsDialog("DefineFLPM3O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                fm3Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM3_out1;
                fm3Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM3_out2;
            }
        }

        private void button41_Click(object sender, EventArgs e)
        {
            SettingsDialog set_p = new SettingsDialog("DefineFLPM4O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                fm4Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM4_out1;
                fm4Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM4_out2;
            }
        }

        private void button42_Click(object sender, EventArgs e)
        {
            SettingsDialog set_p = new SettingsDialog("DefineFLPM5O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                fm5Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM5_out1;
                fm5Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM5_out2;
            }
        }

        private void button45_Click(object sender, EventArgs e)
        {
            SettingsDialog set_p = new SettingsDialog("DefineFLPM6O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                fm6Switch.OffText = BelsaTia.Properties.Settings.Default.FLPM6_out1;
                fm6Switch.OnText = BelsaTia.Properties.Settings.Default.FLPM6_out2;
            }
        }

        private void button35_Click(object sender, EventArgs e)
        {
            // This group's switches take their names the same way: out1 as OffText, out2 as
            // OnText.
            SettingsDialog set_p = new SettingsDialog("DefineFSTM1O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                ga1Switch.OffText = BelsaTia.Properties.Settings.Default.FSTM1_out1;
                ga1Switch.OnText = BelsaTia.Properties.Settings.Default.FSTM1_out2;
            }
        }

        private void button37_Click(object sender, EventArgs e)
        {
            SettingsDialog set_p = new SettingsDialog("DefineFSTM2O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                ga2Switch.OffText = BelsaTia.Properties.Settings.Default.FSTM2_out1;
                ga2Switch.OnText = BelsaTia.Properties.Settings.Default.FSTM2_out2;
            }
        }

        private void button43_Click(object sender, EventArgs e)
        {
            SettingsDialog set_p = new SettingsDialog("DefineFSTM3O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                ga3Switch.OffText = BelsaTia.Properties.Settings.Default.FSTM3_out1;
                ga3Switch.OnText = BelsaTia.Properties.Settings.Default.FSTM3_out2;
            }
        }

        private void button44_Click(object sender, EventArgs e)
        {
            SettingsDialog set_p = new SettingsDialog("DefineFSTM4O1");
            if (set_p.ShowDialog() == DialogResult.OK)
            {
                ga4Switch.OffText = BelsaTia.Properties.Settings.Default.FSTM4_out1;
                ga4Switch.OnText = BelsaTia.Properties.Settings.Default.FSTM4_out2;
            }
        }
        #endregion
    }
}
