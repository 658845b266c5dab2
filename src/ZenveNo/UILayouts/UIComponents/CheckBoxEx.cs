/*
 * A plain CheckBox subclass that adds no behaviour of its own.
 */
using System.Windows.Forms;

namespace ZenveNo.UILayouts.UIComponents
{
    public class CheckBoxEx : CheckBox
    {
    }
}
