/*
 * Walks the wizard's pages and window behaviour, mostly without any server. It covers language
 * listing and locale switching on the splash, and Next through the loading state and welcome page
 * to the progress page with the page dots following. It also covers the quit confirmation and its
 * single report, dragging the window by its background, and an exception on the UI thread ending
 * on the download error page. Offline sends the download to a loopback address and empties the
 * config and report URLs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenveNo.Installation.Configuration;
using ZenveNo.UILayouts.UIComponents;

namespace DotWrapper.Tests
{
    public class WizardTests
    {
        private static readonly Dictionary<string, string> Offline = new Dictionary<string, string>()
        {
            { "USE_DYNAMIC_CONFIG", "false" }, { "URL_REMOTE_CONFIG", "" }, { "URL_START", "" }, { "URL_TOTAL", "" }, { "URL_QUIT", "" }, { "DOWNLOAD_URL", "http://127.0.0.1:9/setup.exe" }
        };

        /// <summary>
        /// Reads the indicator's private pageIndex, which is the index painted in the checked
        /// colour.
        /// </summary>
        private static int DotIndex(Control page)
        {
            return Runner.Field<int>(Runner.Field<SimplePageIndicator>(page, "simplePageIndicator"), "pageIndex");
        }

        [Fact]
        public void SplashListsShippedLanguagesWithDefaultSelectedAndChoiceSetsLocale()
        {
            Runner.Run(new string[0], new Dictionary<string, string>() { { "DEFAULT_LOCALE", "de" } }, () =>
            {
                ComboBox languages = Runner.Field<ComboBox>(Runner.Page<ZenveNo.FrmSplash>(), "languageSelect");
                // Run clears Program.Langs first, so the list holds only what this startup loaded.
                // DEFAULT_LOCALE "de" makes that entry selected and the German MSG_EXIT text
                // current.
                Assert.Equal(new[] { "Deutsche", "English" }, Program.Langs.Select(l => l.Text));
                Assert.Equal("de", languages.SelectedValue);
                Assert.StartsWith("Möchten", ConfigParser.GetConfig().GetStringValue("//Locale/MSG_EXIT", ""));
                // Selecting the second entry switches the loaded locale at once, as the English
                // MSG_EXIT text shows.
                languages.SelectedIndex = 1;
                Assert.StartsWith("Do you", ConfigParser.GetConfig().GetStringValue("//Locale/MSG_EXIT", ""));
            });
        }

        [Fact]
        public void NextWalksFromSplashThroughLoadingAndWelcomeToProgress()
        {
            Dictionary<string, string> config = new Dictionary<string, string>(Offline) { { "URL_TERMS_OF_SERVICE", "http://127.0.0.1:9/eula" } };
            Runner.Run(new string[0], config, () =>
            {
                ZenveNo.FrmSplash splash = Runner.Page<ZenveNo.FrmSplash>();
                Runner.Field<ButtonEx>(splash, "btnNext").PerformClick();
                // The loading image is shown right after Next, before the welcome page replaces
                // the splash.
                Assert.True(Runner.Field<PictureBox>(splash, "loadingGif").Visible);
                Runner.WaitFor(() => Runner.Page<ZenveNo.FrmWelcomePage>() != null);
                ZenveNo.FrmWelcomePage welcome = Runner.Page<ZenveNo.FrmWelcomePage>();
                Runner.WaitFor(() => welcome.Visible);
                // The welcome page shows dot 0 and the progress page dot 2. Without a remote
                // config the privacy box stays hidden, while URL_TERMS_OF_SERVICE makes the terms
                // box visible.
                Assert.Equal(0, DotIndex(welcome));
                Assert.False(Runner.Field<RichTextBoxEx>(welcome, "txtPrivacyPolicy").Visible);
                Assert.True(Runner.Field<RichTextBoxEx>(welcome, "txtTermsOfUse").Visible);
                Runner.Field<ButtonEx>(welcome, "btnNext").PerformClick();
                Assert.Equal(2, DotIndex(Runner.Page<ZenveNo.FrmProgressPage>()));
            });
        }

        [Fact]
        public void QuitOnProgressPageAsksAndOnlyYesSendsTheQuitReport()
        {
            using (TestServer server = new TestServer())
            {
                Dictionary<string, string> config = new Dictionary<string, string>(Offline) { { "URL_ANALYTICS", server.Url + "analytics" } };
                config["URL_QUIT"] = server.Url + "quit";
                Runner.Run(new string[0], config, () =>
                {
                    // Uses the progress page if one is already shown, otherwise loads it directly.
                    ZenveNo.FrmProgressPage progress = Runner.Page<ZenveNo.FrmProgressPage>() ?? NewProgressPage();
                    // Answer starts its timer before the click, because the click opens a modal
                    // box whose own message loop lets that timer find the box and press No. The
                    // second round presses Yes, which hides the window and sends exactly one quit
                    // report.
                    Runner.Answer(DialogResult.No);
                    Runner.Raise(Runner.Field<PictureBoxEx>(progress, "btnQuit"), "OnClick", EventArgs.Empty);
                    Assert.Equal(ConfigParser.GetConfig().GetStringValue("//Locale/PROGRESS_QUIT", ""), Runner.Asked);
                    Assert.True(Program.FrmParent.Visible);
                    Assert.DoesNotContain(server.Requests, r => r.Contains("communication_type=quit"));
                    Runner.Answer(DialogResult.Yes);
                    Runner.Raise(Runner.Field<PictureBoxEx>(progress, "btnQuit"), "OnClick", EventArgs.Empty);
                    Assert.False(Program.FrmParent.Visible);
                });
                Assert.Single(server.Requests, r => r.Contains("communication_type=quit"));
            }
        }

        private static ZenveNo.FrmProgressPage NewProgressPage()
        {
            ZenveNo.Installation.WinForm.FormPageManager.GetManager().LoadFormName("progressPage");
            return Runner.Page<ZenveNo.FrmProgressPage>();
        }

        [Fact]
        public void QuitOnWelcomePageClosesTheWindow()
        {
            // Quitting from the welcome page is expected to hide the window with no box to answer.
            Runner.Run(new string[0], Offline, () =>
            {
                ZenveNo.Installation.WinForm.FormPageManager.GetManager().LoadFormName("welcomePage");
                Runner.Raise(Runner.Field<PictureBoxEx>(Runner.Page<ZenveNo.FrmWelcomePage>(), "btnQuit"), "OnClick", EventArgs.Empty);
                Assert.False(Program.FrmParent.Visible);
            });
        }

        [Fact]
        public void DraggingTheBackgroundMovesTheWindow()
        {
            Runner.Run(new string[0], Offline, () =>
            {
                PictureBoxEx background = Runner.Field<PictureBoxEx>(Runner.Page<ZenveNo.FrmSplash>(), "imgBackground");
                Point origin = Program.FrmParent.Location;
                // The cursor moves by 30,20 between the down and move events, as do the event
                // coordinates, and the window is expected to shift by that same amount. The wait
                // makes sure the new cursor position is visible before the move is raised.
                Cursor.Position = new Point(300, 300);
                Runner.Raise(background, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Cursor.Position = new Point(330, 320);
                Runner.WaitFor(() => Cursor.Position == new Point(330, 320));
                Runner.Raise(background, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 30, 0));
                Assert.Equal(new Point(origin.X + 30, origin.Y + 20), Program.FrmParent.Location);
            });
        }

        [Fact]
        public void ExceptionOnTheUiThreadEndsOnTheDownloadErrorPage()
        {
            Runner.Run(new string[0], Offline, () =>
            {
                Control page = Runner.Page<ZenveNo.FrmSplash>();
                // The handler throws on the next paint of the splash. The until condition then
                // keeps the loop running until the download error page appears, or fails after ten
                // seconds.
                page.Paint += (sender, e) => throw new InvalidOperationException("test failure");
                page.Invalidate();
            }, () => Runner.Page<FrmDownloadErrorPage>() != null);
        }
    }
}
