/*
 * Drives the install flow against a local HTTP server. The progress page downloads the served
 * setup.exe, runs it with the program's own arguments and reports progress. It then reaches the
 * finish page, whose Finish button removes the temporary folder and launches the configured
 * target. A non-zero setup exit or a 404 download shows Retry with the localized failure text, and
 * Retry succeeds once the file is served. An empty target path hides the launch checkbox.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZenveNo.Installation.Configuration;
using ZenveNo.Installation.Events;
using ZenveNo.Installation.WinForm;
using ZenveNo.Professional;
using ZenveNo.UILayouts.UIComponents;

namespace DotWrapper.Tests
{
    public class InstallTests
    {
        /// <summary>
        /// Points the download and analytics URLs at the given server and the target at Product.exe
        /// under the stubs folder, with dynamic config off and the remote-config URL empty.
        /// </summary>
        private static Dictionary<string, string> Config(TestServer server)
        {
            return new Dictionary<string, string>()
            {
                { "USE_DYNAMIC_CONFIG", "false" }, { "URL_REMOTE_CONFIG", "" }, { "DOWNLOAD_URL", server.Url + "setup.exe" },
                { "URL_ANALYTICS", server.Url + "analytics" }, { "TARGET_PATH", Path.Combine(Runner.Stubs, "product", "Product.exe") }
            };
        }

        [Fact]
        public void InstallRunsSetupWithForwardedArgumentsThenFinishLaunchesTarget()
        {
            // Argument files from an earlier run are deleted first, so the later reads and the
            // final wait see only what this run wrote into the working folder.
            File.Delete("setup.exe.args");
            File.Delete("Product.exe.args");
            List<ProgressEventArgs> reports = new List<ProgressEventArgs>();
            System.Action<ProgressEventArgs> record = e => reports.Add(e);
            // Progress reports come through a static event, so the handler is removed after Run to
            // keep it from collecting reports in later tests.
            ProgressBarUpdater.OnProgressUpdate += record;
            using (TestServer server = new TestServer())
            {
                server.Files["/setup.exe"] = TestServer.Stub("www/setup.exe");
                Runner.Run(new[] { "/silent", "a b" }, Config(server), () =>
                {
                    FormPageManager.GetManager().LoadFormName("progressPage");
                    Runner.WaitFor(() => Runner.Page<ZenveNo.FrmFinishPage>() != null);
                    // The temporary folder must exist once the finish page shows, and clicking
                    // Finish is expected to delete it.
                    string folder = Runner.Field<string>(ZenveNoManager.GetManager(), "tempFolder");
                    Assert.True(Directory.Exists(folder));
                    Runner.Field<ButtonEx>(Runner.Page<ZenveNo.FrmFinishPage>(), "btnFinish").PerformClick();
                    Assert.False(Directory.Exists(folder));
                });
                ProgressBarUpdater.OnProgressUpdate -= record;
                // The served setup writes each argument on its own line, so "a b" arriving as one
                // line shows the argument with a space was forwarded intact.
                Assert.Equal(new[] { "/silent", "a b" }, File.ReadAllLines("setup.exe.args"));
                // The last Downloading report must reach 100 percent, while the very last report
                // of all must be Complete.
                Assert.Equal(100, reports.Last(r => r.state == ProgressEventArgs.Downloading).percent);
                Assert.Equal(ProgressEventArgs.Complete, reports.Last().state);
                Assert.Contains(server.Requests, r => r.Contains("communication_type=end"));
                // The target is started and not awaited, so its argument file may only appear
                // after Run returns; WaitFor polls for up to ten seconds.
                Runner.WaitFor(() => File.Exists("Product.exe.args"));
            }
        }

        /// <summary>
        /// With "/exit=3" the setup is served but exits with 3. With setupMissing the download gets
        /// a 404 until the file is added and Retry is clicked.
        /// </summary>
        [Theory]
        [InlineData("/exit=3", false)]
        [InlineData("/ok", true)]
        public void FailureShowsRetryAndRetryCompletesOnceTheSetupIsServed(string argument, bool setupMissing)
        {
            using (TestServer server = new TestServer())
            {
                if (!setupMissing)
                {
                    server.Files["/setup.exe"] = TestServer.Stub("www/setup.exe");
                }
                Runner.Run(new[] { argument }, Config(server), () =>
                {
                    FormPageManager.GetManager().LoadFormName("progressPage");
                    ZenveNo.FrmProgressPage progress = Runner.Page<ZenveNo.FrmProgressPage>();
                    Runner.WaitFor(() => Runner.Field<ButtonEx>(progress, "btnRetry").Visible);
                    Assert.Equal(ConfigParser.GetConfig().GetStringValue("//Locale/PROGRESS_FAILED", ""), Runner.Field<RichTextBoxEx>(progress, "lblProgressStatus").Text);
                    if (setupMissing)
                    {
                        server.Files["/setup.exe"] = TestServer.Stub("www/setup.exe");
                        Runner.Field<ButtonEx>(progress, "btnRetry").PerformClick();
                        Runner.WaitFor(() => Runner.Page<ZenveNo.FrmFinishPage>() != null);
                    }
                });
            }
        }

        [Fact]
        public void EmptyTargetPathHidesTheLaunchBox()
        {
            using (TestServer server = new TestServer())
            {
                Dictionary<string, string> config = Config(server);
                config["TARGET_PATH"] = "";
                Runner.Run(new string[0], config, () =>
                {
                    FormPageManager.GetManager().LoadFormName("finishPage");
                    Assert.False(Runner.Field<CheckBoxEx>(Runner.Page<ZenveNo.FrmFinishPage>(), "txtExecuteOnClose").Visible);
                });
            }
        }
    }
}
