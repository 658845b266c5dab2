using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DotWrapper.Tests
{
    public class WizardTests
    {
        [Fact]
        public void SplashListsShippedLanguagesWithDefaultSelected()
        {
            Runner.Run(new string[0], new Dictionary<string, string>() { { "DEFAULT_LOCALE", "de" } }, () =>
            {
                ComboBox languages = Runner.Field<ComboBox>(Runner.Page<ZenveNo.FrmSplash>(), "languageSelect");
                Assert.Equal(new[] { "Deutsch", "English" }, Program.Langs.Select(l => l.Text));
                Assert.Equal("de", languages.SelectedValue);
            });
        }
    }
}
