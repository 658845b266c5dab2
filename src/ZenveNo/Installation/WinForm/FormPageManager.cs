using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DotWrapper;
using ZenveNo.Installation.Configuration;

namespace ZenveNo.Installation.WinForm
{
    /// <summary>
    /// Hosts one page at a time in the main window and walks the binder's order.
    /// </summary>
    public class FormPageManager
    {
        private static readonly FormPageManager manager = new FormPageManager();
        private FrmParent parent;
        private FormPageBinder binder;
        private int pageIndex = -1;

        public static FormPageManager GetManager()
        {
            return manager;
        }

        public void Bind(FrmParent parent, FormPageBinder binder)
        {
            this.parent = parent;
            this.binder = binder;
            pageIndex = -1;
        }

        /// <summary>
        /// Makes //Locale/KEY answer from the embedded "code.locale".
        /// </summary>
        public void SetUserSelectedLocale(string code)
        {
            XmlDocument locale = new XmlDocument();
            using (Stream stream = typeof(FormPageManager).Assembly.GetManifestResourceStream(code + ".locale"))
            {
                locale.Load(stream);
            }
            ConfigParser.GetConfig().Merge(locale);
        }

        /// <summary>
        /// Loads the page after the current one; past the last page it does nothing.
        /// </summary>
        public void LoadNextForm()
        {
            if (pageIndex + 1 < binder.Order.Count)
            {
                LoadFormName(binder.Order[pageIndex + 1]);
            }
        }

        /// <summary>
        /// Creates the named page anew and hosts it in place of the last one.
        /// </summary>
        public void LoadFormName(string name)
        {
            if (parent.InvokeRequired)
            {
                parent.Invoke((Action)(() => LoadFormName(name)));
                return;
            }
            pageIndex = binder.Order.IndexOf(name);
            Form page = (Form)Activator.CreateInstance(binder.Pages[name]);
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            Control[] last = new Control[parent.pnlContent.Controls.Count];
            parent.pnlContent.Controls.CopyTo(last, 0);
            parent.pnlContent.Controls.Add(page);
            page.Show();
            foreach (Control control in last)
            {
                parent.pnlContent.Controls.Remove(control);
                control.Dispose();
            }
        }
    }
}
