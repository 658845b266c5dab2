/*
 * Drives the installer from start to finish. It loads config.xml and sends fatal errors out as
 * OnFatalError. Activate starts a background thread that downloads DOWNLOAD_URL into a temporary
 * folder, runs the file with the saved arguments and reports each stage through
 * ProgressBarUpdater. FinalizeInstaller stops that thread's download and deletes the folder. The
 * cancelled flag and the request are shared between the two threads.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using ZenveNo.Infrastructure;
using ZenveNo.Installation.Configuration;
using ZenveNo.Installation.Events;
using ZenveNo.Installation.WinForm;

namespace ZenveNo.Professional
{
    /// <summary>
    /// Runs the installer: its config, its fatal errors and the install step.
    /// </summary>
    public class ZenveNoManager
    {
        private static readonly ZenveNoManager manager = new ZenveNoManager();
        private string[] childArgs = new string[0];
        /// <summary>
        /// The folder is chosen on the first Activate call and reused by later calls, so
        /// FinalizeInstaller deletes one folder.
        /// </summary>
        private string tempFolder;
        /// <summary>
        /// Marked volatile because the install thread reads it while FinalizeInstaller sets it from
        /// another thread.
        /// </summary>
        private volatile bool cancelled;
        /// <summary>
        /// Kept so that FinalizeInstaller can abort a response that is still being read.
        /// </summary>
        private HttpWebRequest download;

        public static ZenveNoManager GetManager()
        {
            return manager;
        }

        /// <summary>
        /// Loads config.xml from beside the assembly and keeps the arguments for the setup.
        /// </summary>
        public void InitInstaller(string[] childArgs, Assembly assembly)
        {
            this.childArgs = childArgs;
            // The folder comes from the assembly's CodeBase, turned into a local path.
            ConfigParser.GetConfig().Load(Path.Combine(Path.GetDirectoryName(new Uri(assembly.CodeBase).LocalPath), "config.xml"));
        }

        public void ThreadExceptionEventHandler(object sender, ThreadExceptionEventArgs e)
        {
            Fatal(e.Exception);
        }

        public void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Fatal(e.ExceptionObject);
        }

        private void Fatal(object exception)
        {
            Console.Error.WriteLine(exception);
            EventManager.GetManager().RaiseEvent("OnFatalError", this, EventArgs.Empty);
        }

        /// <summary>
        /// On a background thread: downloads DOWNLOAD_URL into a temporary folder, then runs it
        /// with the child arguments and waits for it; reports progress all along.
        /// </summary>
        public void Activate()
        {
            // The flag is reset so that a retry after a finalize can run again.
            string folder = tempFolder = tempFolder ?? Path.Combine(Path.GetTempPath(), "DotWrapper-" + Guid.NewGuid().ToString("N"));
            cancelled = false;
            new Thread(() => Install(folder)) { IsBackground = true }.Start();
        }

        private void Install(string folder)
        {
            int percent = 0;
            try
            {
                // An empty DOWNLOAD_URL makes new Uri throw UriFormatException, and the filter
                // below turns that into a Failed report.
                Uri url = new Uri(ConfigParser.GetConfig().GetStringValue("//Config/DOWNLOAD_URL", ""));
                // The setup keeps the URL's last path segment as its name; for example,
                // .../files/setup.exe is saved as setup.exe.
                string setupPath = Path.Combine(Directory.CreateDirectory(folder).FullName, Path.GetFileName(url.LocalPath));
                HttpWebRequest request = WebRequest.CreateHttp(url);
                download = request;
                using (WebResponse response = request.GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(setupPath))
                {
                    byte[] buffer = new byte[81920];
                    long done = 0;
                    int read;
                    // A block is read before the flag is checked, so a cancel takes effect on the
                    // next block or when the read is aborted.
                    while ((read = source.Read(buffer, 0, buffer.Length)) > 0 && !cancelled)
                    {
                        target.Write(buffer, 0, read);
                        done += read;
                        // The multiplication is done in long. For example, 40960 bytes done of
                        // 81920 gives 50. An unknown length (-1) keeps 0.
                        percent = response.ContentLength > 0 ? (int)(done * 100 / response.ContentLength) : 0;
                        ProgressBarUpdater.Report(ProgressEventArgs.Downloading, percent);
                    }
                }
                // A cancelled download returns without any report.
                if (cancelled)
                {
                    return;
                }
                percent = 100;
                ProgressBarUpdater.Report(ProgressEventArgs.Installing, percent);
                ProcessStartInfo setup = new ProcessStartInfo(setupPath, string.Join(" ", childArgs.Select(Quote))) { UseShellExecute = false };
                using (Process process = Process.Start(setup))
                {
                    process.WaitForExit();
                    // Exit code 0 reports Complete; any other code reports Failed at 100.
                    ProgressBarUpdater.Report(process.ExitCode == 0 ? ProgressEventArgs.Complete : ProgressEventArgs.Failed, percent);
                }
            }
            catch (Exception e) when (e is WebException || e is IOException || e is Win32Exception || e is UriFormatException)
            {
                // Abort makes the read throw WebException, and a cancelled run does not report
                // that as a failure.
                if (!cancelled)
                {
                    ProgressBarUpdater.Report(ProgressEventArgs.Failed, percent);
                }
            }
        }

        private static string Quote(string arg)
        {
            // An argument with no space or quote is passed as it is. One that is empty or has a
            // space is wrapped in quotes. Inner quotes become \", so a"b becomes "a\"b".
            return arg.IndexOfAny(new[] { ' ', '"' }) == -1 && arg != "" ? arg : "\"" + arg.Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// Stops a download still running and deletes the temporary folder.
        /// </summary>
        public void FinalizeInstaller(bool success)
        {
            // The flag is set before Abort so the install thread already sees it when the aborted
            // read throws.
            cancelled = true;
            download?.Abort();
            if (tempFolder != null && Directory.Exists(tempFolder))
            {
                Directory.Delete(tempFolder, true);
            }
        }
    }
}
