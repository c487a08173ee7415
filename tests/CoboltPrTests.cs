/*
 * Runs the Cobolt and PR laser windows end to end. Each test chooses the serial ports to probe,
 * starts the device host with one or more units lines, starts the program, and opens a window by
 * double-clicking its row in the device list. It then reads and drives the window's private
 * controls through Ui and checks what the window shows or writes to disk. Every test shares the
 * static Settings.Default, which Probe points at a fresh log folder. Each RS232 test uses its own
 * port number, and each test closes the main window in finally, even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelsaTia;
using BelsaTia.Properties;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Cobolt and PR laser windows, run from the program's start on the device stand-in. Most
    /// PR commands are hidden strings: they reach the unit empty and get its error reply.
    /// </summary>
    public class CoboltPrTests
    {
        /// <summary>
        /// This is the same text as PrDevice's error reply. PR commands that arrive empty fall
        /// through PrDevice's switch and get this reply, so the PR tests compare shown text against
        /// it.
        /// </summary>
        const string PrError = "ERR_CMD_SYNTAX_ERROR#";

        /// <summary>Probes only these serial ports and no Ethernet; logs nothing unless a test says so.</summary>
        static void Probe(params int[] ports)
        {
            Ui.Probe(ports);
            Settings.Default.log_intervalle = 500;
            // A new GUID-named folder per call leaves each test's logs alone in their folder, so
            // later Directory.GetFiles(...).Single() calls find exactly the file that test
            // produced.
            Settings.Default.log_directory = Path.Combine(Environment.CurrentDirectory, "logs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Settings.Default.log_directory);
        }

        /// <summary>Double-clicks the device list's row that holds the text and waits for the window it opens.</summary>
        static T Open<T>(MainWindow main, string row, Func<T, bool> which = null) where T : Form
        {
            LasersList list = Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
            ListBox rows = Ui.Field<ListBox>(list, "nc_boxx");
            int index = -1;
            // The predicate assigns index on every try, so once WaitFor succeeds, index holds the
            // position of the matching row from the last pass.
            Assert.True(Ui.WaitFor(() => (index = rows.Items.Cast<object>().ToList().FindIndex(r => r.ToString().Contains(row))) >= 0), "not listed: " + row);
            Ui.Run(() => rows.SelectedIndex = index);
            Ui.Call(list, "nc_boxx_DoubleClick", list, EventArgs.Empty);
            T window = null;
            // The optional filter tells apart two windows of the same type. For example, the fold
            // test passes c => c != first so that the second Open does not return the first window
            // again.
            Assert.True(Ui.WaitFor(() => (window = main.MdiChildren.OfType<T>().FirstOrDefault(w => which == null || which(w))) != null));
            return window;
        }

        static string Shown(Form window, string control)
        {
            // Some named fields are ToolStripItems, which are not Controls, so the field is first
            // read as object. A ToolStripItem yields its Text, and anything else is cast to
            // Control for its Text.
            return Ui.Run(() => Ui.Field<object>(window, control) is ToolStripItem item ? item.Text : Ui.Field<Control>(window, control).Text);
        }

        static void Type(Form window, string box, string text, string handler)
        {
            Ui.Run(() => Ui.Field<TextBox>(window, box).Text = text);
            // This calls the KeyUp handler with Enter after setting the text, as if the user had
            // typed the text and pressed Enter in that box.
            Ui.Call(window, handler, window, new KeyEventArgs(Keys.Enter));
        }

        static string[] Lines(string file)
        {
            // FileShare.ReadWrite lets the file be read while the program still holds it open for
            // writing. Splitting on both '\n' and '\r' and dropping empty entries keeps \r\n line
            // endings from producing blank rows.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ByRs232TheCoboltShowsItsStateAndIsSwitchedAndSet()
        {
            Probe(51);
            using (Ui.Devices("com51 cobolt 12345 488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    // The row text and the window title checked next both come from the unit with
                    // serial 12345 and model 488.
                    CoboltInterface cobolt = Open<CoboltInterface>(main, "12345 - CALBOARD-488");
                    Assert.Equal("12345 LNCC:488", Ui.Run(() => cobolt.Text));
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "SL_Etat") == "Laser OFF"));
                    Assert.Equal("1234.5", Shown(cobolt, "SL_Heures"));
                    Assert.Equal("50.00", Shown(cobolt, "Val_Puissance"));

                    // After switching the laser on, the power label is expected to show the 50.00
                    // setpoint read earlier.
                    Ui.Call(cobolt, "Laser_On", cobolt, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "SL_Etat") == "Laser ON" && Shown(cobolt, "SL_Puissance") == "50.00mW"));
                    Type(cobolt, "Val_Puissance", "25", "Val_Puissance_KeyUp");
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "SL_Puissance") == "25.00mW"));
                    Ui.Run(() => Ui.Field<TrackBar>(cobolt, "TB_Puissance").Value = 30);
                    // The trackbar value is set first, and then the mouse-up handler is called, as
                    // if the user had released the slider at 30.
                    Ui.Call(cobolt, "TB_Puissance_MouseUp", cobolt, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "SL_Puissance") == "30.00mW" && Shown(cobolt, "Val_Puissance") == "30.00"));
                    Ui.Call(cobolt, "Laser_Off", cobolt, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "SL_Etat") == "Laser OFF" && Shown(cobolt, "SL_Puissance") == "0.00mW"));
                    // A reset that the head acknowledges clears the OFF button's color until the next poll.
                    Assert.Equal(SystemColors.Control, Ui.Run(() =>
                    {
                        // The click and the color read run inside the same Ui.Run call, so no poll
                        // can repaint the button between them.
                        Ui.Call(cobolt, "Bt_Reset_Click", cobolt, EventArgs.Empty);
                        return Ui.Field<Button>(cobolt, "Bt_Off").BackColor;
                    }));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void TheCoboltCommandBoxSendsToTheHeadAndShowsItsReply()
        {
            Probe(52);
            using (Ui.Devices("com52 cobolt 12345 488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    CoboltInterface cobolt = Open<CoboltInterface>(main, "CALBOARD");
                    Type(cobolt, "textBox_SERVICE", "p 0.0400", "textBox_SERVICE_KeyUp");
                    Assert.Equal("OK", Shown(cobolt, "textBox_reponse"));
                    Type(cobolt, "textBox_SERVICE", "?SP", "textBox_SERVICE_KeyUp");
                    Assert.Equal("0.0400", Shown(cobolt, "textBox_reponse"));
                    // The value set with p 0.0400 and read back with ?SP as 0.0400 is expected to
                    // appear in Val_Puissance as 40.00.
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "Val_Puissance") == "40.00"));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void TheCoboltLogListLogsTheRepliesOfItsOwnColumns()
        {
            Probe(54);
            using (Ui.Devices("com54 cobolt 12345 488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    CoboltInterface cobolt = Open<CoboltInterface>(main, "CALBOARD");
                    string list = Path.Combine(Settings.Default.log_directory, "list.txt");
                    // The list file's first line names the columns, which are commands sent to the
                    // head, and the second line sets loop=3.
                    File.WriteAllText(list, "?SP,?L\nloop=3\n");
                    var picked = LbxTests.PickFile(Ui.Field<OpenFileDialog>(cobolt, "loadFileDialog"), list);
                    Type(cobolt, "textBox_SERVICE", "read", "textBox_SERVICE_KeyUp");
                    // The file dialog opens on "read", so the task that picks the list file can
                    // only finish after the command has been typed.
                    picked.Wait();
                    string file = null;
                    // The wait lasts until the CSV has a header plus at least two data rows.
                    Assert.True(Ui.WaitFor(() => (file = Directory.GetFiles(Settings.Default.log_directory, "*_list.csv").SingleOrDefault()) != null && Lines(file).Length >= 3));
                    string[] rows = Lines(file);
                    Assert.Equal("Time,?SP,?L,", rows[0]);
                    // Each data row holds the time, then each column's reply in header order,
                    // ending with a trailing comma. Here ?SP gives 0.0500 and ?L gives 0.
                    Assert.All(rows.Skip(1), row => Assert.Matches(@"^\d\d:\d\d:\d\d,0\.0500,0,$", row));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void AsACombinerHeadTheCoboltIsStartedThroughTheCombiner()
        {
            Probe(53);
            using (Ui.Devices("com53 lncc CSB-14053 CSB-LNCC p3=cobolt:488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    CoboltInterface cobolt = Open<CoboltInterface>(main, "CSB-14053");
                    Assert.Equal("L3  140533 LNCC:488", Ui.Run(() => cobolt.Text));
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "SL_Etat") == "Laser OFF" && Shown(cobolt, "L_Demarrage") == "Start"));
                    // This flips the CW/Pulse switch, and the existing note below explains how the
                    // result is read back.
                    Ui.Run(() => Ui.Field<JCS.ToggleSwitch>(cobolt, "TS_Selection_CW_Pulse").Checked = true);
                    // The next polls read the state back from the combiner (?LS3).
                    System.Threading.Thread.Sleep(2500);
                    Assert.Equal("Stop", Shown(cobolt, "L_Demarrage"));
                    // Typing L1 into the command box is expected to switch the head on through the
                    // combiner.
                    Type(cobolt, "textBox_SERVICE", "L1", "textBox_SERVICE_KeyUp");
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "SL_Etat") == "Laser ON"));
                }
                finally
                {
                    // Closed before the main window: when the main window closes, Mono raises FormClosing
                    // again, with no MDI parent, on the heads the combiner window has closed.
                    Ui.Run(() => main.MdiChildren.OfType<LNCCInterface>().ToList().ForEach(f => f.Close()));
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void FoldPinAndCloseRestackTheMainWindowsChildren()
        {
            Probe(57, 58);
            using (Ui.Devices("com57 cobolt 12345 488\ncom58 cobolt 23456 561"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    CoboltInterface first = Open<CoboltInterface>(main, "12345");
                    CoboltInterface second = Open<CoboltInterface>(main, "23456", c => c != first);

                    // Folding the first window is expected to shrink it to a height of 48.
                    Ui.Call(first, "Bt_Agrandissement_Click", first, EventArgs.Empty);
                    Assert.Equal(48, Ui.Run(() => first.Height));
                    Ui.Run(() =>
                    {
                        int top = 1;
                        // The windows, ordered by Top, should stack at x 200 from y 1, each one
                        // directly below the one above. For example, the folded first window at y
                        // 1 with height 48 puts the next window at y 49.
                        foreach (Form window in new Form[] { first, second }.OrderBy(w => w.Top))
                        {
                            Assert.Equal(new Point(200, top), window.Location);
                            top += window.Height;
                        }
                    });

                    // Pinning takes the first window out of the stack: the second window moves up
                    // to (200, 1), and the first window leaves x 200.
                    Ui.Call(first, "Bt_Epingle_Click", first, EventArgs.Empty);
                    Assert.Equal(new Point(200, 1), Ui.Run(() => second.Location));
                    Assert.NotEqual(200, Ui.Run(() => first.Left));
                    Ui.Call(first, "Bt_Epingle_Click", first, EventArgs.Empty);
                    // Unpinning returns the first window to the stack, now placed below the second
                    // window at y 213.
                    Assert.Equal(new Point(200, 213), Ui.Run(() => first.Location));

                    // Closing the second window restacks the remaining first window at the top.
                    Ui.Close(second);
                    Assert.Equal(new Point(200, 1), Ui.Run(() => first.Location));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void TheCoboltWindowClosesWhenItsUnitIsGone()
        {
            Probe(59);
            using (var devices = Ui.Devices("com59 cobolt 12345 488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    CoboltInterface cobolt = Open<CoboltInterface>(main, "CALBOARD");
                    Assert.True(Ui.WaitFor(() => Shown(cobolt, "SL_Etat") == "Laser OFF"));
                    // Unplugging removes the unit's links, and its thread then closes the
                    // pseudo-terminal. The Cobolt window is expected to notice the lost unit and
                    // dispose itself.
                    devices.Unplug("12345");
                    Assert.True(Ui.WaitFor(() => cobolt.IsDisposed));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void ByUsbThePrTakesItsTitleFromTheUnitAndShowsItsMonitoring()
        {
            // Probing no ports skips the RS232 scan. The unit is plugged in after the program
            // starts, so the list has to pick up the new USB announcement file while the program
            // is running.
            Probe();
            using (var devices = Ui.Devices(""))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    devices.Plug("usb pr 07301 405");
                    PRInterface pr = Open<PRInterface>(main, "405 - 07301");
                    // The title is PrDevice's version? reply, built as "PR-" + Model + " v1.2".
                    Assert.Equal("PR-405 v1.2", Ui.Run(() => pr.Text));
                    // The monitoring commands are hidden strings: what the poll shows is the unit's error reply.
                    Assert.True(Ui.WaitFor(() => Shown(pr, "label_puissance3") == PrError));
                    Assert.Equal("P = 0 / 100 mW", Shown(pr, "label_timer"));
                    // PR manual reads the OPT table first: the error reply ends the read with no row.
                    Ui.Call(pr, "radioButton_PRmanual_Click", pr, EventArgs.Empty);
                    // The check counts only real rows, excluding the grid's new-row placeholder.
                    Assert.Equal(0, Ui.Run(() => Ui.Field<DataGridView>(pr, "dataGridView_OPT").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void ByRs232ThePrTakesItsTitleThenClosesOnItsHiddenCommands()
        {
            Probe(62);
            using (Ui.Devices("com62 pr 07302 405"))
            {
                MainWindow main = Ui.StartProgram();
                var titles = new List<string>();
                // Titles are recorded on activation because this window closes itself soon after
                // opening, and its Text could no longer be read afterwards.
                Ui.Run(() => main.MdiChildActivate += (s, e) => { if (main.ActiveMdiChild is PRInterface) titles.Add(main.ActiveMdiChild.Text); });
                try
                {
                    LasersList list = Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
                    // "PR-07302" is PrDevice's ?SN reply, "PR-" followed by the serial.
                    Assert.Contains("62: PR-07302", Ui.Run(() => Ui.Field<ListBox>(list, "nc_boxx").Items.Cast<object>().Select(r => r.ToString()).ToArray()));
                    // Index 0 is the only row, since only port 62 is probed and there is no
                    // Ethernet.
                    Ui.Run(() => Ui.Field<ListBox>(list, "nc_boxx").SelectedIndex = 0);
                    Ui.Call(list, "nc_boxx_DoubleClick", list, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => titles.Count > 0 && !main.MdiChildren.OfType<PRInterface>().Any()));
                    Assert.Equal("PR-405 v1.2", titles[0]);
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void ThePrPasswordIsKeptForTheNextStart()
        {
            Probe();
            using (var devices = Ui.Devices(""))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    devices.Plug("usb pr 07303 405");
                    PRInterface pr = Open<PRInterface>(main, "07303");
                    Type(pr, "textBox_Commande", "#Pass 1234", "textBox_Commande_KeyUp");
                    // Reload re-reads the stored settings, so the assertion checks the saved value
                    // and not just the copy in memory.
                    Settings.Default.Reload();
                    Assert.Equal("1234", Settings.Default.unlock);
                }
                finally
                {
                    Ui.Close(main);
                    // The password is reset and saved so that later program starts do not begin
                    // with 1234 as the unlock code.
                    Settings.Default.unlock = "none";
                    Settings.Default.Save();
                }
            }
        }

        [Fact]
        public void ThePrLogIsStartedWithTheWindowAndPlotted()
        {
            Probe();
            Settings.Default.log = true;
            // This interval should reappear as the plot timer's interval at the end of the test.
            Settings.Default.log_intervalle = 5000;
            using (var devices = Ui.Devices(""))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    devices.Plug("usb pr 07304 405");
                    PRInterface pr = Open<PRInterface>(main, "07304");
                    Assert.True(Ui.WaitFor(() => Ui.Field<bool>(pr, "monitoring_active")));
                    // Only one file exists because Probe gave this test a fresh, empty log folder.
                    string log = Directory.GetFiles(Settings.Default.log_directory).Single();
                    Assert.StartsWith("PR-405 v1.2-", Path.GetFileName(log));
                    Assert.Equal(new string(',', 11), Lines(log)[0]);

                    Ui.Call(pr, "Bouton_commands_Click", pr, EventArgs.Empty);
                    PlotForm plot = Ui.Run(() => main.MdiChildren.OfType<PlotForm>().Single());
                    // The plot offers 11 parameters, the same as the number of commas in the log's
                    // first line.
                    Assert.Equal(11, Ui.Run(() => Ui.Field<CheckedListBox>(plot, "parameterListBox").Items.Count));
                    Assert.Equal(5000, Ui.Run(() => Ui.Field<Timer>(plot, "plotTimer").Interval));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void ThePrScriptSendsItsLinesAndLogsItsQueries()
        {
            Probe();
            // The script lives in the log folder, which is why the log lookup below excludes it by
            // path.
            string script = Path.Combine(Settings.Default.log_directory, "Auto.slim");
            // The first line is the set of queries that become the log's columns, followed by a
            // loop count and one more command.
            File.WriteAllText(script, "id?,version?,?VER\n#Loop=2\nidn?\n");
            using (var devices = Ui.Devices(""))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    devices.Plug("usb pr 07305 405");
                    PRInterface pr = Open<PRInterface>(main, "07305");
                    // Behind the unlock check, as ApplySettings starts the automatic script.
                    Ui.Call(pr, "StartScript", script);
                    Assert.True(Ui.WaitFor(() => Shown(pr, "textBox_Div") == "Script done"));
                    string log = Directory.GetFiles(Settings.Default.log_directory).Single(f => f != script);
                    string[] lines = Lines(log);
                    Assert.Equal("id?,version?,?VER,", lines[0]);
                    // The data row is expected to end with one value per query, in the header's
                    // order.
                    Assert.EndsWith(",07305,PR-405,1.2,", lines[1]);
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }
    }
}
