/*
 * Runs the combiner window end to end through the real program. Each CombinerTests case builds a
 * Host from Unit, starts MainWindow, opens the LNCCInterface from its device list row and waits
 * for the BelnetorInterface head before acting. The tests reach private controls and handlers
 * through Ui.Field and Ui.Call. They then check either the window's state or what the unit
 * recorded, which UnitSettings reads back. The constructor saves the four Settings.Default values
 * it overwrites, and Dispose puts them back, so stored settings end as they began.
 * CombinerListTests checks that USB and Ethernet combiners are listed but open no window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelsaTia;
using BelsaTia.Properties;
using Devices;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The combiner window (LNCCInterface) and its heads, each run from the program's start on the
    /// device stand-in. Its USB and Ethernet windows stop in their constructors at a hidden
    /// string, so the window's jobs run on RS232.
    /// </summary>
    public class CombinerTests : IDisposable
    {
        /// <summary>
        /// Describes one unit on com44 with serial CSB-14008 and heads on p1, p3 and p5. The
        /// constructor opens its row "44: CSB-14008", and the heads' titles L1, L3 and L5 are
        /// checked below.
        /// </summary>
        const string Unit = "com44 lncc CSB-14008 CSB-LNCC p1=lbx:LBX-488 p3=cobolt:488 p5=belnetor:561,LNCC-3E";

        readonly Host host;
        readonly MainWindow main;
        readonly LNCCInterface lncc;
        /// <summary>
        /// A new folder for each test instance, so CSV and replay files from one case never match
        /// another case's file patterns. Dispose deletes it with its contents.
        /// </summary>
        readonly string logs = Path.Combine(Path.GetTempPath(), "lncc-logs-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body overwrites these four settings.
        /// RestoreSettings casts them back by index, so this order must match it.
        /// </summary>
        readonly object[] saved = { Settings.Default.RS232_auto, Settings.Default.RS232_liste, Settings.Default.Ethernet_config, Settings.Default.log_directory };

        public CombinerTests()
        {
            Directory.CreateDirectory(logs);
            // Auto detection is off and a single port is listed, matching the com44 unit of Unit.
            // Ethernet is off, so no socket combiner is involved.
            Settings.Default.RS232_auto = false;
            Settings.Default.RS232_liste = "/dev/ttyUSB44";
            Settings.Default.Ethernet_config = false;
            // The CSV log and command replay write here, and their tests search this folder.
            Settings.Default.log_directory = logs;
            // The host is created before StartProgram, because the list is filled while the
            // program starts.
            host = Ui.Devices(Unit);
            main = Ui.StartProgram();
            lncc = Open(main, "44: CSB-14008");
            // The head windows can appear after the combiner. Waiting for the BelnetorInterface
            // head keeps the tests from acting before it exists.
            Assert.True(Ui.WaitFor(() => main.MdiChildren.OfType<BelnetorInterface>().Any()));
        }

        /// <summary>Opens the combiner of this row of the device list, as a double click does.</summary>
        static LNCCInterface Open(MainWindow main, string row)
        {
            LasersList list = Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
            ListBox rows = Ui.Field<ListBox>(list, "nc_boxx");
            // The row is selected on the UI thread before the handler runs, so the handler finds
            // that row selected.
            Ui.Run(() => rows.SelectedIndex = rows.Items.IndexOf(row));
            Ui.Call(list, "nc_boxx_DoubleClick", list, EventArgs.Empty);
            // The window can appear after the handler returns. This waits first, then Single also
            // asserts that exactly one combiner is open.
            Assert.True(Ui.WaitFor(() => main.MdiChildren.OfType<LNCCInterface>().Any()));
            return Ui.Run(() => main.MdiChildren.OfType<LNCCInterface>().Single());
        }

        /// <summary>Unfolds the panel: the probe found both modules and their analog parts.</summary>
        static void AssertLaidOut(LNCCInterface lncc)
        {
            // print_apparence lays the panel out from the probed options. The asserts check the
            // resulting height, the visible groups and a group's position.
            Ui.Call(lncc, "print_apparence", lncc, EventArgs.Empty);
            // The tall panel, each module's group 20 px taller.
            Assert.Equal(243 + 20 + 20, Ui.Run(() => lncc.Height));
            Assert.True(Ui.Run(() => Ui.Field<GroupBox>(lncc, "mdaGroup").Visible && Ui.Field<GroupBox>(lncc, "ethernetGroup").Visible && Ui.Field<GroupBox>(lncc, "consoleGroup").Visible));
            Assert.Equal(new System.Drawing.Point(170, 142), Ui.Run(() => Ui.Field<GroupBox>(lncc, "ethernetGroup").Location));
            Assert.Equal("Torrenor", Ui.Run(() => Ui.Field<RadioButton>(lncc, "externalRadio").Text));
        }

        public void Dispose()
        {
            // The main window closes first, while the host still answers. The settings are then
            // restored and the log folder is removed.
            Ui.Close(main);
            host.Dispose();
            RestoreSettings();
            Directory.Delete(logs, true);
        }

        void RestoreSettings()
        {
            Settings.Default.RS232_auto = (bool)saved[0];
            Settings.Default.RS232_liste = (string)saved[1];
            Settings.Default.Ethernet_config = (bool)saved[2];
            Settings.Default.log_directory = (string)saved[3];
        }

        /// <summary>Acts on a dialog once it shows, as a user would.</summary>
        static void WhenShown(Func<bool> shown, Action act)
        {
            Ui.Run(() =>
            {
                // The timer is created inside Ui.Run, so its Tick runs on the UI thread and can
                // touch the dialog. It polls every 200 ms, including while the caller waits on the
                // dialog.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    if (!shown()) return;
                    // The timer is disposed before act, which stops further ticks, so the action
                    // runs only once.
                    timer.Dispose();
                    act();
                };
                timer.Start();
            });
        }

        /// <summary>What the unit keeps of the short settings it was sent.</summary>
        Dictionary<string, string> UnitSettings()
        {
            // Reads the host's private units list by reflection. Index 0 is the single unit that
            // Unit describes.
            object unit = Ui.Field<IList>(host, "units")[0];
            Device device = (Device)unit.GetType().GetField("Device").GetValue(unit);
            // The copy is made while holding the device's lock. The test can then read the
            // returned dictionary freely after the lock is released.
            lock (device) return new Dictionary<string, string>(Ui.Field<Dictionary<string, string>>(device, "settings"));
        }

        T Control<T>(string name)
        {
            return Ui.Field<T>(lncc, name);
        }

        void Type(TextBox box, string text)
        {
            Ui.Run(() => box.Text = text);
            // Sets the text, then raises Enter through the handler bound to that box. commandBox
            // goes to HandleClipboardShortcuts, mdaTextBox to the first output's handler, and any
            // other box, such as mdbTextBox, to the second output's handler.
            Ui.Call(lncc, box == Control<TextBox>("commandBox") ? "HandleClipboardShortcuts" : box == Control<TextBox>("mdaTextBox") ? "mdual1fib1_text_KeyDown" : "mdual1fib2_text_KeyDown", box, new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void ByRs232TheCombinerOpensWithItsOptionsProbedAndThePanelLaidOut()
        {
            // The title query is a hidden string: the serial window keeps the port's name.
            Assert.Equal("44", Ui.Run(() => lncc.Text));
            AssertLaidOut(lncc);
        }

        [Fact]
        public void ItsHeadsOpenAsChildWindowsAndTalkThroughIt()
        {
            // Every MDI child other than the list and the combiner counts as a head. Sorting by
            // title puts L1, L3 and L5 in that order.
            string[] titles = Ui.Run(() => main.MdiChildren.Where(f => !(f is LasersList) && f != lncc).Select(f => f.Text).OrderBy(t => t).ToArray());
            Assert.Equal(3, titles.Length);
            // Each title holds the head's header and what the head answered through the combiner.
            Assert.StartsWith("L1 ", titles[0]);
            Assert.Contains("LBX-488 Serial #140081", titles[0]);
            Assert.StartsWith("L3 ", titles[1]);
            Assert.Contains("140083", titles[1]);
            Assert.Equal("L5  - 561 nm", titles[2]);
        }

        [Fact]
        public void TheSwitchesSendTheirCommandsAndARefreshShowsTheUnitsState()
        {
            // Each control change runs its own handler, which sends a command. The checks below
            // look at the keys the unit recorded, not at the window.
            Ui.Run(() => Control<JCS.ToggleSwitch>("fm1Switch").Checked = true);
            Ui.Run(() => Control<JCS.ToggleSwitch>("ga2Switch").Checked = true);
            Ui.Run(() => Control<RadioButton>("shutterRadio").Checked = true);
            Ui.Run(() => Control<RadioButton>("fmRadio2").Checked = true);
            Ui.Run(() => Control<JCS.ToggleSwitch>("shutter2Switch").Checked = false);
            Ui.Run(() => Control<TrackBar>("mdaTrackBar").Value = 42);
            // The trackbar value of 42 is sent by calling its MouseUp handler, and P1 then reads
            // 42 below.
            Ui.Call(lncc, "mdual1fib1_pwr_MouseUp", lncc, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Type(Control<TextBox>("mdbTextBox"), "17");
            // The option buttons switch from the state they show: locked (green) first, then off.
            Ui.Call(lncc, "button5_Click", lncc, EventArgs.Empty);
            Ui.Call(lncc, "button5_Click", lncc, EventArgs.Empty);
            Ui.Call(lncc, "button4_Click", lncc, EventArgs.Empty);
            Dictionary<string, string> unit = UnitSettings();
            // Only the presence of these keys is checked, not the values they were set to.
            foreach (string command in new[] { "v1", "l1", "C1F", "C3F", "Y0", "CB", "CA", "AP" }) Assert.True(unit.ContainsKey(command), command);
            Assert.Equal("42", unit["P1"]);
            Assert.Equal("17", unit["O1"]);

            // Clearing both fields first shows that the values after maj_interface come from the
            // unit, not from the earlier input.
            Ui.Run(() => { Control<TextBox>("mdaTextBox").Text = ""; Control<TrackBar>("mdbTrackBar").Value = 0; });
            Ui.Call(lncc, "maj_interface");
            Assert.Equal("42", Ui.Run(() => Control<TextBox>("mdaTextBox").Text));
            Assert.Equal(17, Ui.Run(() => Control<TrackBar>("mdbTrackBar").Value));
        }

        [Fact]
        public void ThePowerTheUnitRefusesLeavesItsOwnValueShown()
        {
            // 30 is accepted. The 130 that follows is refused, so the box and trackbar keep 30.
            Type(Control<TextBox>("mdaTextBox"), "30");
            Type(Control<TextBox>("mdaTextBox"), "130");
            Assert.Equal("30", Ui.Run(() => Control<TextBox>("mdaTextBox").Text));
            Assert.Equal(30, Ui.Run(() => Control<TrackBar>("mdaTrackBar").Value));
        }

        [Fact]
        public void TheConsoleSendsACommandAndShowsTheReply()
        {
            // commandTextBox shows the reply to the last console command: OK for setting P1 to 12,
            // then 12% for PD=0.
            Type(Control<TextBox>("commandBox"), "P1=12");
            Assert.Equal("OK", Ui.Run(() => Control<TextBox>("commandTextBox").Text));
            Type(Control<TextBox>("commandBox"), "PD=0");
            Assert.Equal("12%", Ui.Run(() => Control<TextBox>("commandTextBox").Text));
        }

        [Fact]
        public void TheCsvLogWritesARowPerTick()
        {
            // Typing this in the console starts the CSV log. The file is found by its suffix
            // because the program builds its name.
            Type(Control<TextBox>("commandBox"), "create_power_*.txt");
            string file = null;
            // file is assigned inside the lambda, so it holds the path once WaitFor succeeds.
            Assert.True(Ui.WaitFor(() => (file = Directory.GetFiles(logs, "*min.csv.csv").FirstOrDefault()) != null));
            try
            {
                // Up to 15 seconds for three lines, so that the row at index 1 exists.
                Assert.True(Ui.WaitFor(() => File.ReadAllLines(file).Length >= 3, 15000));
                // Time, then one reply per column command (hidden strings: the unit's error reply).
                Assert.Matches(@"^0,0,\d+;(Unknown request;){10}$", File.ReadAllLines(file)[1]);
            }
            finally
            {
                // The log is stopped in finally, so it no longer writes to the file when the file
                // is deleted.
                Ui.Call(lncc, "arrete_log_fichier");
                File.Delete(file);
            }
        }

        [Fact]
        public void TheCommandFileReplaySendsItsStepsAndWritesItsRows()
        {
            // A file with no step after its header replays nothing.
            string script = Path.Combine(logs, "script");
            // A header line alone, which is expected to replay nothing.
            File.WriteAllText(script, "PD=0,OD=0");
            Ui.Call(lncc, "ExportData", script);
            // A header, a line starting with //, and three steps: P1=20, Wait=1, P1=30.
            File.WriteAllText(script, "PD=0,OD=0\n// two steps\nP1=20\nWait=1\nP1=30\n");
            Ui.Call(lncc, "ExportData", script);
            // The test takes Clear in commandTextBox as the end of the replay and allows up to 20
            // seconds for it.
            Assert.True(Ui.WaitFor(() => Control<TextBox>("commandTextBox").Text == "Clear", 20000));
            // The rows are written in the log folder.
            string[] rows = Directory.GetFiles(logs, "*.txt").Select(File.ReadAllLines).Single(r => r.Length > 0);
            Assert.Equal("Time;PD=0;OD=0;", rows[0]);
            // One row, written after P1=20, holds the two column replies 20% and 0%.
            Assert.Contains(rows, r => r.EndsWith(";20%;0%;"));
            Assert.Equal("30", UnitSettings()["P1"]);
        }

        [Fact]
        public void TheOutputNameDialogSavesBothNamesAndThePanelShowsThem()
        {
            // Both stored names are saved before the dialog overwrites them. finally writes them
            // back and calls Save.
            string out1 = Settings.Default.MDUAL1_out1, out2 = Settings.Default.MDUAL1_out2;
            try
            {
                // The dialog is shown from inside button34_Click, so the action is queued
                // beforehand and runs from the timer while that call is under way.
                WhenShown(() => Application.OpenForms.OfType<SettingsDialog>().Any(), () =>
                {
                    SettingsDialog dialog = Application.OpenForms.OfType<SettingsDialog>().Single();
                    Ui.Field<TextBox>(dialog, "out1TextBox").Text = "fiber A";
                    Ui.Field<TextBox>(dialog, "out2TextBox").Text = "fiber B";
                    Ui.Field<Button>(dialog, "goButton").PerformClick();
                });
                Ui.Call(lncc, "button34_Click", lncc, EventArgs.Empty);
                Assert.Equal("fiber A", Ui.Run(() => Control<Label>("mdual1Out1Label").Text));
                Assert.Equal("fiber B", Ui.Run(() => Control<Label>("mdual1Out2Label").Text));
                // Reload rereads the stored settings, so the check shows the name was saved and
                // not only set in memory.
                Settings.Default.Reload();
                Assert.Equal("fiber B", Settings.Default.MDUAL1_out2);
            }
            finally
            {
                Settings.Default.MDUAL1_out1 = out1;
                Settings.Default.MDUAL1_out2 = out2;
                // RestoreSettings runs before Save because Save writes every setting, including
                // the four the constructor changed.
                RestoreSettings();
                Settings.Default.Save();
            }
        }

        [Fact]
        public void TheBelnetorHeadShowsItsModelModeAndPowerAndSendsItsSettings()
        {
            BelnetorInterface head = Ui.Run(() => main.MdiChildren.OfType<BelnetorInterface>().Single());
            // Enlarging the head shows the settings groups of the LNCC-3E model given in Unit. The
            // height then becomes 212.
            Ui.Call(head, "bouton_agrandir_Click", head, EventArgs.Empty);
            // LNCC-3E: the settings groups of that model show when the panel is open.
            Assert.Equal(212, Ui.Run(() => head.Height));
            Assert.True(Ui.Run(() => Ui.Field<GroupBox>(head, "radiogroup_impulsion").Visible && Ui.Field<GroupBox>(head, "radiogroup_optimisation").Visible));
            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(head, "radioButton3").Checked));
            Assert.Equal("0", Ui.Run(() => Ui.Field<TextBox>(head, "textBox1").Text));

            // The trackbar value is sent by its MouseUp handler, and the radio changes run their
            // own handlers.
            Ui.Run(() => Ui.Field<TrackBar>(head, "trackBar1").Value = 42);
            Ui.Call(head, "trackBar1_MouseUp", head, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Ui.Run(() => Ui.Field<RadioButton>(head, "radioButton1").Checked = true);
            Ui.Run(() => Ui.Field<RadioButton>(head, "radioButton6").Checked = true);
            // textBox1 is cleared before maj_interface, so the 42 and the radio states checked
            // next are read back from the unit.
            Ui.Run(() => Ui.Field<TextBox>(head, "textBox1").Text = "");
            Ui.Call(head, "maj_interface");
            Assert.Equal("42", Ui.Run(() => Ui.Field<TextBox>(head, "textBox1").Text));
            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(head, "radioButton1").Checked && !Ui.Field<CheckBox>(head, "checkBox2").Checked));
            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(head, "radioButton6").Checked));
        }

        [Fact]
        public void ClosingTheCombinerClosesItsOwnHeads()
        {
            // Once the combiner closes, only the list may remain, since its heads close with it.
            Ui.Close(lncc);
            Assert.True(Ui.WaitFor(() => main.MdiChildren.All(f => f is LasersList)));
        }

        /// <summary>Mono raises the closing again on heads the combiner closed: the main window closes them first.</summary>
        [Fact]
        public void ClosingTheProgramClosesTheCombinerAndItsHeadsWithoutError()
        {
            // The error count is taken before closing, so only errors raised during shutdown fail
            // the test.
            int errors = Ui.Errors.Count;
            Ui.Close(main);
            Assert.True(Ui.WaitFor(() => main.IsDisposed));
            Assert.Equal(errors, Ui.Errors.Count);
        }
    }

    /// <summary>
    /// The combiner by USB and by Ethernet is listed by the device list's probe. Its window then
    /// stops at a hidden string: the title query's reply starts with the hidden reject prefix
    /// (empty), so the constructor lets the link go and the list shows no window.
    /// </summary>
    public class CombinerListTests
    {
        [Fact]
        public void UsbAndEthernetCombinersAreListed()
        {
            object[] saved = { Settings.Default.RS232_auto, Settings.Default.RS232_liste, Settings.Default.Ethernet_config, Settings.Default.Ethernet_socket };
            // No serial ports are probed. Ethernet is probed at 10044, the port of the tcp10044
            // unit.
            Settings.Default.RS232_auto = false;
            Settings.Default.RS232_liste = "";
            Settings.Default.Ethernet_config = true;
            Settings.Default.Ethernet_socket = 10044;
            using (Ui.Devices("usb lncc CSB-14007 CSB-LNCC p1=lbx:LBX-488\ntcp10044 lncc CSB-14009 CB-LNCC p1=lbx:LBX-488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LasersList list = Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
                    ListBox rows = Ui.Field<ListBox>(list, "nc_boxx");
                    // The USB combiner is listed by its serial after s:, and the Ethernet one by
                    // its model after e:.
                    Assert.Equal(new[] { "s:CSB-14007", "e:CB-LNCC" }, Ui.Run(() => rows.Items.Cast<object>().Select(r => r.ToString()).ToArray()));
                    // Connect reaches the unit, but no LNCCInterface is among the windows open
                    // right after it.
                    Assert.DoesNotContain(DeviceListTests.Connect(list, "s:CSB-14007"), f => f is LNCCInterface);
                }
                finally
                {
                    Ui.Close(main);
                    // Restored in finally, after the main window closes, so a failed assert still
                    // leaves the settings as they were.
                    Settings.Default.RS232_auto = (bool)saved[0];
                    Settings.Default.RS232_liste = (string)saved[1];
                    Settings.Default.Ethernet_config = (bool)saved[2];
                    Settings.Default.Ethernet_socket = (int)saved[3];
                }
            }
        }
    }
}
