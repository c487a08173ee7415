/*
 * Checks the program's start and settings without a device: the device list opens as a visible MDI
 * child of the main window, OK in the settings window stores the settings, and SerialLink.ReadLine
 * gives up with a TimeoutException on a link that never answers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelsaTia;
using BelsaTia.Properties;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheDeviceListInsideTheMainWindow()
        {
            MainWindow main = Ui.StartProgram();
            try
            {
                LasersList list = Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
                Assert.True(Ui.Run(() => main.IsMdiContainer && list.MdiParent == main && list.Visible));
            }
            finally
            {
                Ui.Close(main);
            }
        }

        [Fact]
        public void SettingsFormOkSavesTheSettingsForTheNextRun()
        {
            int before = Settings.Default.log_intervalle;
            string unlock = Settings.Default.unlock;
            SettingsForm form = Ui.Run(() => { var f = new SettingsForm(); f.Show(); return f; });
            try
            {
                Ui.Run(() => Ui.Field<NumericUpDown>(form, "logIntervalUpDown").Value = before + 100);
                Ui.Call(form, "okButton_Click", form, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, Ui.Run(() => form.DialogResult));
                Assert.True(Ui.Run(() => form.IsDisposed));
                // Reload reads the stored settings back, so the new interval proves Save ran and
                // not just an in-memory change; unlock must come back unchanged.
                Settings.Default.Reload();
                Assert.Equal(before + 100, Settings.Default.log_intervalle);
                Assert.Equal(unlock, Settings.Default.unlock);
            }
            finally
            {
                Settings.Default.log_intervalle = before;
                // The old interval is saved back so later runs start from it.
                Settings.Default.Save();
            }
        }

        [Fact]
        public void SerialReadLineThrowsWhenTheDeviceDoesNotAnswer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // socat joins two pseudo-terminals, linked as COM7 and peer in the folder; nothing
            // reads or writes peer, so a line sent on COM7 gets no answer.
            var socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={dir}/COM7 pty,raw,echo=0,link={dir}/peer") { UseShellExecute = false });
            try
            {
                // Waits up to 50 × 100 ms = 5 s for socat to create the links before opening COM7.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "peer")); i++) Thread.Sleep(100);
                using (var link = new SerialLink(Path.Combine(dir, "COM7"), 115200, SerialLink.Parity.None, SerialLink.StopBits.One))
                {
                    link.SetTimeout(300u);
                    link.WriteLine("?HID");
                    // With the 300 ms timeout set above, ReadLine must throw rather than block.
                    Assert.Throws<TimeoutException>(() => link.ReadLine());
                }
            }
            finally
            {
                // socat runs until killed, so it is stopped before its folder is deleted.
                socat.Kill();
                Directory.Delete(dir, true);
            }
        }
    }
}
