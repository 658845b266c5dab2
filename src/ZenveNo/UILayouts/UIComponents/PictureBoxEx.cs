using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenveNo.UILayouts.UIComponents
{
    /// <summary>
    /// A picture box whose picture is clipped to a circle when Rounded is set.
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        public bool Rounded { get; set; }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (Rounded)
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddEllipse(ClientRectangle);
                    pe.Graphics.SetClip(path);
                }
            }
            base.OnPaint(pe);
        }
    }
}
