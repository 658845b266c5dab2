using ZenveNo.UILayouts.UIComponents;

namespace ZenveNo
{
    public partial class FrmWelcomePage : DotWrapper.Components.DotForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RichTextBoxEx txtTitle;
        private RichTextBoxEx txtProductTitle;
        private RichTextBoxEx txtProductTitleSmall;
        private RichTextBoxEx txtPrivacyPolicy;
        private RichTextBoxEx txtTermsOfUse;
        private RichTextBoxEx txtText;
        private ButtonEx btnNext;
        private PictureBoxEx imgBackground;
        private PictureBoxEx btnQuit;
        private PictureBoxEx imgProductLogo;
        private PictureBoxEx imgProductLogoSmall;
        private PictureBoxEx downloadIcon;
        private ZenveNo.UILayouts.UIComponents.SimplePageIndicator simplePageIndicator;
        private RichTextBoxEx txtSDKLicense;

        public FrmWelcomePage()
        {
            InitializeComponent();
            imgBackground.Controls.Add(btnQuit);
            var currentColor = Installation.Configuration.ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
            var nextColor = Installation.Configuration.ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");
            simplePageIndicator.SetCount(4, 0, currentColor, nextColor);
            btnNext.Click += NextPage;
            txtSDKLicense.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Right;
        }

        private void RichTextBoxContentsResized(object sender, System.EventArgs e)
        {
            var textbox = sender as System.Windows.Forms.RichTextBox;
            using (var graphics = System.Drawing.Graphics.FromHwnd(textbox.Handle))
            {
                var size = graphics.MeasureString(textbox.Text, textbox.Font);
                textbox.Size = size.ToSize();
            }
        }

        protected override void BackgroundMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);
        }

        protected override void QuitButtonClick(object sender, System.EventArgs e)
        {
            base.QuitButtonClick(sender, e);
        }

        protected override void OnShown(object sender, System.EventArgs e)
        {
            base.OnShown(sender, e);
            if (Installation.Configuration.ConfigParser.GetConfig().GetStringValue("//Config/URL_PRIVACY_POLICY", "") == "")
            {
                txtPrivacyPolicy.Visible = false;
            }
            if (Installation.Configuration.ConfigParser.GetConfig().GetStringValue("//Config/URL_TERMS_OF_SERVICE", "") == "")
            {
                txtTermsOfUse.Visible = false;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWelcomePage));
            this.txtTitle = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.txtProductTitle = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.txtProductTitleSmall = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.txtPrivacyPolicy = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.txtTermsOfUse = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.imgBackground = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.txtText = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.simplePageIndicator = new ZenveNo.UILayouts.UIComponents.SimplePageIndicator();
            this.txtSDKLicense = new ZenveNo.UILayouts.UIComponents.RichTextBoxEx();
            this.downloadIcon = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.imgProductLogoSmall = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.btnQuit = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.imgProductLogo = new ZenveNo.UILayouts.UIComponents.PictureBoxEx();
            this.btnNext = new ZenveNo.UILayouts.UIComponents.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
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
            this.txtTitle.Size = new System.Drawing.Size(308, 22);
            this.txtTitle.TabIndex = 99;
            this.txtTitle.Text = "Welcome to";
            this.txtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtProductTitle
            // 
            this.txtProductTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtProductTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtProductTitle.AutoSize = true;
            this.txtProductTitle.BackColor = System.Drawing.SystemColors.Control;
            this.txtProductTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProductTitle.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.txtProductTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.txtProductTitle.Location = new System.Drawing.Point(108, 139);
            this.txtProductTitle.Name = "txtProductTitle";
            this.txtProductTitle.ReadOnly = true;
            this.txtProductTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtProductTitle.Size = new System.Drawing.Size(308, 53);
            this.txtProductTitle.TabIndex = 99;
            this.txtProductTitle.Text = "Product";
            this.txtProductTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtProductTitleSmall
            // 
            this.txtProductTitleSmall.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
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
            this.txtProductTitleSmall.TabIndex = 101;
            this.txtProductTitleSmall.Text = "Product";
            this.txtProductTitleSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtPrivacyPolicy
            // 
            this.txtPrivacyPolicy.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPrivacyPolicy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPrivacyPolicy.AutoSize = true;
            this.txtPrivacyPolicy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPrivacyPolicy.Font = new System.Drawing.Font("Arial", 7.5F);
            this.txtPrivacyPolicy.ForeColor = System.Drawing.Color.White;
            this.txtPrivacyPolicy.Location = new System.Drawing.Point(10, 376);
            this.txtPrivacyPolicy.Name = "txtPrivacyPolicy";
            this.txtPrivacyPolicy.ReadOnly = true;
            this.txtPrivacyPolicy.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtPrivacyPolicy.Size = new System.Drawing.Size(80, 14);
            this.txtPrivacyPolicy.TabIndex = 21;
            this.txtPrivacyPolicy.Text = "Privacy Policy";
            this.txtPrivacyPolicy.WordWrap = false;
            this.txtPrivacyPolicy.TextChanged += new System.EventHandler(this.RichTextBoxContentsResized);
            // 
            // txtTermsOfUse
            // 
            this.txtTermsOfUse.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTermsOfUse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTermsOfUse.AutoSize = true;
            this.txtTermsOfUse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTermsOfUse.Font = new System.Drawing.Font("Arial", 7.5F);
            this.txtTermsOfUse.ForeColor = System.Drawing.SystemColors.Window;
            this.txtTermsOfUse.Location = new System.Drawing.Point(10, 396);
            this.txtTermsOfUse.Name = "txtTermsOfUse";
            this.txtTermsOfUse.ReadOnly = true;
            this.txtTermsOfUse.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtTermsOfUse.Size = new System.Drawing.Size(42, 15);
            this.txtTermsOfUse.TabIndex = 20;
            this.txtTermsOfUse.Text = "EULA";
            this.txtTermsOfUse.WordWrap = false;
            this.txtTermsOfUse.TextChanged += new System.EventHandler(this.RichTextBoxContentsResized);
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
            // txtText
            // 
            this.txtText.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtText.AutoSize = true;
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.CausesValidation = false;
            this.txtText.Font = new System.Drawing.Font("Arial", 12F);
            this.txtText.ForeColor = System.Drawing.SystemColors.Window;
            this.txtText.Location = new System.Drawing.Point(170, 208);
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtText.Size = new System.Drawing.Size(297, 88);
            this.txtText.TabIndex = 102;
            this.txtText.Text = "This will install Product on your computer. Click \"NEXT\" to continue.";
            this.txtText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.ForeColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(239, 0);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(122, 32);
            this.simplePageIndicator.TabIndex = 200;
            // 
            // txtSDKLicense
            // 
            this.txtSDKLicense.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSDKLicense.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtSDKLicense.AutoSize = true;
            this.txtSDKLicense.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSDKLicense.Font = new System.Drawing.Font("Arial", 7.5F);
            this.txtSDKLicense.ForeColor = System.Drawing.Color.White;
            this.txtSDKLicense.Location = new System.Drawing.Point(375, 376);
            this.txtSDKLicense.Name = "txtSDKLicense";
            this.txtSDKLicense.ReadOnly = true;
            this.txtSDKLicense.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtSDKLicense.Size = new System.Drawing.Size(215, 14);
            this.txtSDKLicense.TabIndex = 205;
            this.txtSDKLicense.Text = "zenveNo License";
            this.txtSDKLicense.WordWrap = false;
            // 
            // downloadIcon
            // 
            this.downloadIcon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.downloadIcon.BackColor = System.Drawing.Color.Transparent;
            this.downloadIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.downloadIcon.Image = ((System.Drawing.Image)(resources.GetObject("downloadIcon.Image")));
            this.downloadIcon.Location = new System.Drawing.Point(108, 207);
            this.downloadIcon.Name = "downloadIcon";
            this.downloadIcon.Rounded = false;
            this.downloadIcon.Size = new System.Drawing.Size(46, 46);
            this.downloadIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.downloadIcon.TabIndex = 103;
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
            this.imgProductLogoSmall.Name = "imgProductLogoSmall";
            this.imgProductLogoSmall.Rounded = true;
            this.imgProductLogoSmall.Size = new System.Drawing.Size(16, 16);
            this.imgProductLogoSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogoSmall.TabIndex = 100;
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
            this.btnQuit.Rounded = false;
            this.btnQuit.Size = new System.Drawing.Size(16, 16);
            this.btnQuit.TabIndex = 22;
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
            this.imgProductLogo.Name = "imgProductLogo";
            this.imgProductLogo.Rounded = true;
            this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
            this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogo.TabIndex = 18;
            this.imgProductLogo.TabStop = false;
            this.imgProductLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BorderThickness = 0;
            this.btnNext.ColorLeft = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.btnNext.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(88)))), ((int)(((byte)(206)))));
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Location = new System.Drawing.Point(248, 313);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Radius = 10;
            this.btnNext.Size = new System.Drawing.Size(104, 36);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "NEXT";
            this.btnNext.TextUpperCase = false;
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // FrmWelcomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::DotWrapper.Properties.Resources.BG;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.txtSDKLicense);
            this.Controls.Add(this.simplePageIndicator);
            this.Controls.Add(this.downloadIcon);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.txtProductTitleSmall);
            this.Controls.Add(this.imgProductLogoSmall);
            this.Controls.Add(this.txtPrivacyPolicy);
            this.Controls.Add(this.txtTermsOfUse);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.txtProductTitle);
            this.Controls.Add(this.imgProductLogo);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.imgBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmWelcomePage";
            this.Text = "Product";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
