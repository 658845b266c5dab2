/*
 * Takes the progress page's controls through SetComponents and writes the install thread's reports
 * onto them. The writes are marshalled to the UI thread, and every report is raised again as
 * OnProgressUpdate. The controls sit in static fields shared by both threads. RetryClicked clears
 * them, and until the next SetComponents call, Report skips the controls but still raises the
 * event.
 */
using System;
using System.Windows.Forms;
using ZenveNo.Installation.Configuration;
using ZenveNo.Installation.Events;
using ZenveNo.UILayouts.UIComponents;

namespace ZenveNo.Installation.WinForm
{
    /// <summary>
    /// Shows the install step's progress on the progress page's controls.
    /// </summary>
    public static class ProgressBarUpdater
    {
        private static ProgressBarEx progressBar;
        private static RichTextBoxEx progressValue;
        private static RichTextBoxEx progressStatus;
        private static ButtonEx retryButton;

        public static event Action<ProgressEventArgs> OnProgressUpdate;

        public static void SetComponents(ProgressBarEx progressBar, RichTextBoxEx progressValue, RichTextBoxEx progressStatus, ButtonEx retry, ButtonEx finish)
        {
            ProgressBarUpdater.progressBar = progressBar;
            ProgressBarUpdater.progressValue = progressValue;
            ProgressBarUpdater.progressStatus = progressStatus;
            retryButton = retry;
        }

        /// <summary>
        /// Forgets the last page's controls; the reloaded progress page hands in its own.
        /// </summary>
        public static void RetryClicked()
        {
            SetComponents(null, null, null, null, null);
        }

        /// <summary>
        /// Shows one report on the controls (on the UI thread), then raises OnProgressUpdate.
        /// </summary>
        public static void Report(int state, int percent)
        {
            // The fields are copied into locals so that a SetComponents or RetryClicked call on
            // another thread cannot swap them partway through this call.
            ProgressBarEx bar = progressBar;
            if (bar != null && !bar.IsDisposed)
            {
                RichTextBoxEx value = progressValue;
                RichTextBoxEx status = progressStatus;
                ButtonEx retry = retryButton;
                // BeginInvoke queues the update on the UI thread without blocking the download
                // loop.
                bar.BeginInvoke((MethodInvoker)(() =>
                {
                    // The check is repeated because a page change can dispose the bar between
                    // queuing the update and running it.
                    if (bar.IsDisposed)
                    {
                        return;
                    }
                    ConfigParser config = ConfigParser.GetConfig();
                    bar.Value = percent;
                    // For example, percent 42 shows as "42%" when the locale has no
                    // PROGRESS_COMPLETED entry.
                    value.Text = string.Format(config.GetStringValue("//Locale/PROGRESS_COMPLETED", "{0}%"), percent);
                    // Complete and Installing both map to PROGRESS_INSTALLING.
                    string key = state == ProgressEventArgs.Failed ? "PROGRESS_FAILED" : state == ProgressEventArgs.Downloading ? "PROGRESS_DOWNLOADING" : "PROGRESS_INSTALLING";
                    // If the locale key is missing, the current status text stays.
                    status.Text = config.GetStringValue("//Locale/" + key, status.Text);
                    retry.Visible = state == ProgressEventArgs.Failed;
                }));
            }
            // The event is raised on the caller's thread, even when no controls are set.
            OnProgressUpdate?.Invoke(new ProgressEventArgs() { state = state, percent = percent });
        }
    }
}
