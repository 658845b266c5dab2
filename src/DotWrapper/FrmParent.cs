/*
 * The borderless 600x420 window that hosts whichever page FormPageManager puts into pnlContent.
 */
using System;
using System.Windows.Forms;
using ZenveNo.Installation.WinForm;

namespace DotWrapper
{
    /// <summary>
    /// The borderless main window; pnlContent hosts the current page.
    /// </summary>
    public class FrmParent : Form
    {
        public Panel pnlContent;

        public FrmParent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the first page once the window loads.
        /// </summary>
        private void FrmParentLoad(object sender, EventArgs e)
        {
            // The index starts at -1, so this first call loads Order[0], which is "splash".
            // FormPageManager.Bind must already have run.
            FormPageManager.GetManager().LoadNextForm();
        }

        private void InitializeComponent()
        {
            this.pnlContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(600, 420);
            this.pnlContent.TabIndex = 0;
            // 
            // FrmParent
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.pnlContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmParent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product";
            this.Load += new System.EventHandler(this.FrmParentLoad);
            this.ResumeLayout(false);
        }
    }
}
