/*
 * A Button that paints itself as a rounded rectangle filled with a horizontal gradient from
 * ColorLeft to ColorRight. It can draw a ForeColor border and shows its text centred, upper-cased
 * when TextUpperCase is set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenveNo.UILayouts.UIComponents
{
    /// <summary>
    /// A flat button painted with a left-to-right gradient and rounded corners.
    /// </summary>
    public class ButtonEx : Button
    {
        public Color ColorLeft { get; set; }

        public Color ColorRight { get; set; }

        public int BorderThickness { get; set; }

        public int Radius { get; set; }

        public bool RadiusActive { get; set; }

        public bool TextUpperCase { get; set; }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to the parent's colour makes the corners outside the rounded path match
            // what lies behind the button.
            g.Clear(Parent?.BackColor ?? BackColor);
            // One pixel is taken off each size so that the right and bottom edges of the outline
            // fall inside the client area.
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            // The diameter is capped at the shorter side less one. For a 100x30 button, Radius 10
            // gives 20, but Radius 30 gives 29, so the arcs still fit.
            int diameter = System.Math.Min(2 * Radius, System.Math.Min(Width, Height) - 1);
            using (GraphicsPath path = new GraphicsPath())
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, ColorLeft, ColorRight, LinearGradientMode.Horizontal))
            {
                // A Radius of 0, or a button under two pixels on a side, draws a plain rectangle.
                if (diameter > 0)
                {
                    path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
                    path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
                    path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
                    path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
                    path.CloseFigure();
                }
                else
                {
                    path.AddRectangle(bounds);
                }
                g.FillPath(brush, path);
                if (BorderThickness > 0)
                {
                    // The border uses ForeColor, so it matches the text colour.
                    using (Pen pen = new Pen(ForeColor, BorderThickness))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }
            // Only the painted text is upper-cased; Text itself keeps its case.
            string text = TextUpperCase ? Text.ToUpper() : Text;
            TextRenderer.DrawText(g, text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
