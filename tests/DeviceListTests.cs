/*
 * Runs the program against units described to Ui.Devices and checks the device list and the
 * firmware update form. Probe chooses the serial ports and the Ethernet port to look at before
 * each test starts MainWindow. Rows reads the list, and Connect invokes the list's private
 * double-click handler for the first row with a given prefix. The Host records what each unit
 * heard, so a test can tell that a row reached its unit even when no window stays open. Each test
 * closes the main window in finally, before its Host is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelsaTia;
using BelsaTia.Properties;
using Devices;
using Xunit;

namespace Tests
{
    /// <summary>The device list and the firmware update, run from the program's start on the device stand-in.</summary>
    public class DeviceListTests
    {
        /// <summary>Probes only these serial ports (none when empty) and the Ethernet combiner at this port (none when 0).</summary>
        static void Probe(string ports, int ethernet)
        {
            // Empty entries are dropped, so an empty string gives an empty port array. int.Parse
            // throws on anything else that is not a number.
            Ui.Probe(ports.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray());
            // A port of 0 turns Ethernet probing off.
            Settings.Default.Ethernet_config = ethernet > 0;
            Settings.Default.Ethernet_socket = ethernet;
        }

        static string[] Rows(LasersList list)
        {
            ListBox rows = Ui.Field<ListBox>(list, "nc_boxx");
            return Ui.Run(() => rows.Items.Cast<object>().Select(r => r.ToString()).ToArray());
        }

        static LasersList List(MainWindow main)
        {
            return Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
        }

        /// <summary>Double-clicks the first row that starts with the text; returns the windows open right after it.</summary>
        internal static Form[] Connect(LasersList list, string row)
        {
            ListBox rows = Ui.Field<ListBox>(list, "nc_boxx");
            // The private handler is found by reflection and invoked on the UI thread right after
            // the selection.
            MethodInfo doubleClick = typeof(LasersList).GetMethod("nc_boxx_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
            return Ui.Run(() =>
            {
                int index = rows.Items.Cast<object>().ToList().FindIndex(r => r.ToString().StartsWith(row));
                // A missing row fails with the whole list in the message.
                if (index < 0) throw new Exception(row + " is not listed: " + string.Join(" | ", rows.Items.Cast<object>()));
                rows.SelectedIndex = index;
                doubleClick.Invoke(list, new object[] { list, EventArgs.Empty });
                // Returns the MDI children right after the handler. Windows that open later are
                // not included, so callers that need them wait for them.
                return list.MdiParent.MdiChildren;
            });
        }

        static string Titles(MainWindow main)
        {
            // Line breaks are escaped so that every title fits on one line of an assertion
            // message.
            return string.Join(" | ", Ui.Run(() => main.MdiChildren.Select(f => f.GetType().Name + ":" + f.Text.Replace("\r", "\\r").Replace("\n", "\\n")).ToArray()));
        }

        static int Count<T>(MainWindow main)
        {
            return Ui.Run(() => main.MdiChildren.OfType<T>().Count());
        }

        [Fact]
        public void StartListsTheUsbSerialAndEthernetUnitsAndRefreshProbesAgain()
        {
            // Ports 81 to 83 and Ethernet at 10081. The com83 unit is plugged in only later, so it
            // appears only after the refresh.
            Probe("81 82 83", 10081);
            using (Host devices = Ui.Devices("usb lbx LAS-00081 LBX-488\nusb lncc CSB-00081 CSB-LNCC\ncom81 slim SN-00081 405-532-100\ncom82 obis 00082 CELESTA\ntcp10081 lncc CSB-00083 CB-LNCC"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    string[] rows = Rows(List(main));
                    Assert.Contains("s:CSB-00081", rows);
                    // The USB laser row is matched only by its prefix and its serial.
                    Assert.Contains(rows, r => r.StartsWith("s:") && r.EndsWith("LAS-00081"));
                    Assert.Contains("81: 532 - SN-00081", rows);
                    // Only one row is checked for port 82, without checking its text.
                    Assert.Single(rows, r => r.StartsWith("82: "));
                    Assert.Contains("e:CB-LNCC", rows);

                    devices.Plug("com83 lbx LAS-00083 LBX-405");
                    // B_Refresh probes again, and the unit plugged on com83 is then listed.
                    Ui.Call(List(main), "B_Refresh", main, EventArgs.Empty);
                    Assert.Contains(Rows(List(main)), r => r.StartsWith("83: LBX-405") && r.EndsWith("LAS-00083"));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void UnitsPluggedInLaterAreListedAndUnpluggedOnesGoWithTheirWindows()
        {
            // No serial ports and no Ethernet, so the rows come only from USB units plugged in
            // during the test.
            Probe("", 0);
            using (Host devices = Ui.Devices(""))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LasersList list = List(main);
                    devices.Plug("usb lbx LAS-00084 LBX-488");
                    // No refresh is called, so a unit plugged in later has to appear by itself.
                    // WaitFor allows for the delay.
                    Assert.True(Ui.WaitFor(() => Rows(list).Any(r => r.EndsWith("LAS-00084"))));
                    devices.Plug("usb lncc CSB-00084 CSB-LNCC");
                    Assert.True(Ui.WaitFor(() => Rows(list).Contains("s:CSB-00084")));

                    Connect(list, "s:00084");
                    // The opened window is identified as the LBXInterface whose title holds
                    // LAS-00084.
                    Assert.True(Ui.WaitFor(() => main.MdiChildren.Any(f => f is LBXInterface && f.Text.Contains("LAS-00084"))));
                    devices.Unplug("LAS-00084");
                    Assert.True(Ui.WaitFor(() => !Rows(list).Any(r => r.EndsWith("LAS-00084"))));
                    // Unplugging removes the row and also closes that unit's window.
                    Assert.Equal(0, Count<LBXInterface>(main));
                    devices.Unplug("CSB-00084");
                    Assert.True(Ui.WaitFor(() => !Rows(list).Contains("s:CSB-00084")));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void ConnectOpensTheWindowOfEachKindOfRowOnce()
        {
            // Ports 71 to 78 and Ethernet at 10082 match the com71 to com78 and tcp10082 units
            // below.
            Probe("71 72 73 74 75 76 77 78", 10082);
            // No title holds a port number (the list takes a window whose title holds the port as open).
            using (Host devices = Ui.Devices("usb lbx LAS-00042 LBX-488\nusb lncc CSB-00007 CSB-LNCC\ncom71 slim SN-01001 405-532-100\ncom72 pr 00021 405\n" +
                "com73 lncc CSB-00008 CSB-LNCC\ncom74 cobolt 00031 CALBOARD\ncom75 obis 00032 CELESTA\ncom76 pl PL-00033 PL-1000\n" +
                "com77 lncc BC-VT-0034 BC-VT-LNCC\ncom78 lbx LAS-00043 LBX-405\ntcp10082 lncc CSB-00009 CB-LNCC"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LasersList list = List(main);
                    // Each row, its unit, the window it opens and the part of the title by which the
                    // list finds that window open. Hidden strings stop some: SLIM and PR close at
                    // their first replies, Obis after its message, the combiners by USB and Ethernet
                    // in their constructors; the Cobolt and serial console titles hold neither port nor serial.
                    var kinds = new (string row, string serial, Type window, string title)[]
                    {
                        ("s:00042", "LAS-00042", typeof(LBXInterface), "LAS-00042"), ("71:", "SN-01001", typeof(SLIMInterface), null),
                        ("72:", "00021", typeof(PRInterface), null), ("73:", "CSB-00008", typeof(LNCCInterface), "73"),
                        ("74:", "00031", typeof(CoboltInterface), null), ("76:", "PL-00033", typeof(SerialForm), null),
                        ("77:", "BC-VT-0034", typeof(LNCCInterface), "77"), ("78:", "LAS-00043", typeof(LBXInterface), "LAS-00043"),
                        ("75:", "00032", null, null), ("s:CSB-00007", "CSB-00007", null, null), ("e:", "CSB-00009", null, null),
                    };
                    foreach (var kind in kinds)
                    {
                        // The counts before connecting let each row be judged on its own, even
                        // though earlier rows left windows open.
                        int heard = devices.Heard(kind.serial).Length;
                        int before = Ui.Run(() => main.MdiChildren.Count(f => f.GetType() == kind.window));
                        Form[] windows = Connect(list, kind.row);
                        // Each row must make its unit hear something new, including rows whose
                        // window is never kept.
                        Assert.True(Ui.WaitFor(() => devices.Heard(kind.serial).Length > heard), kind.row + " reached no unit");
                        // Rows with no window only have to reach their unit.
                        if (kind.window == null) continue;
                        // Connect's result is taken right after the click, so the new window must
                        // already be open by then.
                        Assert.True(windows.Count(f => f.GetType() == kind.window) == before + 1, kind.row + " opened no " + kind.window.Name + ": " + Titles(main));
                        // Without a title part the list cannot find the window, so the repeat
                        // check is skipped.
                        if (kind.title == null) continue;
                        Assert.True(Ui.WaitFor(() => main.MdiChildren.Any(f => f.GetType() == kind.window && f.Text.Contains(kind.title))), kind.row + ": " + Titles(main));
                        int shown = Ui.Messages.Count;
                        // Connecting again opens no second window and shows the already-connected
                        // message. Skip(shown) looks only at messages raised by this second
                        // connect.
                        Assert.Equal(before + 1, Connect(list, kind.row).Count(f => f.GetType() == kind.window));
                        Assert.Equal("Device already connected", Ui.Messages.Skip(shown).LastOrDefault());
                    }
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void FirmwareUpdateListsLasersAndFilesAndSendsBootToTheChosenLaser()
        {
            Probe("", 0);
            using (Host devices = Ui.Devices("usb lbx LAS-00093 LBX-488\nusb lbx LAS-00094 LBX-405"))
            {
                // Written to the working folder, and the form's file list is then expected to
                // include it.
                File.WriteAllText("fw-2.hex", ":00000001FF\n");
                MainWindow main = Ui.StartProgram();
                Thread update = null;
                try
                {
                    Ui.Run(() => main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Firmware update").PerformClick());
                    FirmwareUpdateForm form = Ui.Run(() => main.MdiChildren.OfType<FirmwareUpdateForm>().Single());
                    ListBox lasers = Ui.Field<ListBox>(form, "Lasers");
                    ComboBox files = Ui.Field<ComboBox>(form, "Destination");
                    // Only the first word of each laser item, the serial, is compared.
                    Assert.Equal(new[] { "LAS-00093", "LAS-00094" }, Ui.Run(() => lasers.Items.Cast<object>().Select(i => i.ToString().Split(' ')[0]).ToArray()));
                    Assert.Contains("fw-2.hex", Ui.Run(() => files.Items.Cast<object>().Select(i => i.ToString()).ToArray()));

                    // With no laser chosen, Update does nothing.
                    Ui.Run(() => lasers.SelectedIndex = -1);
                    // With no laser selected, the click only has to return without sending
                    // anything.
                    Ui.Call(form, "bAllumer_Click", form, EventArgs.Empty);

                    // Update waits on its own thread, for a minute, for the mass-storage drive the unit never shows here.
                    Ui.Run(() => lasers.SelectedIndex = 1);
                    MethodInfo click = typeof(FirmwareUpdateForm).GetMethod("bAllumer_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    // The click blocks while it waits, so it runs on a background thread.
                    // IsBackground keeps that thread from holding the process open.
                    update = new Thread(() => click.Invoke(form, new object[] { form, EventArgs.Empty })) { IsBackground = true };
                    update.Start();
                    ToolStripStatusLabel infos = Ui.Field<ToolStripStatusLabel>(form, "infos");
                    Assert.True(Ui.WaitFor(() => infos.Text == "Waiting mass storage…"));
                    // BOOT reached only the chosen second laser, LAS-00094.
                    Assert.Contains("BOOT", devices.Heard("LAS-00094"));
                    Assert.DoesNotContain("BOOT", devices.Heard("LAS-00093"));
                    // 70 seconds covers the minute-long wait before the not-found message.
                    Assert.True(Ui.WaitFor(() => infos.Text == "Mass storage not found", 70000));
                }
                finally
                {
                    // Ends the update thread if it is still waiting when the test leaves.
                    update?.Abort();
                    Ui.Close(main);
                }
            }
        }

        [Fact]
        public void AUsbLaserWithAnUnknownReplyKeepsTheRowsWithTheirLasers()
        {
            Probe("", 0);
            using (Ui.Devices("usb pl LAS-00095 PL\nusb lbx LAS-00096 LBX-488"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    // The PL unit's reply is not recognised and this message is shown at start.
                    // The LBX unit listed with it must still open a window with its own serial.
                    Assert.Contains("Reply unknown :PL", Ui.Messages);
                    Connect(List(main), "s:00096");
                    Assert.True(Ui.WaitFor(() => main.MdiChildren.OfType<LBXInterface>().Any()));
                    Assert.Contains("LAS-00096", Ui.Run(() => main.MdiChildren.OfType<LBXInterface>().Single().Text));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }
    }
}
