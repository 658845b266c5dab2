/*
 * Shows an install-progress wizard page and moves the wizard on when installation reports
 * completion. The constructor subscribes a static handler to ProgressBarUpdater's progress event
 * and colours the page indicator from config. OnShown then hands the bar, labels and buttons to
 * ProgressBarUpdater before activating the setup manager, so the updater holds the controls by the
 * time the manager starts. Retry notifies the updater and reloads this page by name. Closing asks
 * for confirmation, with a different message while the bar is below 100.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZenveNo.Installation.Configuration;
using ZenveNo.Installation.WinForm;
using ZenveNo.Professional;
using ZenveNo.UILayouts.UIComponents;

#endregion

namespace ZenveNo
{
    /// <summary>
    ///     Frame that displays the installation progress.
    /// </summary>
    public class FrmProgressPage : DotWrapper.Components.DotForm
    {
        #region Delegates

        public delegate bool InstallerEventHandler(object sender, EventArgs e);

        #endregion

        #region Components

        private IContainer components;
        /// <summary>
        /// Starts hidden (designer sets Visible false); it is passed to ProgressBarUpdater in
        /// OnShown.
        /// </summary>
        private ButtonEx btnRetry;
        /// <summary>
        /// Starts hidden and is the form's AcceptButton, so Enter triggers NextPage once it is
        /// shown.
        /// </summary>
        private ButtonEx btnFinish;
        private PictureBoxEx imgBackground;
        /// <summary>
        /// Its Value is compared with 100 in CloseForm to pick the quit message.
        /// </summary>
        private ProgressBarEx pbProgressBar;
        private RichTextBoxEx lblProgressValue;
        private RichTextBoxEx lblProgressStatus;
        private RichTextBoxEx txtProductTitleSmall;
        private PictureBoxEx imgProductLogoSmall;
        private PictureBoxEx imgProductLogo;
        private PictureBoxEx btnQuit;
        private SimplePageIndicator simplePageIndicator;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Frame that displays the progress bar that appears while the installer is installing packages.
        /// </summary>
        public FrmProgressPage()
        {
            InitializeComponent();

            // Moving the quit button into the background picture makes its transparent BackColor
            // paint over that picture's image instead of the form.
            imgBackground.Controls.Add(btnQuit);

            // The handler is static, so this subscription keeps no reference to the page.
            ProgressBarUpdater.OnProgressUpdate += HandleProgressUpdate;

            var pageIndicatorChecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
            var pageIndicatorUnchecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");

            // Marks this page at index 2 of the 4 wizard pages, using the checked and unchecked
            // colours read just above.
            simplePageIndicator.SetCount(pageCount: 4, pageIndex: 2, checkedColor: pageIndicatorChecked, uncheckedColor: pageIndicatorUnchecked);
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Load the next form when installation is complete.
        /// </summary>
        public static void HandleProgressUpdate(Installation.Events.ProgressEventArgs progressEventArgs)
        {
            // Only Complete advances the wizard; every other state is ignored here. The handler is
            // static, so it needs no page instance and moves whichever page the manager has
            // current.
            if (progressEventArgs.state == Installation.Events.ProgressEventArgs.Complete)
            {
                FormPageManager.GetManager().LoadNextForm();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Retry downloading and installing new files.
        /// </summary>
        private void RetryButtonClick(object sender, EventArgs e)
        {
            // The updater is notified before the page is loaded again by name.
            ProgressBarUpdater.RetryClicked();

            //Go Back To Progress Bar
            FormPageManager.GetManager().LoadFormName("progressPage");
        }

        #endregion

        #region Overrides

        /// <summary>
        ///     Close this form.
        /// </summary>
        protected override void CloseForm(object sender, FormClosingEventArgs e)
        {
            //Don't open dialog if its the splashscreen or an error message
            if (!DotWrapper.Program.FrmParent.pnlContent.Controls.Contains(this))
            {
                return;
            }

            // Defaults to the exit message, or an empty string if the key is missing.
            var msg = ConfigParser.GetConfig().GetStringValue("//Locale/MSG_EXIT", "");

            // For example, a Value of 57 switches to the progress-quit message, while 100 keeps
            // the exit message.
            if (pbProgressBar.Value < 100)
            {
                msg = ConfigParser.GetConfig().GetStringValue("//Locale/PROGRESS_QUIT", "");
            }

            // Yes shuts everything down, and No cancels this close so the page stays open.
            var response = MessageBox.Show(msg, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (response == DialogResult.Yes)
            {
                // The parent window is closed first, then the installer is finalized with false.
                DotWrapper.Program.FrmParent.Close();
                ZenveNoManager.GetManager().FinalizeInstaller(false);
            }
            else if (response == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        ///     Override the OnShown Event.
        /// </summary>
        protected override void OnShown(object sender, EventArgs e)
        {
            base.OnShown(sender, e);
            // The controls must be registered before Activate below, because the updater writes to
            // them as progress arrives.
            ProgressBarUpdater.SetComponents(pbProgressBar, lblProgressValue, lblProgressStatus, btnRetry, btnFinish);

            TopMost = false;
            var setupManager = ZenveNoManager.GetManager();
            setupManager.Activate();
        }

        /// <summary>
        /// Only forwards to the base; the designer wires MouseDown on the bar, labels, logos and
        /// background here.
        /// </summary>
        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);
        }

        /// <summary>
        /// Wired to btnQuit's Click in InitializeComponent.
        /// </summary>
        protected override void QuitButtonClick(object sender, EventArgs e)
        {
            base.QuitButtonClick(sender, e);
        }

        /// <summary>
        /// Wired to btnFinish's Click, which Enter also triggers through AcceptButton.
        /// </summary>
        protected override void NextPage(object sender, EventArgs e)
        {
            base.NextPage(sender, e);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///     Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose; the base cleanup runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbProgressBar = new ZenveNo.UILayouts.UIComponents.ProgressBarEx();
            this.lblProgressValue = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.imgBackground = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.btnRetry = new ZenveNo.UILayouts.UIComponents.ButtonEx();
            this.btnFinish = new ZenveNo.UILayouts.UIComponents.ButtonEx();
            this.lblProgressStatus = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.txtProductTitleSmall = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.imgProductLogoSmall = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.imgProductLogo = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.btnQuit = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.simplePageIndicator = new ZenveNo.UILayouts.UIComponents.SimplePageIndicator();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            this.SuspendLayout();
            // 
            // pbProgressBar
            // 
            this.pbProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(26)))), ((int)(((byte)(38)))));
            this.pbProgressBar.ColorLeft = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.pbProgressBar.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(88)))), ((int)(((byte)(206)))));
            this.pbProgressBar.Location = new System.Drawing.Point(99, 231);
            this.pbProgressBar.Name = "pbProgressBar";
            this.pbProgressBar.Size = new System.Drawing.Size(411, 14);
            this.pbProgressBar.TabIndex = 9;
            this.pbProgressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // lblProgressValue
            // 
            this.lblProgressValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblProgressValue.AutoSize = true;
            this.lblProgressValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblProgressValue.Font = new System.Drawing.Font("Arial", 10.5F);
            this.lblProgressValue.ForeColor = System.Drawing.Color.White;
            this.lblProgressValue.Location = new System.Drawing.Point(99, 208);
            this.lblProgressValue.Name = "lblProgressValue";
            this.lblProgressValue.ReadOnly = true;
            this.lblProgressValue.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lblProgressValue.Size = new System.Drawing.Size(411, 22);
            this.lblProgressValue.TabIndex = 105;
            this.lblProgressValue.Text = "0% Completed";
            this.lblProgressValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgBackground
            // 
            this.imgBackground.BackColor = System.Drawing.Color.Transparent;
            this.imgBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgBackground.Image = global::DotWrapper.Properties.Resources.BG;
            this.imgBackground.Location = new System.Drawing.Point(0, 0);
            this.imgBackground.Margin = new System.Windows.Forms.Padding(0);
            this.imgBackground.Name = "imgBackground";
            this.imgBackground.Size = new System.Drawing.Size(600, 420);
            this.imgBackground.TabIndex = 6;
            this.imgBackground.TabStop = false;
            this.imgBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnRetry
            // 
            this.btnRetry.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRetry.ColorLeft = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.btnRetry.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(88)))), ((int)(((byte)(206)))));
            this.btnRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRetry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetry.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRetry.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRetry.Location = new System.Drawing.Point(20, 364);
            this.btnRetry.Margin = new System.Windows.Forms.Padding(0);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(104, 36);
            this.btnRetry.TabIndex = 11;
            this.btnRetry.Text = "RETRY";
            this.btnRetry.UseVisualStyleBackColor = false;
            this.btnRetry.Visible = false;
            this.btnRetry.Click += new System.EventHandler(this.RetryButtonClick);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFinish.ColorLeft = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.btnFinish.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(88)))), ((int)(((byte)(206)))));
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFinish.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFinish.Location = new System.Drawing.Point(476, 364);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(104, 36);
            this.btnFinish.TabIndex = 3;
            this.btnFinish.Text = "NEXT";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Visible = false;
            this.btnFinish.Click += new System.EventHandler(this.NextPage);
            // 
            // lblProgressStatus
            // 
            this.lblProgressStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblProgressStatus.AutoSize = true;
            this.lblProgressStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(209)))));
            this.lblProgressStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblProgressStatus.Font = new System.Drawing.Font("Arial", 11.25F);
            this.lblProgressStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(209)))));
            this.lblProgressStatus.Location = new System.Drawing.Point(99, 112);
            this.lblProgressStatus.Name = "lblProgressStatus";
            this.lblProgressStatus.ReadOnly = true;
            this.lblProgressStatus.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lblProgressStatus.Size = new System.Drawing.Size(315, 71);
            this.lblProgressStatus.TabIndex = 105;
            this.lblProgressStatus.Text = "Please wait while the installer wizard downloads and optimizes necessary packages" +
    ".";
            this.lblProgressStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtProductTitleSmall
            // 
            this.txtProductTitleSmall.AutoSize = true;
            this.txtProductTitleSmall.BackColor = System.Drawing.SystemColors.Control;
            this.txtProductTitleSmall.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProductTitleSmall.Font = new System.Drawing.Font("Arial", 7.5F);
            this.txtProductTitleSmall.ForeColor = System.Drawing.SystemColors.Window;
            this.txtProductTitleSmall.Location = new System.Drawing.Point(35, 12);
            this.txtProductTitleSmall.Name = "txtProductTitleSmall";
            this.txtProductTitleSmall.ReadOnly = true;
            this.txtProductTitleSmall.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtProductTitleSmall.Size = new System.Drawing.Size(198, 16);
            this.txtProductTitleSmall.TabIndex = 203;
            this.txtProductTitleSmall.Text = "Product";
            this.txtProductTitleSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgProductLogoSmall
            // 
            this.imgProductLogoSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogoSmall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(27)))), ((int)(((byte)(49)))));
            this.imgProductLogoSmall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogoSmall.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogoSmall.Location = new System.Drawing.Point(10, 10);
            this.imgProductLogoSmall.Name = "imgProductLogoSmall";
            this.imgProductLogoSmall.Size = new System.Drawing.Size(16, 16);
            this.imgProductLogoSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogoSmall.TabIndex = 202;
            this.imgProductLogoSmall.TabStop = false;
            this.imgProductLogoSmall.Rounded = true;
            this.imgProductLogoSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgProductLogo
            // 
            this.imgProductLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(27)))), ((int)(((byte)(49)))));
            this.imgProductLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogo.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogo.Location = new System.Drawing.Point(420, 93);
            this.imgProductLogo.Name = "imgProductLogo";
            this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
            this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogo.TabIndex = 204;
            this.imgProductLogo.TabStop = false;
            this.imgProductLogo.Rounded = true;
            this.imgProductLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuit.Image = global::DotWrapper.Properties.Resources.Close_Icon;
            this.btnQuit.Location = new System.Drawing.Point(574, 10);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(16, 16);
            this.btnQuit.TabIndex = 205;
            this.btnQuit.TabStop = false;
            this.btnQuit.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.ForeColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(239, 0);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(122, 32);
            this.simplePageIndicator.TabIndex = 206;
            // 
            // frmProgressPage
            // 
            this.AcceptButton = this.btnFinish;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::DotWrapper.Properties.Resources.BG;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.simplePageIndicator);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.imgProductLogo);
            this.Controls.Add(this.txtProductTitleSmall);
            this.Controls.Add(this.imgProductLogoSmall);
            this.Controls.Add(this.lblProgressStatus);
            this.Controls.Add(this.pbProgressBar);
            this.Controls.Add(this.lblProgressValue);
            this.Controls.Add(this.btnRetry);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.imgBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmProgressPage";
            this.Text = "Product";
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
