/*
 * A Form subclass with an empty constructor and a SetProductLayouts method whose body is empty.
 */
using ZenveNo.UILayouts.ProductLayouts;
using System.Windows.Forms;

namespace DotWrapper
{
    public class FrmOptionalPage : Form
    {
        internal void SetProductLayouts(ProductLayoutManager productLayoutManager)
        {
        }

        public FrmOptionalPage()
        {
        }
    }
}
