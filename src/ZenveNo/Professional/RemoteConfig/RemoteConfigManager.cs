using System;
using System.Net;
using System.Xml;
using ZenveNo.Installation.Configuration;

namespace ZenveNo.Professional.RemoteConfig
{
    /// <summary>
    /// Loads config documents over HTTP; each value they hold replaces the shipped one.
    /// </summary>
    public class RemoteConfigManager
    {
        private static readonly RemoteConfigManager manager = new RemoteConfigManager();

        public static RemoteConfigManager GetManager()
        {
            return manager;
        }

        public bool LoadDynamicConfig()
        {
            return Load("//Config/URL_DYNAMIC_CONFIG");
        }

        public bool LoadRemoteConfig()
        {
            return Load("//Config/URL_REMOTE_CONFIG");
        }

        /// <summary>
        /// False when the URL is empty, the fetch fails or the answer is not XML.
        /// </summary>
        private bool Load(string urlKey)
        {
            string url = ConfigParser.GetConfig().GetStringValue(urlKey, "");
            if (url == "")
            {
                return false;
            }
            try
            {
                XmlDocument document = new XmlDocument();
                using (WebClient client = new WebClient())
                {
                    document.LoadXml(client.DownloadString(url));
                }
                ConfigParser.GetConfig().Merge(document);
                return true;
            }
            catch (Exception e) when (e is WebException || e is XmlException)
            {
                return false;
            }
        }
    }
}
