// Stand-in for the VerticalProgressBar control, which no package registry here serves: the members
// the program sets, drawing a bar filled bottom-up to Value.
using System.Drawing;
using System.Windows.Forms;

namespace VerticalProgressBar
{
    public enum Styles { Solid, Classic }

    public enum BorderStyles { Classic, None }

    public class VerticalProgressBar : Control
    {
        int maximum = 100, minimum, value;
        Color color = Color.Blue;
        BorderStyles borderStyle = BorderStyles.Classic;

        public VerticalProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        public int Value { get { return value; } set { this.value = value; Invalidate(); } }
        public int Step { get; set; }
        public Color Color { get { return color; } set { color = value; Invalidate(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
        public Styles Style { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int range = maximum - minimum;
            int filled = range <= 0 ? 0 : (int)((long)(System.Math.Min(System.Math.Max(value, minimum), maximum) - minimum) * Height / range);
            using (var brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, 0, Height - filled, Width, filled);
            if (borderStyle == BorderStyles.Classic)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
        }
    }
}
