/*
 * Checks that the laser and combiner lists are built from unit files in Ui.UsbFolder, each named
 * with a prefix and a serial and holding a TCP port. Units are announced through Ui.Devices and
 * its host's Plug and Unplug, or by writing and deleting such files directly. The tests then read
 * Count, List and index, the found and removed events after StartScan, and the replies from Send.
 */
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Devices;
using MelvoRia;
using SelriTix;
using Xunit;

namespace Tests
{
    public class UsbLibrariesTests
    {
        [Fact]
        public void LasersAndCombinersListTheAnnouncedUnitsBySerial()
        {
            using (Ui.Devices("usb lbx LAS-00042 LBX-488\nusb lbx las-00043 LBX-638\nusb lncc LNCC-00007 CSB"))
            {
                // An announced unit without a serial is left out of the lists.
                File.WriteAllText(Path.Combine(Ui.UsbFolder, "0403_90D9_"), "0");
                File.WriteAllText(Path.Combine(Ui.UsbFolder, "0403_90DA_"), "0");
                var lasers = new Lasers();
                var combiners = new Combiners();
                // The files are deleted only after both lists are built, so they were present
                // while the lists were read. The counts below therefore show that serial-less
                // files are skipped.
                File.Delete(Path.Combine(Ui.UsbFolder, "0403_90D9_"));
                File.Delete(Path.Combine(Ui.UsbFolder, "0403_90DA_"));
                Assert.Equal(2, lasers.Count);
                // The second unit was announced as las-00043, yet it is expected here in upper
                // case.
                Assert.Equal(new[] { "LAS-00042", "LAS-00043" }, System.Array.ConvertAll(lasers.List, l => l.Serial));
                Assert.Equal(1, lasers.index("LAS-00043"));
                // A serial that belongs to the other kind of unit is not in this list, so index
                // gives -1.
                Assert.Equal(-1, lasers.index("LNCC-00007"));
                Assert.Equal(1, combiners.Count);
                Assert.Equal(0, combiners.index("LNCC-00007"));
                Assert.Equal(new[] { "LNCC-00007" }, System.Array.ConvertAll(combiners.List, c => c.Serial));
            }
        }

        [Fact]
        public void PluggingAndUnpluggingRaiseTheEventsAndTheListFollows()
        {
            using (var host = Ui.Devices("usb lbx LAS-00042 LBX-488"))
            {
                var lasers = new Lasers();
                var combiners = new Combiners();
                string found = null, removed = null, combinerFound = null, combinerRemoved = null;
                // Each handler releases the semaphore once, so each Wait(5000) consumes exactly
                // one event and fails if none arrives within five seconds.
                var seen = new SemaphoreSlim(0);
                lasers.LaserFound += (s, e) => { found = e.Serial; seen.Release(); };
                lasers.LaserRemoved += (s, e) => { removed = e.Serial; seen.Release(); };
                combiners.CombinerFound += (s, e) => { combinerFound = e.Serial; seen.Release(); };
                combiners.CombinerRemoved += (s, e) => { combinerRemoved = e.Serial; seen.Release(); };
                lasers.StartScan();
                combiners.StartScan();

                host.Plug("usb lbx LAS-00050 LBX-488");
                Assert.True(seen.Wait(5000));
                Assert.Equal("LAS-00050", found);
                // The plugged laser follows LAS-00042 in the list, at index 1.
                Assert.Equal(1, lasers.index("LAS-00050"));

                host.Plug("usb lncc LNCC-00009 CSB");
                Assert.True(seen.Wait(5000));
                Assert.Equal("LNCC-00009", combinerFound);

                host.Unplug("LAS-00042");
                Assert.True(seen.Wait(5000));
                Assert.Equal("LAS-00042", removed);
                Assert.Equal(new[] { "LAS-00050" }, System.Array.ConvertAll(lasers.List, l => l.Serial));

                host.Unplug("LNCC-00009");
                Assert.True(seen.Wait(5000));
                Assert.Equal("LNCC-00009", combinerRemoved);
                Assert.Equal(0, combiners.Count);

                // Two units gone before one notification: both leave the list.
                foreach (string unit in new[] { "lbx LAS-00051 LBX-488", "lbx LAS-00052 LBX-488", "lncc LNCC-00010 CSB", "lncc LNCC-00011 CSB", "lncc LNCC-00012 CSB" })
                    host.Plug("usb " + unit);
                // Five units are plugged without a wait between them, so the counts are polled
                // instead of the semaphore. Three lasers means LAS-00050 plus two new ones, and
                // three combiners means the three new ones.
                Assert.True(Ui.WaitFor(() => lasers.Count == 3 && combiners.Count == 3));
                // Deleting the files directly removes two units of each kind at once, before any
                // notification is handled.
                foreach (string unit in new[] { "0403_90D9_LAS-00050", "0403_90D9_LAS-00051", "0403_90DA_LNCC-00010", "0403_90DA_LNCC-00011" })
                    File.Delete(Path.Combine(Ui.UsbFolder, unit));
                // After the counts drop, the exact lists show that both removed units of each kind
                // are gone.
                Assert.True(Ui.WaitFor(() => lasers.Count < 3 && combiners.Count < 3));
                Assert.Equal(new[] { "LAS-00052" }, System.Array.ConvertAll(lasers.List, l => l.Serial));
                Assert.Equal(new[] { "LNCC-00012" }, System.Array.ConvertAll(combiners.List, c => c.Serial));
            }
        }

        [Fact]
        public void SendReturnsTheUnitsReply()
        {
            using (Ui.Devices("usb lbx LAS-00042 LBX-488\nusb lncc LNCC-00007 CSB"))
            {
                var box = new Lasers().List[0];
                Assert.True(box.Open());
                // The expected reply comes from a fresh LbxDevice with the same serial and model,
                // so Send must pass on the simulated unit's own answer.
                Assert.Equal(new LbxDevice("LAS-00042", "LBX-488").Answer("?HID"), box.Send("?HID"));
                box.Close();
                Assert.False(box.IsOpen);
                var combiner = new Combiners().List[0];
                Assert.True(combiner.Open());
                Assert.Equal(new CombinerDevice("LNCC-00007", "CSB").Answer("?HID"), combiner.Send("?HID"));
            }
        }

        /// <summary>A unit that takes the command and never answers, or a link that fails.</summary>
        [Fact]
        public void SilentUnitsGiveTheTimeOutMarkers()
        {
            // Port 0 lets the system pick a free port, and the listener never reads or writes, so
            // any unit pointed at it stays silent.
            var silent = new TcpListener(System.Net.IPAddress.Loopback, 0);
            silent.Start();
            string folder = Ui.UsbFolder;
            Directory.CreateDirectory(folder);
            string port = ((System.Net.IPEndPoint)silent.LocalEndpoint).Port.ToString();
            // Both unit files hold the same silent port.
            File.WriteAllText(Path.Combine(folder, "0403_90D9_LAS-09999"), port);
            File.WriteAllText(Path.Combine(folder, "0403_90DA_LNCC-09999"), port);
            try
            {
                var lasers = new Lasers();
                var box = lasers.List[lasers.index("LAS-09999")];
                // Sending before Open gives "timeou3", while the opened laser gives "timeou4" and
                // the opened combiner "timeout".
                Assert.Equal("timeou3", box.Send("?HID"));
                Assert.True(box.Open());
                Assert.Equal("timeou4", box.Send("?HID"));
                var combiners = new Combiners();
                var combiner = combiners.List[combiners.index("LNCC-09999")];
                Assert.True(combiner.Open());
                Assert.Equal("timeout", combiner.Send("?HID"));
            }
            finally
            {
                // These unit files are deleted even on failure, so later tests do not list these
                // units.
                File.Delete(Path.Combine(folder, "0403_90D9_LAS-09999"));
                File.Delete(Path.Combine(folder, "0403_90DA_LNCC-09999"));
                silent.Stop();
            }
        }
    }
}
