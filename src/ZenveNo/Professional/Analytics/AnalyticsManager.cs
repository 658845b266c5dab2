using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ZenveNo.Installation.Configuration;

namespace ZenveNo.Professional.Analytics
{
    /// <summary>
    /// Sends analytics reports to URL_ANALYTICS.
    /// </summary>
    public class AnalyticsManager
    {
        private static readonly AnalyticsManager manager = new AnalyticsManager();

        public static AnalyticsManager GetManager()
        {
            return manager;
        }

        /// <summary>
        /// Puts one parameter in, URL-encoding its value when encode is set; an existing key is
        /// replaced only when replace is set.
        /// </summary>
        public static void AddParam(Dictionary<string, string> parameters, string key, string value, bool encode, bool replace)
        {
            if (replace || !parameters.ContainsKey(key))
            {
                parameters[key] = encode ? Uri.EscapeDataString(value) : value;
            }
        }

        /// <summary>
        /// One GET with the parameters as its query string; a failure to send is swallowed.
        /// </summary>
        public void Report(Dictionary<string, string> parameters)
        {
            string url = ConfigParser.GetConfig().GetStringValue("//Config/URL_ANALYTICS", "");
            string query = string.Join("&", parameters.Select(p => p.Key + "=" + p.Value));
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadString(url + "?" + query);
                }
            }
            catch (WebException)
            {
            }
        }
    }
}
