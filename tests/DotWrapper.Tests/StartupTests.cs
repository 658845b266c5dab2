/*
 * Checks startup against a local HTTP server. Remote config fetched from the server is applied
 * once Next leaves the splash, and analytics requests go out only for configured report URLs.
 * Other cases show that a failed dynamic config leads to the configuration error page only when
 * dynamic config is on. They also show that the remote-config loader returns false on a non-XML
 * answer or a 404, and how AddParam treats encoding and replacement.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;
using ZenveNo.Installation.WinForm;
using ZenveNo.Professional.Analytics;
using ZenveNo.Professional.RemoteConfig;
using ZenveNo.UILayouts.UIComponents;

namespace DotWrapper.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// URL_TOTAL is left empty, so the only analytics request expected here is the start
        /// report, which the first test checks with Single.
        /// </summary>
        private static Dictionary<string, string> Config(TestServer server, string useDynamic)
        {
            return new Dictionary<string, string>()
            {
                { "USE_DYNAMIC_CONFIG", useDynamic }, { "URL_DYNAMIC_CONFIG", server.Url + "dynamic.xml" }, { "URL_REMOTE_CONFIG", server.Url + "remote.xml" },
                { "URL_ANALYTICS", server.Url + "analytics" }, { "URL_START", server.Url + "start" }, { "URL_TOTAL", "" }
            };
        }

        private static void NextOnSplash()
        {
            Runner.Field<ButtonEx>(Runner.Page<ZenveNo.FrmSplash>(), "btnNext").PerformClick();
            // Next replaces the splash after some delay, so the wait makes later page lookups see
            // the page that follows it.
            Runner.WaitFor(() => Runner.Page<ZenveNo.FrmSplash>() == null);
        }

        [Fact]
        public void StartUpAppliesRemoteConfigAndSendsOnlyConfiguredReports()
        {
            using (TestServer server = new TestServer())
            {
                server.Files["/remote.xml"] = TestServer.Stub("www/remote.xml");
                Runner.Run(new string[0], Config(server, "false"), () =>
                {
                    NextOnSplash();
                    Assert.True(Runner.Field<RichTextBoxEx>(Runner.Page<ZenveNo.FrmWelcomePage>(), "txtPrivacyPolicy").Visible);
                });
                string report = server.Requests.Single(r => r.StartsWith("/analytics"));
                Assert.Equal("/analytics?communication_type=start&communication_link=" + System.Uri.EscapeDataString(server.Url + "start") + "&event=Additional", report);
            }
        }

        [Theory]
        [InlineData("true", typeof(FrmConfigurationErrorPage))]
        [InlineData("false", typeof(ZenveNo.FrmWelcomePage))]
        public void FailedDynamicConfigShowsErrorPageOnlyWhenInUse(string useDynamic, System.Type page)
        {
            using (TestServer server = new TestServer())
            {
                Runner.Run(new string[0], Config(server, useDynamic), () =>
                {
                    NextOnSplash();
                    // No file is served at dynamic.xml, so the dynamic config request always gets
                    // a 404.
                    Assert.IsType(page, Program.FrmParent.pnlContent.Controls[0]);
                });
            }
        }

        [Theory]
        [InlineData("not xml", "/remote.xml")]
        [InlineData("<DotWrapper/>", "/elsewhere.xml")]
        public void RemoteConfigFailsOnAnswerThatIsNotXmlOrAnError(string answer, string path)
        {
            using (TestServer server = new TestServer())
            {
                server.Files[path] = Encoding.UTF8.GetBytes(answer);
                Runner.Run(new string[0], Config(server, "false"), () => Assert.False(RemoteConfigManager.GetManager().LoadRemoteConfig()));
            }
        }

        [Fact]
        public void AddParamEncodesAndReplacesOnlyWhenAsked()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // The first call stores the encoded value and the second, with both flags false,
            // leaves it alone. The third, with only the last flag true, overwrites it with raw
            // text.
            AnalyticsManager.AddParam(parameters, "link", "a b&c", true, true);
            AnalyticsManager.AddParam(parameters, "link", "other", false, false);
            Assert.Equal("a%20b%26c", parameters["link"]);
            AnalyticsManager.AddParam(parameters, "link", "a b", false, true);
            Assert.Equal("a b", parameters["link"]);
        }
    }
}
