// Stand-in for the JCS.ToggleSwitch control, which no package registry here serves: the members
// the program sets, a switch that a click toggles and that raises CheckedChanged whenever Checked
// changes, also when it is set from code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JCS
{
    public class ToggleSwitch : Control
    {
        public delegate void CheckedChangedDelegate(object sender, EventArgs e);

        public enum ToggleSwitchStyle { Metro, Fancy }

        public event CheckedChangedDelegate CheckedChanged;

        bool isChecked;

        public ToggleSwitch()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            OnText = "ON";
            OffText = "OFF";
            OnForeColor = OffForeColor = Color.Black;
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Invalidate();
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }

        public string OnText { get; set; }
        public string OffText { get; set; }
        public Font OnFont { get; set; }
        public Font OffFont { get; set; }
        public Color OnForeColor { get; set; }
        public Color OffForeColor { get; set; }
        public bool UseAnimation { get; set; }
        /// <summary>
        /// Style and UseAnimation are stored but never drawn here; the JCS control paints by its
        /// Style and animates the knob.
        /// </summary>
        public ToggleSwitchStyle Style { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Checked = !Checked;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var side = isChecked ? Color.LimeGreen : Color.Gray;
            int knob = Height;
            using (var back = new SolidBrush(side))
                e.Graphics.FillRectangle(back, ClientRectangle);
            e.Graphics.FillRectangle(Brushes.White, isChecked ? Width - knob : 0, 0, knob, Height);
            TextRenderer.DrawText(e.Graphics, isChecked ? OnText : OffText, (isChecked ? OnFont : OffFont) ?? Font,
                new Rectangle(isChecked ? 0 : knob, 0, Width - knob, Height), isChecked ? OnForeColor : OffForeColor);
        }
    }
}
