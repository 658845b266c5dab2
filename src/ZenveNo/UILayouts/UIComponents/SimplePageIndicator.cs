/*
 * Draws a centred row of fixed-size dots, one for each page, filling the dot at the current index
 * with one colour and every other dot with a second colour. SetCount stores the count, the index
 * and both colours, then invalidates the control, so the next OnPaint redraws from those fields.
 * Until SetCount is called the count is zero and nothing is drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenveNo.UILayouts.UIComponents
{
    /// <summary>
    /// A centred row of dots, one a page, the current page's dot in the checked colour.
    /// </summary>
    public class SimplePageIndicator : Control
    {
        private const int DotSize = 8;
        private const int DotGap = 8;
        private int pageCount;
        private int pageIndex;
        private Color checkedColor;
        private Color uncheckedColor;

        public SimplePageIndicator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void SetCount(int pageCount, int pageIndex, Color checkedColor, Color uncheckedColor)
        {
            this.pageCount = pageCount;
            this.pageIndex = pageIndex;
            this.checkedColor = checkedColor;
            this.uncheckedColor = uncheckedColor;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The row is count*(size+gap) wide minus one trailing gap. For example, 3 dots in a
            // 100-pixel control give (100 - 48 + 8) / 2 = 30 as the first dot's left edge.
            int left = (Width - pageCount * (DotSize + DotGap) + DotGap) / 2;
            int top = (Height - DotSize) / 2;
            for (int i = 0; i < pageCount; i++)
            {
                // An index outside 0..pageCount-1 matches no dot, so every dot then takes the
                // unchecked colour.
                using (SolidBrush brush = new SolidBrush(i == pageIndex ? checkedColor : uncheckedColor))
                {
                    e.Graphics.FillEllipse(brush, left + i * (DotSize + DotGap), top, DotSize, DotSize);
                }
            }
        }
    }
}
