/*
 * Maps a feedback code to a configured URL and, when that URL is set, reports it through
 * AnalyticsManager as an "Additional" event. The event carries the communication type and the
 * link.
 */
using ZenveNo.Installation.Configuration;
using System.Collections.Generic;
using ZenveNo.Professional.Analytics;

namespace DotWrapper.Utils
{
    class CommunicationUtils
    {
        /// <summary>
        /// Returns true only when the parameters were passed to AnalyticsManager.Report, which says
        /// nothing about delivery.
        /// </summary>
        public static bool SendFeedback(int type)
        {
            bool success = false;
            Dictionary<string, string> analyticsParameters = new Dictionary<string, string>();
            string link = "";
            string communicationType = "";
            // Codes 1 to 4 select start, end, quit and total, and any other code leaves link
            // empty. For example, SendFeedback(2) reads URL_END and reports type "end".
            switch (type)
            {
                case 1:
                    link = ConfigParser.GetConfig().GetStringValue("//Config/URL_START", "");
                    communicationType = "start";
                    break;
                case 2:
                    link = ConfigParser.GetConfig().GetStringValue("//Config/URL_END", "");
                    communicationType = "end";
                    break;
                case 3:
                    link = ConfigParser.GetConfig().GetStringValue("//Config/URL_QUIT", "");
                    communicationType = "quit";
                    break;
                case 4:
                    link = ConfigParser.GetConfig().GetStringValue("//Config/URL_TOTAL", "");
                    communicationType = "total";
                    break;
            }
            // An unset or empty URL, or an unknown code, skips reporting and returns false.
            if (!string.IsNullOrEmpty(link))
            {
                AnalyticsManager.AddParam(analyticsParameters, "communication_type", communicationType, true, true);
                AnalyticsManager.AddParam(analyticsParameters, "communication_link", link, true, true);
                AnalyticsManager.AddParam(analyticsParameters, "event", "Additional", true, true);
                AnalyticsManager.GetManager().Report(analyticsParameters);
                success = true;
            }
            return success;
        }
    }
}
