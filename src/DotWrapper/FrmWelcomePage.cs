using System.Windows.Forms;

namespace DotWrapper
{
    /// <summary>
    /// Distinct from ZenveNo.FrmWelcomePage; this type adds nothing to Form.
    /// </summary>
    public class FrmWelcomePage : Form
    {
        public FrmWelcomePage()
        {
        }
    }
}
