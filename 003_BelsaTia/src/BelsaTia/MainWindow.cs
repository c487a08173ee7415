using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelsaTia
{
    /// <summary>
    /// The MDI parent: it opens the device list at start and hosts every laser, combiner and plot
    /// window; its menu opens the settings, the firmware update and the about box.
    /// </summary>
    public class MainWindow : Form
    {
        readonly MenuStrip menu = new MenuStrip();
        readonly ToolStripMenuItem windowsMenu = new ToolStripMenuItem("Windows");

        public MainWindow()
        {
            Text = "BelsaTia";
            IsMdiContainer = true;
            Size = new Size(1280, 900);
            WindowState = FormWindowState.Maximized;
            menu.Items.Add(new ToolStripMenuItem("Settings", null, (s, e) => OpenSettings()));
            menu.Items.Add(new ToolStripMenuItem("Firmware update", null, (s, e) => new FirmwareUpdateForm { MdiParent = this }.Show()));
            windowsMenu.DropDownOpening += (s, e) => mettreAJourMenuRapide();
            menu.Items.Add(windowsMenu);
            menu.Items.Add(new ToolStripMenuItem("About", null, (s, e) => new AboutForm().ShowDialog(this)));
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            new LasersList { MdiParent = this, Location = new Point(0, 0) }.Show();
        }

        /// <summary>
        /// On closing, closes the children one by one first: a combiner closes its heads itself, and
        /// Mono would then raise the closing of those heads again, with no parent left.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x10;
            if (m.Msg == WM_CLOSE)
                foreach (Form child in MdiChildren)
                    if (!child.IsDisposed) child.Close();
            base.WndProc(ref m);
        }

        /// <summary>After OK the open laser windows read their settings again.</summary>
        void OpenSettings()
        {
            if (new SettingsForm().ShowDialog(this) != DialogResult.OK) return;
            foreach (Form child in MdiChildren)
                child.GetType().GetMethod("lecture_params", Type.EmptyTypes)?.Invoke(child, null);
        }

        /// <summary>Pinned children of this window, top to bottom.</summary>
        Form[] PinnedChildren()
        {
            return MdiChildren.Where(f => f.GetType().GetField("epingle")?.GetValue(f) as bool? == true)
                              .OrderBy(f => f.Top).ToArray();
        }

        /// <summary>Stacks the pinned windows one under the other in the column at x = 200.</summary>
        public void StackPinnedChildren()
        {
            int top = 1;
            foreach (Form child in PinnedChildren())
            {
                child.Location = new Point(200, top);
                top += child.Height;
            }
        }

        /// <summary>Left of the next plot window: beside the column of pinned windows.</summary>
        public int NextChildLeft()
        {
            return 200 + PinnedChildren().Select(f => f.Width).DefaultIfEmpty(0).Max();
        }

        /// <summary>Top of the next plot window: one title bar below the last one opened.</summary>
        public int NextChildTop()
        {
            return 24 * (MdiChildren.Count(f => f.Name == "Graphe") % 10);
        }

        /// <summary>Rebuilds the menu that lists the open windows.</summary>
        public void mettreAJourMenuRapide()
        {
            windowsMenu.DropDownItems.Clear();
            foreach (Form child in MdiChildren)
            {
                Form target = child;
                windowsMenu.DropDownItems.Add(child.Text, null, (s, e) => target.Activate());
            }
        }
    }
}
