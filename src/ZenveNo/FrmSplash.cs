/*
 * Shows a borderless splash form where the user picks a language. The constructor binds the
 * language list and preselects a default, which reports the locale through LanguageChanged. NEXT
 * then swaps the prompt for the loading animation and starts initialization.
 */
using System;
using System.Windows.Forms;
using ZenveNo.Installation.WinForm;
using System.Globalization;
using DotWrapper.Utils;
using ZenveNo.Installation.Configuration;

namespace ZenveNo
{
    public partial class FrmSplash : DotWrapper.Components.DotForm
    {
        public FrmSplash()
        {
            InitializeComponent();

            // Reparenting lets the transparent quit icon show the background picture behind it
            // instead of the form.
            imgBackground.Controls.Add(btnQuit);
            languageSelect.DataSource = DotWrapper.Program.Langs;

            var current = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            var config = ConfigParser.GetConfig();

            // A non-empty DEFAULT_LOCALE wins; otherwise a de-DE culture, for example, yields
            // "de".
            string defaultLang = config.GetStringValue("//Config/DEFAULT_LOCALE", "") != "" ? config.GetStringValue("//Config/DEFAULT_LOCALE", "") : current;

            int foundId = DotWrapper.Program.Langs.FindIndex(e => e.Value == defaultLang);
            // With no match, the selection is left as the data binding set it.
            if (foundId != -1)
            {
                languageSelect.SelectedIndex = foundId;
            }
        }

        protected override void NextPage(object sender, EventArgs e)
        {
            txtText.Visible = false;
            btnNext.Visible = false;
            languageSelect.Visible = false;
            imgProductLogo.Visible = false;
            loadingGif.Visible = true;

            DotWrapper.Program.Init();
        }

        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);
        }

        protected override void QuitButtonClick(object sender, EventArgs e)
        {
            base.QuitButtonClick(sender, e);
        }

        private void LanguageChanged(object sender, EventArgs e)
        {
            // SelectedValue comes from each item's Value member, set as the combo's ValueMember.
            FormPageManager.GetManager().SetUserSelectedLocale(languageSelect.SelectedValue.ToString());
        }
    }
}
