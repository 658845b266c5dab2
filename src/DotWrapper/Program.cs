/*
 * Starts the installer UI. Main hooks exception handling, keeps only the languages that have an
 * embedded locale resource, and initialises the installer manager with the command-line arguments.
 * It then builds FrmParent, binds it to the page manager, and reads the locale and the
 * dynamic-config flag from configuration before running the message loop. Init starts a shared
 * executer built from InitFrameParent, which loads remote and optionally dynamic configuration,
 * and InitFrameParentComplete, which picks the next page from that result. UseDynamic is the state
 * both phases share.
 */
using System;
using System.Windows.Forms;
using ZenveNo;
using ZenveNo.Infrastructure;
using ZenveNo.Installation.WinForm;
using ZenveNo.Installation.Configuration;
using System.Threading;
using System.Reflection;
using System.Collections.Generic;
using DotWrapper.Utils;

namespace DotWrapper
{
    internal static class Program
    {
        public static FrmParent FrmParent = null;
        /// <summary>
        /// Main fills this with the subset of SupportedLangs that has a matching embedded resource,
        /// kept in SupportedLangs order.
        /// </summary>
        public static List<LanguageViewModel> Langs = new List<LanguageViewModel>();
        /// <summary>
        /// There are 30 candidates, and Value is the code looked up as the embedded resource code +
        /// ".locale".
        /// </summary>
        public static List<LanguageViewModel> SupportedLangs = new List<LanguageViewModel>() { new LanguageViewModel() { Text = "Português Brasileiro", Value = "br" }, new LanguageViewModel() { Text = "Češka", Value = "cs" }, new LanguageViewModel() { Text = "Dansk", Value = "da" }, new LanguageViewModel() { Text = "Deutsche", Value = "de" }, new LanguageViewModel() { Text = "Ελληνικά", Value = "el" }, new LanguageViewModel() { Text = "English", Value = "en" }, new LanguageViewModel() { Text = "Español", Value = "es" }, new LanguageViewModel() { Text = "Suomen Kieli", Value = "fi" }, new LanguageViewModel() { Text = "Français", Value = "fr" }, new LanguageViewModel() { Text = "हिंदी", Value = "hi" }, new LanguageViewModel() { Text = "Magyar Nyelv", Value = "hu" }, new LanguageViewModel() { Text = "Bahasa Indonesia", Value = "id" }, new LanguageViewModel() { Text = "Italiano", Value = "it" }, new LanguageViewModel() { Text = "日本語", Value = "ja" }, new LanguageViewModel() { Text = "한국어", Value = "ko" }, new LanguageViewModel() { Text = "Bahasa Melayu", Value = "ms" }, new LanguageViewModel() { Text = "Nederlands", Value = "nl" }, new LanguageViewModel() { Text = "Norsk", Value = "no" }, new LanguageViewModel() { Text = "Tagalog", Value = "ph" }, new LanguageViewModel() { Text = "Polskie", Value = "pl" }, new LanguageViewModel() { Text = "Português", Value = "pt" }, new LanguageViewModel() { Text = "Română", Value = "ro" }, new LanguageViewModel() { Text = "Русский", Value = "ru" }, new LanguageViewModel() { Text = "Svenska", Value = "sv" }, new LanguageViewModel() { Text = "ภาษาไทย", Value = "th" }, new LanguageViewModel() { Text = "Türk", Value = "tr" }, new LanguageViewModel() { Text = "臺語", Value = "tw" }, new LanguageViewModel() { Text = "Український", Value = "uk" }, new LanguageViewModel() { Text = "Tiếng Việt", Value = "vi" }, new LanguageViewModel() { Text = "中文", Value = "zh" } };
        private static Assembly assembly;
        private static FormPageBinder formBinder;
        /// <summary>
        /// Stays false until Main reads USE_DYNAMIC_CONFIG, and only the exact string "true" turns
        /// it on.
        /// </summary>
        private static bool UseDynamic = false;

        static readonly ThreadedExecuter<ResponsesModel> executer = new ThreadedExecuter<ResponsesModel>(InitFrameParent, InitFrameParentComplete);

        
        [STAThread]
        static void Main(string[] args)
        {
            Application.ThreadException += new ThreadExceptionEventHandler(ZenveNo.Professional.ZenveNoManager.GetManager().ThreadExceptionEventHandler);
            // WinForms requires this mode, and the visual-style calls below, to be set before any
            // window is created, which is why they precede FrmParent.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(ZenveNo.Professional.ZenveNoManager.GetManager().UnhandledExceptionHandler);
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            
            // If only en.locale and de.locale are embedded, Langs ends as [Deutsche, English].
            foreach (LanguageViewModel lang in SupportedLangs)
            {
                if (ZenveNo.Infrastructure.ResourcesUtils.EmbeddedResourceExists(Assembly.GetExecutingAssembly(), lang.Value + ".locale"))
                {
                    Langs.Add(lang);
                }
            }
            
            
            assembly = Assembly.GetExecutingAssembly();
            formBinder = FormPageBinder.GetFormPageBinder();
            
            ZenveNo.Professional.ZenveNoManager.GetManager().InitInstaller(args, assembly);

            FrmParent = new FrmParent();
            FormPageManager.GetManager().Bind(FrmParent, formBinder);

            EventManager.GetManager().AddEvent("OnFatalError", FormPageBinder.GoToErrorPage);

            // A missing or empty DEFAULT_LOCALE falls back to "en".
            string defaultLocale = ConfigParser.GetConfig().GetStringValue("//Config/DEFAULT_LOCALE", "") != "" ? ConfigParser.GetConfig().GetStringValue("//Config/DEFAULT_LOCALE", "") : "en";
            FormPageManager.GetManager().SetUserSelectedLocale(defaultLocale);
            UseDynamic = ConfigParser.GetConfig().GetStringValue("//Config/USE_DYNAMIC_CONFIG", "") == "true";
            Application.Run(FrmParent);
        }

        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = (Exception)e.ExceptionObject;
        }

        /// <summary>
        /// Dynamic config is attempted only when UseDynamic is set, and remote config is always
        /// loaded. Codes 1 and 4 are the start and total reports in CommunicationUtils, and their
        /// results are not checked.
        /// </summary>
        public static ResponsesModel InitFrameParent()
        {
            ResponsesModel responses = new ResponsesModel() { Dynamic = false , Remote = false};
            if (UseDynamic)
            {
                responses.Dynamic = ZenveNo.Professional.RemoteConfig.RemoteConfigManager.GetManager().LoadDynamicConfig();
            }
            responses.Remote = ZenveNo.Professional.RemoteConfig.RemoteConfigManager.GetManager().LoadRemoteConfig();
            Utils.CommunicationUtils.SendFeedback(1);
            Utils.CommunicationUtils.SendFeedback(4);

            return responses;
        }

        /// <summary>
        /// The configuration error page is shown only when dynamic config was requested and failed
        /// to load. When UseDynamic is false, or it is true and the config loaded, the next form
        /// loads, and res.Remote is not consulted.
        /// </summary>
        public static void InitFrameParentComplete(ResponsesModel res)
        {
            if (UseDynamic && !res.Dynamic)
            {
                FormPageManager.GetManager().LoadFormName("configurationErrorPage");
            }
            else
            {
                FormPageManager.GetManager().LoadNextForm();
            }
        }

        /// <summary>
        /// Applies the apartment state and background flag to the shared executer before Start.
        /// </summary>
        public static void Init()
        {
            executer.SetApartmentState();
            executer.IsBackground = true;
            executer.Start();
        }
    }
}
