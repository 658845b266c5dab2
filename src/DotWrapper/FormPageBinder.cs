/*
 * Names each page and sets the order in which the page manager walks them. Pages is what
 * FormPageManager.LoadFormName looks names up in, and Order is what LoadNextForm steps through.
 * Pages holds all six pages, while Order lists only the four that follow one another.
 */
using System;
using System.Collections.Generic;
using ZenveNo.Installation.WinForm;

namespace DotWrapper
{
    /// <summary>
    /// Names this program's pages and the order in which NEXT walks them.
    /// </summary>
    public class FormPageBinder
    {
        private static readonly FormPageBinder binder = new FormPageBinder();

        /// <summary>
        /// A name missing here makes LoadFormName throw KeyNotFoundException when it looks up
        /// binder.Pages[name].
        /// </summary>
        public readonly Dictionary<string, Type> Pages = new Dictionary<string, Type>()
        {
            { "splash", typeof(ZenveNo.FrmSplash) },
            { "welcomePage", typeof(ZenveNo.FrmWelcomePage) },
            { "progressPage", typeof(ZenveNo.FrmProgressPage) },
            { "finishPage", typeof(ZenveNo.FrmFinishPage) },
            { "configurationErrorPage", typeof(FrmConfigurationErrorPage) },
            { "downloadErrorPage", typeof(FrmDownloadErrorPage) }
        };

        /// <summary>
        /// The two error pages are not in this list. Loading one sets the manager's index to -1, so
        /// the next NEXT starts again at "splash".
        /// </summary>
        public readonly List<string> Order = new List<string>() { "splash", "welcomePage", "progressPage", "finishPage" };

        public static FormPageBinder GetFormPageBinder()
        {
            return binder;
        }

        /// <summary>
        /// Handler for "OnFatalError": shows the download error page.
        /// </summary>
        public static void GoToErrorPage(object sender, EventArgs e)
        {
            // This handler can be raised from any thread, because LoadFormName moves itself onto
            // the window's thread with Invoke.
            FormPageManager.GetManager().LoadFormName("downloadErrorPage");
        }
    }
}
