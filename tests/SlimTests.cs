using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelsaTia;
using BelsaTia.Properties;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The SLIM window, run from the program's start on the device stand-in. Each test reads the
    /// window in the same turn of the UI thread that opens it: its first status poll closes it,
    /// as that poll checks the replies against hidden strings.
    /// </summary>
    public class SlimTests
    {
        /// <summary>Probes only the given serial port (none for 0), without Ethernet.</summary>
        static void Probe(int port)
        {
            // Port 0 gives an empty list, so RS232_liste becomes an empty string and only USB
            // units are found; port 46 gives "/dev/ttyUSB46".
            Ui.Probe(port > 0 ? new[] { port } : new int[0]);
        }

        /// <summary>Double-clicks the device list's row with this text and reads the windows of type W at once.</summary>
        static T Open<W, T>(MainWindow main, string row, Func<W[], T> read) where W : Form
        {
            LasersList list = Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
            ListBox rows = Ui.Field<ListBox>(list, "nc_boxx");
            return Ui.Run(() =>
            {
                // The row text must match exactly, e.g. "s:488 - 01002" for a USB unit with serial
                // 01002 and model 405-488-100, where 488 is the model's second dash-separated
                // part.
                int index = rows.Items.Cast<object>().ToList().FindIndex(r => r.ToString() == row);
                // A missing row fails with the rows actually listed; Ui.Run rethrows it wrapped in
                // a TargetInvocationException.
                if (index < 0) throw new Exception("not listed: " + row + " in " + string.Join(" | ", rows.Items.Cast<object>()));
                rows.SelectedIndex = index;
                Ui.Call(list, "nc_boxx_DoubleClick", list, EventArgs.Empty);
                // read gets every open window of type W, so a test can demand exactly one with
                // Single or, for a combiner, check which heads opened.
                return read(main.MdiChildren.OfType<W>().ToArray());
            });
        }

        [Fact]
        public void ByUsbTheSlimIsListedAndOpensWithItsWavelengthAndChassisSerial()
        {
            Probe(0);
            using (Ui.Devices("usb slim 01002 405-488-100"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    string title = Open<SLIMInterface, string>(main, "s:488 - 01002", w => w.Single().Text);
                    Assert.Equal("488\n S/N : LBX-01002", title);
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void ByRs232TheSlimIsListedAndOpensWithItsWavelengthAndSerial()
        {
            Probe(46);
            using (Ui.Devices("com46 slim SN-01001 405-532-100"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    var opened = Open<SLIMInterface, Tuple<string, bool>>(main, "46: 532 - SN-01001", w => Tuple.Create(w.Single().Text, w.Single().Port_serie_isopen));
                    Assert.Equal("532\n S/N : SLIM-SN-01001", opened.Item1);
                    Assert.True(opened.Item2);
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void AsACombinerHeadTheSlimOpensWithItsHeaderWavelengthAndSerial()
        {
            Probe(47);
            using (Ui.Devices("com47 lncc CSB-14009 CSB-LNCC p2=slim:405-561-100"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    // Only the p2 head is defined, so exactly one SLIM window is expected, its
                    // title headed by L2 and the 561 taken from the head's model.
                    string[] titles = Open<SLIMInterface, string[]>(main, "47: CSB-14009", w => w.Select(f => f.Text).ToArray());
                    Assert.Equal(new[] { "L2  561\n S/N : SLIM-140092" }, titles);
                }
                finally
                {
                    // The combiner closes its heads first: under Mono the main window's closing
                    // would raise their closing again once they have no MDI parent.
                    foreach (LNCCInterface lncc in Ui.Run(() => main.MdiChildren.OfType<LNCCInterface>().ToArray())) Ui.Close(lncc);
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void TheInternalPanelStaysLockedWhicheverUnlockCodeIsSet()
        {
            Probe(0);
            string unlock = Settings.Default.unlock;
            Settings.Default.unlock = "1234";
            try
            {
                using (Ui.Devices("usb slim 01005 405-488-100"))
                {
                    MainWindow main = Ui.StartProgram();
                    try
                    {
                        var state = Open<SLIMInterface, Tuple<bool, bool, int>>(main, "s:488 - 01005", w => Tuple.Create(
                            Ui.Field<System.Timers.Timer>(w.Single(), "watchdogTimer").Enabled, w.Single().interface_interne, w.Single().Width));
                        Assert.True(state.Item1, "the window has not started");
                        Assert.False(state.Item2);
                        Assert.Equal(481, state.Item3);
                    }
                    finally
                    {
                        Ui.Close(main);
                    }
                }
            }
            finally
            {
                // The earlier unlock code is restored even when the test fails, so later tests see
                // it unchanged.
                Settings.Default.unlock = unlock;
            }
        }

        [Fact]
        public void ThePowerSliderSetsTheSetpointTheStatusReadsBack()
        {
            Probe(0);
            using (Ui.Devices("usb slim 01003 SB150-488-100"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    string setpoint = Open<SLIMInterface, string>(main, "s:488 - 01003", w =>
                    {
                        // Setting Value through the field raises no click, so SendValueOnClick is
                        // then called by hand.
                        Ui.Field<TrackBar>(w.Single(), "scaleTrackBar").Value = 40;
                        Ui.Call(w.Single(), "SendValueOnClick", null, null);
                        return (string)Ui.Call(w.Single(), "SendCommand", "r TEC-CS-TST?");
                    });
                    Assert.Equal("40.0 %", setpoint);
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void WithLoggingOnTheParameterLogStartsWithTheSettingsCommandsAndThePlotOpens()
        {
            Probe(0);
            // A fresh folder per run lets Single below find only this test's log.
            string dir = Path.Combine(Path.GetTempPath(), "slim-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string directory = Settings.Default.log_directory, parameters = Settings.Default.slim_parameters;
            Settings.Default.log = true;
            Settings.Default.log_directory = dir;
            // Parameters are comma-separated commands; the log header checked below drops their "r
            // " prefix, giving ";Timer CLAMP-TST?,OPM.TWM?,".
            Settings.Default.slim_parameters = "r CLAMP-TST?,OPM.TWM?";
            try
            {
                using (Ui.Devices("usb slim 01004 405-488-100"))
                {
                    MainWindow main = Ui.StartProgram();
                    string[] plots;
                    try
                    {
                        plots = Open<SLIMInterface, string[]>(main, "s:488 - 01004", w =>
                        {
                            // The plot is found among the MDI children by its Name "Graphe", and
                            // its title is copied while still on the UI thread.
                            Ui.Call(w.Single(), "OpenSubWindow", null, EventArgs.Empty);
                            return main.MdiChildren.Where(f => f.Name == "Graphe").Select(f => f.Text).ToArray();
                        });
                    }
                    finally
                    {
                        Ui.Close(main);
                    }
                    // The titles were copied inside Open, so they can be checked after the main
                    // window has closed.
                    Assert.Single(plots);
                    Assert.StartsWith("488\n S/N : LBX-01004", plots[0]);
                }
                // The log is read only after the main window and the unit are gone, and it must be
                // the only file in the folder.
                string log = Directory.GetFiles(dir).Single();
                // The name is the title with newline, spaces, slash and colon turned into
                // underscores and the hyphen kept: "488\n S/N : LBX-01004" becomes
                // "488__S_N___LBX-01004", then an underscore.
                Assert.StartsWith("488__S_N___LBX-01004_", Path.GetFileName(log));
                Assert.Equal(";Timer CLAMP-TST?,OPM.TWM?,", File.ReadLines(log).First());
            }
            finally
            {
                // log goes back to false rather than its earlier value, the same state Ui.Probe
                // leaves it in.
                Settings.Default.log = false;
                Settings.Default.log_directory = directory;
                Settings.Default.slim_parameters = parameters;
                // The folder and the log in it are removed recursively.
                Directory.Delete(dir, true);
            }
        }
    }
}
