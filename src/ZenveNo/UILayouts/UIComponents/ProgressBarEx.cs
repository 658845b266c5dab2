/*
 * A control that fills the left Value percent of its width with a horizontal gradient. Values are
 * clamped to the 0 to 100 range.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenveNo.UILayouts.UIComponents
{
    /// <summary>
    /// A bar filled to Value percent with a left-to-right gradient.
    /// </summary>
    public class ProgressBarEx : Control
    {
        private int value;

        public Color ColorLeft { get; set; }

        public Color ColorRight { get; set; }

        public int Value
        {
            get { return value; }
            set
            {
                // Out-of-range values are clamped: 150 is stored as 100, and -5 as 0.
                this.value = System.Math.Max(0, System.Math.Min(100, value));
                Invalidate();
            }
        }

        public ProgressBarEx()
        {
            // Double buffering avoids flicker when reports repaint the bar many times a second.
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // For example, a 300-pixel bar at 42 fills 126 pixels.
            int width = Width * value / 100;
            if (width > 0)
            {
                // The brush spans the whole control, so the filled part shows the left part of one
                // fixed gradient rather than squeezing the full gradient into the fill.
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, ColorLeft, ColorRight, LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, width, Height);
                }
            }
        }
    }
}
