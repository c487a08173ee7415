/*
 * Drives the program's device windows end to end. Each test sets the shared Settings through
 * Probe, serves its units with Ui.Devices, starts MainWindow and opens windows from the device
 * list. It then acts through the windows' private handlers and fields, checking the results both
 * on screen and, through Ask, on the unit itself. Settings.Default is one object for the whole run
 * and the harness runs tests one at a time, so each test sets every value it relies on before
 * starting the program. A modal dialog is answered by a task started before the call that shows
 * it, because Ui.Call blocks until the handler returns. Every test closes the main window in
 * finally, so the single UI thread is free for the next test.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelsaTia;
using BelsaTia.Properties;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The LBX laser window, the plot window, the serial console window and the output-name dialog,
    /// run from the program's start on the device stand-in.
    /// </summary>
    public class LbxTests
    {
        /// <summary>Probes only these serial ports and no Ethernet; logs nothing unless a test says so.</summary>
        static void Probe(params int[] ports)
        {
            // Ui.Probe also turns logging off, so a test that wants a log file must set log to
            // true after this call.
            Ui.Probe(ports);
            Settings.Default.console = true;
            Settings.Default.debug = false;
            Settings.Default.log_intervalle = 500;
            // Each call gets a new empty folder, so a test can look up its log files with Single
            // and never see another test's files.
            Settings.Default.log_directory = LogFolder();
            // The three names here are what the logging test expects as its header and plot
            // curves; the theory test overwrites this list.
            Settings.Default.lbx_parameters = "?SETPWR,?SETCUR,Temperature";
        }

        static string LogFolder()
        {
            // The current directory is the run's temporary folder, which the Ui static constructor
            // sets, so log folders stay inside this run.
            string folder = Path.Combine(Environment.CurrentDirectory, "logs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Double-clicks the device list's row that holds the text and waits for the window it opens.</summary>
        static T Open<T>(MainWindow main, string row, Func<T, bool> which = null) where T : Form
        {
            // Single fails the test if the device list is missing or shown twice.
            LasersList list = Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
            ListBox rows = Ui.Field<ListBox>(list, "nc_boxx");
            // FindIndex takes the first row whose text contains the given text, so the text must
            // be specific enough to match only the wanted unit's row.
            int index = Ui.Run(() => rows.Items.Cast<object>().ToList().FindIndex(r => r.ToString().Contains(row)));
            Assert.True(index >= 0, "not listed: " + row);
            Ui.Run(() => rows.SelectedIndex = index);
            // The handler opens the window for the selected row, so the selection must be set
            // before this call.
            Ui.Call(list, "nc_boxx_DoubleClick", list, EventArgs.Empty);
            T window = null;
            // The lambda assigns window on each poll; once WaitFor returns true it holds the
            // match, and the optional filter tells apart windows of the same type.
            Assert.True(Ui.WaitFor(() => (window = main.MdiChildren.OfType<T>().FirstOrDefault(w => which == null || which(w))) != null));
            return window;
        }

        /// <summary>Asks a USB unit directly, beside the window, what it holds now.</summary>
        static string Ask(string serial, string command)
        {
            // The file for a unit holds its TCP port as plain digits, parsed without regard to the
            // machine's culture.
            int port = int.Parse(File.ReadAllText(Path.Combine(Ui.UsbFolder, "0403_90D9_" + serial)), CultureInfo.InvariantCulture);
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var stream = client.GetStream();
                // AutoFlush sends the command at once; without it the reply read below could wait
                // forever on a command still buffered.
                var writer = new StreamWriter(stream) { AutoFlush = true };
                writer.Write(command + "\n");
                // Only one reply line is read; disposing the client closes the connection, so each
                // call opens a fresh one.
                return new StreamReader(stream).ReadLine();
            }
        }

        /// <summary>Answers the next modal dialog the UI thread shows, from another thread.</summary>
        static Task Answer<T>(Func<T> find, Action<T> act) where T : class
        {
            // The wait runs on a pool thread because the UI thread is stuck in the modal dialog's
            // loop until the dialog closes. That loop still handles the Invoke calls Ui.Run makes,
            // so find and act run there.
            return Task.Run(() =>
            {
                T found = null;
                // A failed assertion here surfaces as an AggregateException when the test calls
                // Wait on the returned task.
                Assert.True(Ui.WaitFor(() => (found = find()) != null));
                Ui.Run(() => act(found));
            });
        }

        /// <summary>Picks a file in a file dialog of a window, as a user types its path and presses Open or Save.</summary>
        internal static Task PickFile(FileDialog dialog, string path)
        {
            return Answer(() =>
            {
                // The private form field of the WinForms dialog class this runs on is set only
                // while the dialog is up; a hidden form counts as not yet shown.
                var form = (Form)typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                return form != null && form.Visible ? form : null;
            }, form =>
            {
                // These private controls of the dialog are filled and clicked on the UI thread, as
                // Answer runs act through Ui.Run.
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        static string[] Lines(string file)
        {
            // FileShare.ReadWrite lets the file be read while the program still holds it open for
            // writing. Splitting on both CR and LF with empty entries removed gives no blank lines
            // for CRLF endings, and an empty file gives no lines.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The program pads its state words with two spaces on each side, so the comparisons below
        /// include them.
        /// </summary>
        static string Status(LBXInterface lbx)
        {
            return Ui.Field<ToolStripStatusLabel>(lbx, "lblStatus").Text;
        }

        /// <summary>
        /// A single USB unit is described, so no serial port needs probing.
        /// </summary>
        [Fact]
        public void ByUsbTheLaserIsDrivenFromItsWindow()
        {
            Probe();
            using (Ui.Devices("usb lbx LAS-07101 LBX-488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LBXInterface lbx = Open<LBXInterface>(main, "LAS-07101");
                    Assert.Equal("LBX-488 Serial #LAS-07101", Ui.Run(() => lbx.Text));
                    Assert.True(Ui.WaitFor(() => Status(lbx) == "  STANDBY  "));
                    // The base temperature label shows a different value from the 25.0 the logged
                    // Temperature parameter reads.
                    Assert.Equal("24.0 °C", Ui.Run(() => Ui.Field<Label>(lbx, "lblBaseTemperature").Text));

                    // Each state change is awaited before the next command, since the status label
                    // updates only after the unit has answered.
                    Ui.Call(lbx, "btnLaserOn_Click", lbx, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => Status(lbx) == "  READY  "));
                    Ui.Call(lbx, "btnLaserOff_Click", lbx, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => Status(lbx) == "  STANDBY  "));
                    Ui.Call(lbx, "btnRearm_Click", lbx, EventArgs.Empty);
                    // After rearming, the off button returns to the default control color.
                    Assert.Equal(SystemColors.Control, Ui.Run(() => Ui.Field<Button>(lbx, "btnLaserOff").BackColor));

                    // Setting the trackbar value alone sends nothing; the mouse-up handler is what
                    // sends the setpoint.
                    Ui.Run(() => Ui.Field<TrackBar>(lbx, "tbPowerSetpoint").Value = 40);
                    Ui.Call(lbx, "tbPowerSetpoint_MouseUp", lbx, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // The setpoint is read back from the unit itself, and the text box is expected
                    // to follow the trackbar.
                    Assert.Equal("40.0", Ask("LAS-07101", "?SETPWR"));
                    Assert.Equal("40.0", Ui.Run(() => Ui.Field<TextBox>(lbx, "txtPowerSetpoint").Text));
                    Ui.Run(() => Ui.Field<TextBox>(lbx, "txtPowerSetpoint").Text = "55.5");
                    Ui.Call(lbx, "txtPowerSetpoint_KeyUp", lbx, new KeyEventArgs(Keys.Enter));
                    Assert.Equal("55.5", Ask("LAS-07101", "?SETPWR"));
                    // A trackbar holds only whole numbers; the expected 55 for 55.5 shows the
                    // fraction is dropped, not rounded up.
                    Assert.Equal(55, Ui.Run(() => Ui.Field<TrackBar>(lbx, "tbPowerSetpoint").Value));
                    Ui.Run(() => Ui.Field<TrackBar>(lbx, "tbCurrentSetpoint").Value = 80);
                    Ui.Call(lbx, "tbCurrentSetpoint_MouseUp", lbx, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.Equal("80.0", Ask("LAS-07101", "?SETCUR"));
                    Ui.Run(() => Ui.Field<TextBox>(lbx, "txtCurrentSetpoint").Text = "95.5");
                    Ui.Call(lbx, "txtCurrentSetpoint_KeyUp", lbx, new KeyEventArgs(Keys.Enter));
                    Assert.Equal("95.5", Ask("LAS-07101", "?SETCUR"));
                    Assert.Equal("95.5", Ui.Run(() => Ui.Field<TextBox>(lbx, "txtCurrentSetpoint").Text));

                    // Setting Checked raises the radio button's change event, which sends the
                    // command with no further call.
                    Ui.Run(() => Ui.Field<RadioButton>(lbx, "rbCdrhOn").Checked = true);
                    Assert.Equal("ON", Ask("LAS-07101", "?MAIN"));
                    Ui.Run(() => Ui.Field<RadioButton>(lbx, "rbCdrhOff").Checked = true);
                    Assert.Equal("OFF", Ask("LAS-07101", "?MAIN"));
                    Ui.Run(() => Ui.Field<RadioButton>(lbx, "rbLedBlinking").Checked = true);
                    // The blinking choices for the LED and the emission indicator are checked
                    // through their own query commands.
                    Assert.Equal("OFF", Ask("LAS-07101", "?L"));
                    Ui.Run(() => Ui.Field<RadioButton>(lbx, "rbEmBlinking").Checked = true);
                    Assert.Equal("OFF", Ask("LAS-07101", "?EM"));
                }
                finally
                {
                    // Closing the main window ends the test's windows, but the message loop keeps
                    // running for the next test because it was started with no main form.
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void ByRs232TheLaserShowsItsSerialAndStatusAndTakesASetpoint()
        {
            // Port 171 becomes a probed serial name under /dev/ttyUSB, matching the com171 link
            // served in the working directory.
            Probe(171);
            using (Ui.Devices("com171 lbx LAS-07102 LBX-405"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LBXInterface lbx = Open<LBXInterface>(main, "LAS-07102");
                    Assert.Equal("LBX-405 Serial #LAS-07102", Ui.Run(() => lbx.Text));
                    Assert.True(Ui.WaitFor(() => Status(lbx) == "  STANDBY  "));
                    Ui.Run(() => Ui.Field<TextBox>(lbx, "txtPowerSetpoint").Text = "12.5");
                    Ui.Call(lbx, "txtPowerSetpoint_KeyUp", lbx, new KeyEventArgs(Keys.Enter));
                    // The box is emptied and then refreshed, so the 12.5 it shows after the
                    // refresh can only have come from the unit's reply.
                    Ui.Run(() => Ui.Field<TextBox>(lbx, "txtPowerSetpoint").Text = string.Empty);
                    Ui.Call(lbx, "maj_interface");
                    Assert.Equal("12.5", Ui.Run(() => Ui.Field<TextBox>(lbx, "txtPowerSetpoint").Text));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void AsACombinerHeadTheLaserShowsItsSerialAndStatus()
        {
            Probe(173);
            // The p1 entry puts a laser head on the combiner's first port; opening the combiner
            // window opens the head's window without a row of its own.
            using (Ui.Devices("com173 lncc CSB-07107 CSB-LNCC p1=lbx:LBX-532"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    Open<LNCCInterface>(main, "CSB-07107");
                    LBXInterface head = null;
                    Assert.True(Ui.WaitFor(() => (head = main.MdiChildren.OfType<LBXInterface>().FirstOrDefault()) != null));
                    // Only the model and the title's prefix are checked, because the description
                    // gives the head no serial.
                    Assert.Contains("LBX-532 Serial #", Ui.Run(() => head.Text));
                    Assert.True(Ui.WaitFor(() => Status(head) == "  STANDBY  "));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void TheConsoleSendsCommandsAndRunsItsKeywords()
        {
            Probe();
            // Probe has just created this folder; the console's files land here as well as the
            // recorded and script files.
            string folder = Settings.Default.log_directory;
            using (Ui.Devices("usb lbx LAS-07103 LBX-488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LBXInterface lbx = Open<LBXInterface>(main, "LAS-07103");
                    TextBox command = Ui.Field<TextBox>(lbx, "txtConsoleCommand");
                    TextBox reply = Ui.Field<TextBox>(lbx, "txtConsoleResponse");
                    Ui.Run(() => command.Text = "?SETCUR42");
                    Ui.Call(lbx, "btnSend_Click", lbx, EventArgs.Empty);
                    // The reply box shows the unit's answer to the raw command typed in the
                    // console.
                    Assert.Equal("42.0", Ui.Run(() => reply.Text));

                    // "save" records the replies, encoded, in the file picked; "save" again stops.
                    string recorded = Path.Combine(folder, "recorded.txt");
                    Ui.Run(() => command.Text = "save");
                    // The answer task starts before the send, because the send handler shows the
                    // save dialog modally and Ui.Call returns only when it closes.
                    Task picked = PickFile(Ui.Field<SaveFileDialog>(lbx, "saveFileDialog"), recorded);
                    Ui.Call(lbx, "btnSend_Click", lbx, EventArgs.Empty);
                    picked.Wait();
                    Assert.True(Ui.WaitFor(() => Lines(recorded).Length >= 2));
                    // The command box still reads save, so this second send stops the recording
                    // before the file is read.
                    Ui.Call(lbx, "btnSend_Click", lbx, EventArgs.Empty);
                    string[] lines = Lines(recorded);
                    // DecodeLine takes a line and its index, so each line is decoded with its own
                    // position; the first line is a header.
                    Assert.StartsWith("Time\tDevice_Type\t", (string)Ui.Call(lbx, "DecodeLine", lines[0], 0));
                    Assert.Contains("LAS-07103", (string)Ui.Call(lbx, "DecodeLine", lines[1], 1));

                    // "load" sends the commands of a file that names this laser, then saves.
                    string commands = Path.Combine(folder, "commands.txt");
                    // Command files are encoded the same way, with EncodeLine given each line's
                    // index; the first line is the laser's serial.
                    File.WriteAllLines(commands, new[] { "LAS-07103", "?SETPWR33", "?MAIN1" }.Select((l, i) => (string)Ui.Call(lbx, "EncodeLine", l, i)));
                    Ui.Run(() => command.Text = "load");
                    picked = PickFile(Ui.Field<OpenFileDialog>(lbx, "openFileDialog"), commands);
                    Ui.Call(lbx, "btnSend_Click", lbx, EventArgs.Empty);
                    picked.Wait();
                    Assert.Equal("33.0", Ask("LAS-07103", "?SETPWR"));
                    Assert.Equal("ON", Ask("LAS-07103", "?MAIN"));

                    // A script of one line has no step to run: its log is left empty.
                    string script = Path.Combine(folder, "script.txt");
                    File.WriteAllText(script, "Temperature");
                    Ui.Run(() => command.Text = "?debug");
                    picked = PickFile(Ui.Field<OpenFileDialog>(lbx, "openFileDialog"), script);
                    Ui.Call(lbx, "btnSend_Click", lbx, EventArgs.Empty);
                    picked.Wait();
                    // Single fails if the console wrote no log or more than one; the empty one is
                    // deleted so that the next script's log is again the only match.
                    string empty = Directory.GetFiles(folder, "Debug_Console_*").Single();
                    Assert.Empty(Lines(empty));
                    File.Delete(empty);

                    // "?debug" runs a script one line per second and logs its commands' replies.
                    File.WriteAllText(script, "Temperature,?SETPWR\n// a comment\n?SETPWR20\nRepeat=2\nDelay=1\n?SETPWR30\n");
                    Ui.Run(() => command.Text = "?debug");
                    picked = PickFile(Ui.Field<OpenFileDialog>(lbx, "openFileDialog"), script);
                    Ui.Call(lbx, "btnSend_Click", lbx, EventArgs.Empty);
                    picked.Wait();
                    Assert.True(Ui.WaitFor(() => Ask("LAS-07103", "?SETPWR") == "20.0"));
                    // This reply text marks the end of the script, and only then is the final
                    // setpoint of 30.0 checked.
                    Assert.True(Ui.WaitFor(() => reply.Text == "...... Acquisition terminée !"));
                    Assert.Equal("30.0", Ask("LAS-07103", "?SETPWR"));
                    string log = Directory.GetFiles(folder, "Debug_Console_*").Single();
                    // The log header repeats the names from the script's first line, after a Time
                    // column.
                    Assert.Equal("Time\tTemperature\t?SETPWR\t", Lines(log)[0]);
                    // Some logged line must hold Temperature and the setpoint while 20.0 was in
                    // force.
                    Assert.Contains(Lines(log).Skip(1), l => l.EndsWith("\t25.0\t20.0\t"));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void LoggingWritesOneLinePerIntervalAndThePlotShowsIt()
        {
            Probe();
            // Logging is turned on before the program starts, so the window begins writing as soon
            // as it opens.
            Settings.Default.log = true;
            string folder = Settings.Default.log_directory;
            using (Ui.Devices("usb lbx LAS-07104 LBX-488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LBXInterface lbx = Open<LBXInterface>(main, "LAS-07104");
                    string file = null;
                    // The pattern is the window title with underscores for its spaces; waiting for
                    // four lines means a header and at least three intervals.
                    Assert.True(Ui.WaitFor(() => (file = Directory.GetFiles(folder, "LBX-488_Serial_#LAS-07104_*.txt").SingleOrDefault()) != null && Lines(file).Length >= 4));
                    string[] lines = Lines(file);
                    Assert.Equal("Time\t?SETPWR\t?SETCUR\tTemperature\t", lines[0]);
                    // Every data line is a time of day, then the three parameters in the order of
                    // the settings, each followed by a tab.
                    Assert.All(lines.Skip(1), l => Assert.Matches(@"^\d\d:\d\d:\d\d\t0\.0\t0\.0\t25\.0\t$", l));

                    Ui.Call(lbx, "btnPlot_Click", lbx, EventArgs.Empty);
                    PlotForm plot = null;
                    Assert.True(Ui.WaitFor(() => (plot = main.MdiChildren.OfType<PlotForm>().SingleOrDefault()) != null));
                    Assert.Equal("Graphe", Ui.Run(() => plot.Name));
                    var graph = Ui.Field<ZedGraph.ZedGraphControl>(plot, "graphControl");
                    // Curves follow the parameter order, so index 2 is Temperature; two points
                    // show the plot keeps adding values after it opens.
                    Assert.True(Ui.WaitFor(() => graph.GraphPane.CurveList[2].Points.Count >= 2));
                    Assert.Equal(new[] { "?SETPWR", "?SETCUR", "Temperature" }, Ui.Run(() => graph.GraphPane.CurveList.Select(c => c.Label.Text).ToArray()));
                    Assert.Equal(25.0, Ui.Run(() => graph.GraphPane.CurveList[2].Points[0].Y));

                    // Unchecking a parameter hides its curve but keeps it in the list, so curve
                    // indexes stay the same.
                    Ui.Run(() => Ui.Field<CheckedListBox>(plot, "parameterListBox").SetItemChecked(0, false));
                    // Checking a curve for the right axis moves it to the second Y axis and
                    // unchecks it in the left axis list, so a curve sits on one axis at a time.
                    Ui.Run(() => Ui.Field<CheckedListBox>(plot, "rightAxisListBox").SetItemChecked(2, true));
                    Assert.False(Ui.Run(() => graph.GraphPane.CurveList[0].IsVisible));
                    Assert.True(Ui.Run(() => graph.GraphPane.CurveList[2].IsY2Axis));
                    Assert.False(Ui.Run(() => Ui.Field<CheckedListBox>(plot, "leftAxisListBox").GetItemChecked(2)));
                }
                finally
                {
                    Ui.Close(main);
                    // Resetting the shared setting here keeps a later test that starts the program
                    // without Probe from logging.
                    Settings.Default.log = false;
                }
            }
        }

        [Fact]
        public void TheSerialConsoleWindowSendsPollsAndPlots()
        {
            Probe(172);
            // The console polls the parameters in this list; the first of them fills the first
            // value label.
            Settings.Default.slim_parameters = "?SP,?SC";
            using (Ui.Devices("com172 pl PL-07205 PL-1000"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    SerialForm console = Open<SerialForm>(main, "172:");
                    // The identity command is a hidden string: it goes out empty and the title holds
                    // the device's reply to an empty line.
                    Assert.Equal("ERR", Ui.Run(() => console.Text));
                    Ui.Run(() => Ui.Field<TextBox>(console, "commandTextBox").Text = "?SN");
                    Ui.Call(console, "sendButton_Click", console, EventArgs.Empty);
                    Ui.Run(() => Ui.Field<TextBox>(console, "commandTextBox").Text = "SP=12.5");
                    Ui.Call(console, "sendButton_Click", console, EventArgs.Empty);
                    // The reply box holds one reply per sent line; carriage returns are removed so
                    // the check does not depend on the line ending used.
                    Assert.Equal("PL-07205\nOK\n", Ui.Run(() => Ui.Field<TextBox>(console, "replyTextBox").Text.Replace("\r", "")));
                    // After SP=12.5 the next poll of the first parameter shows the new value.
                    Assert.True(Ui.WaitFor(() => Ui.Field<Label>(console, "firstValueLabel").Text == "12.5"));

                    Ui.Call(console, "plotButton_Click", console, EventArgs.Empty);
                    PlotForm plot = null;
                    Assert.True(Ui.WaitFor(() => (plot = main.MdiChildren.OfType<PlotForm>().SingleOrDefault()) != null));
                    var graph = Ui.Field<ZedGraph.ZedGraphControl>(plot, "graphControl");
                    // The console's plot has one curve per polled parameter, and its first point
                    // must carry the value set above.
                    Assert.True(Ui.WaitFor(() => graph.GraphPane.CurveList[0].Points.Count >= 1));
                    Assert.Equal(12.5, Ui.Run(() => graph.GraphPane.CurveList[0].Points[0].Y));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void TheOutputNameDialogSavesTheTwoNamesOfAModule()
        {
            Probe(174);
            using (Ui.Devices("com174 lncc CSB-07108 CSB-LNCC"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LNCCInterface lncc = Open<LNCCInterface>(main, "CSB-07108");
                    // The answer task is started first, because the button handler shows the
                    // naming dialog modally and blocks Ui.Call until the dialog closes.
                    Task named = Answer(() => Application.OpenForms.OfType<SettingsDialog>().FirstOrDefault(d => d.Visible), dialog =>
                    {
                        Ui.Field<TextBox>(dialog, "out1TextBox").Text = "Left";
                        Ui.Field<TextBox>(dialog, "out2TextBox").Text = "Right";
                        Ui.Field<Button>(dialog, "goButton").PerformClick();
                    });
                    Ui.Call(lncc, "button34_Click", lncc, EventArgs.Empty);
                    named.Wait();
                    Assert.Equal("Left", Ui.Run(() => Ui.Field<Label>(lncc, "mdual1Out1Label").Text));
                    // Reload reads the stored settings again, so the values after it prove the
                    // names were saved, not only set in memory.
                    Settings.Default.Reload();
                    Assert.Equal("Left", Settings.Default.MDUAL1_out1);
                    Assert.Equal("Right", Settings.Default.MDUAL1_out2);
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(30)]
        public void ALogLineIsWrittenWithOneAndWithThirtyParameters(int count)
        {
            Probe();
            Settings.Default.log = true;
            // Repeating one name gives a known line: with count 30 the line must still hold thirty
            // values and not be cut short.
            Settings.Default.lbx_parameters = string.Join(",", Enumerable.Repeat("Temperature", count));
            string folder = Settings.Default.log_directory;
            using (Ui.Devices("usb lbx LAS-07105 LBX-488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    Open<LBXInterface>(main, "LAS-07105");
                    string file = null;
                    // The folder is new for this test, so the one file in it is this laser's log;
                    // two lines are a header and one data line.
                    Assert.True(Ui.WaitFor(() => (file = Directory.GetFiles(folder).SingleOrDefault()) != null && Lines(file).Length >= 2));
                    Assert.Equal(count, Lines(file)[1].Split('\t').Count(v => v == "25.0"));
                }
                finally
                {
                    Ui.Close(main);
                    Settings.Default.log = false;
                }
            }
        }

        [Fact]
        public void ClosingALaserWindowClosesItsPlotButNotAnotherLaserWhoseTitleHoldsItsTitle()
        {
            Probe();
            Settings.Default.log = true;
            // Each line of the units text describes one unit; the first serial is a prefix of the
            // second, so the first title is contained in the second's.
            using (Ui.Devices("usb lbx LAS-0710 LBX-488\nusb lbx LAS-07106 LBX-488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    // The bare first serial would also match the second unit's row, so the row is
                    // found by a longer text.
                    LBXInterface first = Open<LBXInterface>(main, "0710,LBX");
                    // The filter skips the first window, which the search by type alone would find
                    // again.
                    LBXInterface second = Open<LBXInterface>(main, "LAS-07106", w => w != first);
                    Ui.Call(first, "btnPlot_Click", first, EventArgs.Empty);
                    Assert.True(Ui.WaitFor(() => main.MdiChildren.OfType<PlotForm>().Any()));
                    Ui.Close(first);
                    Assert.True(Ui.WaitFor(() => !main.MdiChildren.OfType<PlotForm>().Any()));
                    // The second window must stay open and visible, even though its title contains
                    // the title of the window that was closed.
                    Assert.True(Ui.Run(() => first.IsDisposed && !second.IsDisposed && second.Visible));
                }
                finally
                {
                    Ui.Close(main);
                    Settings.Default.log = false;
                }
            }
        }
    }
}
