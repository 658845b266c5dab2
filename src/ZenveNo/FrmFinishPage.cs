/*
 * Drives the last page of the installer wizard: the form shows a completion message, marks its own
 * step on the page indicator, and offers a launch checkbox only when the config names a
 * TARGET_PATH. Pressing Finish finalizes the installer, sends feedback, starts the installed
 * application on a separate thread if the checkbox is visible and checked, then closes the parent
 * window. A close request only acts while this page is hosted in the parent's content panel, and
 * there it closes the parent before finalizing.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZenveNo.Infrastructure;
using ZenveNo.Installation.Configuration;
using System.IO;

namespace ZenveNo
{
    public class FrmFinishPage : DotWrapper.Components.DotForm
    {
        #region Designer

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFinishPage));
            this.txtText = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.txtProductTitleSmall = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.txtTitle = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.imgBackground = new System.Windows.Forms.PictureBox();
            this.simplePageIndicator = new ZenveNo.UILayouts.UIComponents.SimplePageIndicator();
            this.downloadIcon = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.imgProductLogoSmall = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.btnQuit = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.imgProductLogo = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.btnFinish = new ZenveNo.UILayouts.UIComponents.ButtonEx();
            this.txtExecuteOnClose = new ZenveNo.UILayouts.UIComponents.CheckBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtText.AutoSize = true;
            this.txtText.BackColor = System.Drawing.SystemColors.Control;
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Font = new System.Drawing.Font("Arial", 12F);
            this.txtText.ForeColor = System.Drawing.SystemColors.Window;
            this.txtText.Location = new System.Drawing.Point(170, 208);
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = RichTextBoxScrollBars.None;
            this.txtText.Size = new System.Drawing.Size(297, 84);
            this.txtText.TabIndex = 110;
            this.txtText.Text = "You have successfully installed Product. Click on “Finish” to proceed";
            this.txtText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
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
            this.txtProductTitleSmall.TabIndex = 109;
            this.txtProductTitleSmall.Text = "Product";
            this.txtProductTitleSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTitle.AutoSize = true;
            this.txtTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(209)))));
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("Arial", 12F);
            this.txtTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(209)))));
            this.txtTitle.Location = new System.Drawing.Point(108, 110);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtTitle.Size = new System.Drawing.Size(308, 73);
            this.txtTitle.TabIndex = 107;
            this.txtTitle.Text = "Thank you.\nYour installation is complete.";
            this.txtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgBackground
            // 
            this.imgBackground.BackColor = System.Drawing.Color.Transparent;
            this.imgBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgBackground.Dock = DockStyle.Fill;
            this.imgBackground.Image = global::DotWrapper.Properties.Resources.BG;
            this.imgBackground.Location = new System.Drawing.Point(0, 0);
            this.imgBackground.Name = "imgBackground";
            this.imgBackground.Size = new System.Drawing.Size(600, 420);
            this.imgBackground.TabIndex = 11;
            this.imgBackground.TabStop = false;
            this.imgBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(239, 0);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(122, 32);
            this.simplePageIndicator.TabIndex = 201;
            // 
            // downloadIcon
            // 
            this.downloadIcon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.downloadIcon.BackColor = System.Drawing.Color.Transparent;
            this.downloadIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.downloadIcon.Image = global::DotWrapper.Properties.Resources.Success_Icon;
            this.downloadIcon.Location = new System.Drawing.Point(108, 207);
            this.downloadIcon.Name = "downloadIcon";
            this.downloadIcon.Size = new System.Drawing.Size(46, 46);
            this.downloadIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.downloadIcon.TabIndex = 111;
            this.downloadIcon.TabStop = false;
            this.downloadIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgProductLogoSmall
            // 
            this.imgProductLogoSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogoSmall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(27)))), ((int)(((byte)(49)))));
            this.imgProductLogoSmall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogoSmall.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogoSmall.Location = new System.Drawing.Point(10, 10);
            this.imgProductLogoSmall.Rounded = true;
            this.imgProductLogoSmall.Name = "imgProductLogoSmall";
            this.imgProductLogoSmall.Size = new System.Drawing.Size(16, 16);
            this.imgProductLogoSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogoSmall.TabIndex = 108;
            this.imgProductLogoSmall.TabStop = false;
            this.imgProductLogoSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuit.Image = ((System.Drawing.Image)(resources.GetObject("btnQuit.Image")));
            this.btnQuit.Location = new System.Drawing.Point(574, 10);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(16, 16);
            this.btnQuit.TabIndex = 106;
            this.btnQuit.TabStop = false;
            this.btnQuit.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // imgProductLogo
            // 
            this.imgProductLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(27)))), ((int)(((byte)(49)))));
            this.imgProductLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogo.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogo.Location = new System.Drawing.Point(420, 93);
            this.imgProductLogo.Rounded = true;
            this.imgProductLogo.Name = "imgProductLogo";
            this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
            this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogo.TabIndex = 105;
            this.imgProductLogo.TabStop = false;
            this.imgProductLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFinish.ColorLeft = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(182)), ((byte)(255)));
            this.btnFinish.ColorRight = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(88)), ((byte)(206)));
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFinish.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFinish.Location = new System.Drawing.Point(248, 302);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(0);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(104, 36);
            this.btnFinish.TabIndex = 104;
            this.btnFinish.Text = "FINISH";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.FinishButtonClick);
            // 
            // txtExecuteOnClose
            // 
            this.txtExecuteOnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtExecuteOnClose.AutoSize = true;
            this.txtExecuteOnClose.BackColor = System.Drawing.Color.Transparent;
            this.txtExecuteOnClose.Checked = true;
            this.txtExecuteOnClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.txtExecuteOnClose.FlatAppearance.BorderSize = 0;
            this.txtExecuteOnClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.txtExecuteOnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.txtExecuteOnClose.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtExecuteOnClose.ForeColor = System.Drawing.Color.White;
            this.txtExecuteOnClose.Location = new System.Drawing.Point(204, 350);
            this.txtExecuteOnClose.Name = "txtExecuteOnClose";
            this.txtExecuteOnClose.Size = new System.Drawing.Size(200, 21);
            this.txtExecuteOnClose.TabIndex = 10;
            this.txtExecuteOnClose.Text = "Launch the application on exit";
            this.txtExecuteOnClose.UseVisualStyleBackColor = false;
            // 
            // FrmFinishPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::DotWrapper.Properties.Resources.BG;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.simplePageIndicator);
            this.Controls.Add(this.downloadIcon);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.txtProductTitleSmall);
            this.Controls.Add(this.imgProductLogoSmall);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.imgProductLogo);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtExecuteOnClose);
            this.Controls.Add(this.imgBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFinishPage";
            this.Text = "Product";
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private ZenveNo.UILayouts.UIComponents.CheckBoxEx txtExecuteOnClose;
        private System.Windows.Forms.PictureBox imgBackground;
        private ZenveNo.UILayouts.UIComponents.PictureBoxEx downloadIcon;
        private ZenveNo.UILayouts.UIComponents.RichTextBoxEx txtText;
        private ZenveNo.UILayouts.UIComponents.RichTextBoxEx txtProductTitleSmall;
        private ZenveNo.UILayouts.UIComponents.PictureBoxEx imgProductLogoSmall;
        private ZenveNo.UILayouts.UIComponents.PictureBoxEx btnQuit;
        private ZenveNo.UILayouts.UIComponents.PictureBoxEx imgProductLogo;
        private ZenveNo.UILayouts.UIComponents.ButtonEx btnFinish;
        private ZenveNo.UILayouts.UIComponents.RichTextBoxEx txtTitle;
        private ZenveNo.UILayouts.UIComponents.SimplePageIndicator simplePageIndicator;

        public FrmFinishPage()
        {
            InitializeComponent();
            // WinForms paints a transparent control with its parent's background, not with sibling
            // controls. Moving the quit button into the docked background picture box lets the
            // picture show through it. The box sits at 0,0 and fills the form, so the button's
            // location is unchanged.
            imgBackground.Controls.Add(btnQuit);
            var checkedColor = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
            var uncheckedColor = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");
            // The page indicator shows four steps with this page as step four, coloured from the
            // form design config.
            simplePageIndicator.SetCount(4, 3, checkedColor, uncheckedColor);
            // With TARGET_PATH empty, the checkbox is hidden. FinishButtonClick tests Visible, so
            // no launch happens even though the checkbox starts checked.
            if (ConfigParser.GetConfig().GetStringValue("//Config/TARGET_PATH", "") == "")
            {
                txtExecuteOnClose.Visible = false;
            }
        }

        private void RunAppPostInstall()
        {
            // Launch the installed application, if it can be found.
            string ProgFiles = KnownFolders.GetPath(KnownFolder.ProgramFiles);
            // If this variable is not defined, ExpandEnvironmentVariables returns the token
            // unchanged, and the later File.Exists check on that path fails.
            string ProgFilesX86 = Environment.ExpandEnvironmentVariables("%ProgramFiles(x86)%");

            // For example, a relative value "App\\app.exe" becomes "<Program
            // Files>\\App\\app.exe". A rooted value makes Path.Combine ignore the folder, so both
            // lookups test the same path.
            string TargetPath = Path.Combine(ProgFiles, ConfigParser.GetConfig().GetStringValue("//Config/TARGET_PATH", ""));
            if (!File.Exists(TargetPath))
            {
                TargetPath = Path.Combine(ProgFilesX86, ConfigParser.GetConfig().GetStringValue("//Config/TARGET_PATH", ""));
                if (!File.Exists(TargetPath))
                    return;
            }

            try
            {
                // Exceptions are swallowed because this runs on its own thread, where an unhandled
                // exception would end the process.
                System.Diagnostics.Process.Start(TargetPath);
            }
            catch
            {
                return;
            }
        }

        protected override void CloseForm(object sender, FormClosingEventArgs e)
        {
            // Only close when the form is in the form container.
            if (!DotWrapper.Program.FrmParent.pnlContent.Controls.Contains(this)) return;

            // The parent is closed before the installer is finalized, which is the reverse of the
            // Finish button's order.
            DotWrapper.Program.FrmParent.Close();
            Professional.ZenveNoManager.GetManager().FinalizeInstaller(false);
        }

        protected override void OnShown(object sender, EventArgs e)
        {
            base.OnShown(sender, e);
            // This is set after the base handler has run, so the page is not kept above other
            // windows once it is shown.
            TopMost = false;
        }

        private void FinishButtonClick(object sender, EventArgs e)
        {
            // Finalizing comes before the optional launch and the parent close.
            Professional.ZenveNoManager.GetManager().FinalizeInstaller(false);
            DotWrapper.Utils.CommunicationUtils.SendFeedback(2);

            // Run the installed application right away.
            if (txtExecuteOnClose.Visible && txtExecuteOnClose.Checked)
            {
                // A new Thread is a foreground thread by default, so the file lookups and
                // Process.Start finish even after the parent window closes.
                Thread th = new Thread(() =>
                    {
                        RunAppPostInstall();
                    });
                th.Start();
            }

            // The parent closes whether or not a launch was started or succeeded.
            DotWrapper.Program.FrmParent.Close();
        }

        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);
        }

        protected override void QuitButtonClick(object sender, EventArgs e)
        {
            base.QuitButtonClick(sender, e);
        }
    }
}
