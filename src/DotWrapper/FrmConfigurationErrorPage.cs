/*
 * A Form subclass that adds nothing beyond an empty constructor.
 */
using System.Windows.Forms;

namespace DotWrapper
{
    public class FrmConfigurationErrorPage : Form
    {
        public FrmConfigurationErrorPage()
        {
        }
    }
}
