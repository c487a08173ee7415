using System.Linq;
using System.Windows.Forms;
using BelsaTia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Obis and Sapphire windows, run from the program's start on the device stand-in. Their own
    /// commands are hidden strings, so the jobs stop early (see the report); what runs is tested.
    /// </summary>
    public class ObisSapphireTests
    {
        [Fact]
        public void ByRs232TheObisIsListedAsCelestaAndConnectingItLeavesTheProgramRunning()
        {
            Ui.Probe(81);
            using (Ui.Devices("com81 obis OB-08101 CELESTA"))
            {
                MainWindow main = Ui.StartProgram();
                try
                {
                    LasersList list = Ui.Run(() => main.MdiChildren.OfType<LasersList>().Single());
                    ListBox rows = Ui.Field<ListBox>(list, "nc_boxx");
                    Assert.True(Ui.WaitFor(() => rows.Items.Cast<object>().Any(r => r.ToString() == "81: 1.0 - OB-08101")),
                        string.Join(" | ", Ui.Run(() => rows.Items.Cast<object>().Select(r => r.ToString()).ToArray())));

                    // The window stops at its hidden markers and closes after its message; the program goes on.
                    int errors = Ui.Errors.Count, shown = Ui.Messages.Count;
                    DeviceListTests.Connect(list, "81:");
                    Assert.True(Ui.WaitFor(() => Ui.Messages.Count > shown && !main.MdiChildren.OfType<ObisInterface>().Any()));
                    Assert.Equal(errors, Ui.Errors.Count);
                    Assert.True(Ui.Run(() => !main.IsDisposed && main.MdiChildren.Contains(list)));
                }
                finally
                {
                    Ui.Close(main);
                }
            }
        }
    }
}
