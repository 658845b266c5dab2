using System;
using System.Drawing;
using System.Windows.Forms;
using DotWrapper.Utils;
using ZenveNo.Installation.WinForm;

namespace DotWrapper.Components
{
    /// <summary>
    /// Base of every page hosted in the main window.
    /// </summary>
    public class DotForm : Form
    {
        public DotForm()
        {
            Shown += OnShown;
            Program.FrmParent.FormClosing += CloseForm;
            Disposed += (sender, e) => Program.FrmParent.FormClosing -= CloseForm;
        }

        /// <summary>
        /// Pages keep their designed layout: the main window is a fixed 600x420, and Mono's
        /// substitute default font would otherwise scale them past it.
        /// </summary>
        protected override bool ScaleChildren => false;

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
        }

        /// <summary>
        /// Called when the main window closes; the close goes ahead.
        /// </summary>
        protected virtual void CloseForm(object sender, FormClosingEventArgs e)
        {
        }

        protected virtual void OnShown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Drags the main window while the left button is held.
        /// </summary>
        protected virtual void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Control control = (Control)sender;
            Point start = Cursor.Position;
            Point origin = Program.FrmParent.Location;
            MouseEventHandler move = (s, a) => Program.FrmParent.Location = new Point(origin.X + Cursor.Position.X - start.X, origin.Y + Cursor.Position.Y - start.Y);
            MouseEventHandler up = null;
            up = (s, a) =>
            {
                control.MouseMove -= move;
                control.MouseUp -= up;
            };
            control.MouseMove += move;
            control.MouseUp += up;
        }

        /// <summary>
        /// Closes the main window, and sends the quit report once it has gone: a page's
        /// CloseForm may keep it open.
        /// </summary>
        protected virtual void QuitButtonClick(object sender, EventArgs e)
        {
            Program.FrmParent.Close();
            if (Program.FrmParent.IsDisposed)
            {
                CommunicationUtils.SendFeedback(3);
            }
        }

        protected virtual void NextPage(object sender, EventArgs e)
        {
            FormPageManager.GetManager().LoadNextForm();
        }
    }
}
