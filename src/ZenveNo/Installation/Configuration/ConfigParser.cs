using System.Drawing;
using System.Xml;

namespace ZenveNo.Installation.Configuration
{
    /// <summary>
    /// The installer's settings: config.xml, with the chosen locale and any loaded config merged in.
    /// </summary>
    public class ConfigParser
    {
        private static readonly ConfigParser config = new ConfigParser();
        private XmlDocument document = new XmlDocument();

        public static ConfigParser GetConfig()
        {
            return config;
        }

        /// <summary>
        /// Replaces all settings with those of the XML file at path.
        /// </summary>
        public void Load(string path)
        {
            XmlDocument loaded = new XmlDocument();
            loaded.Load(path);
            lock (this)
            {
                document = loaded;
            }
        }

        /// <summary>
        /// Each value the given document holds replaces (or adds) the one at the same place.
        /// </summary>
        public void Merge(XmlDocument source)
        {
            lock (this)
            {
                Merge(source.DocumentElement, document.DocumentElement);
            }
        }

        private void Merge(XmlElement source, XmlElement target)
        {
            foreach (XmlNode node in source.ChildNodes)
            {
                if (!(node is XmlElement element))
                {
                    continue;
                }
                XmlElement match = target[element.Name] ?? (XmlElement)target.AppendChild(document.CreateElement(element.Name));
                if (element.SelectSingleNode("*") == null)
                {
                    match.InnerText = element.InnerText;
                }
                else
                {
                    Merge(element, match);
                }
            }
        }

        /// <summary>
        /// The text at xpath, or defaultValue when it is missing or empty.
        /// </summary>
        public string GetStringValue(string xpath, string defaultValue)
        {
            string value;
            lock (this)
            {
                value = document.SelectSingleNode(xpath)?.InnerText;
            }
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// The colour at xpath, written as HTML gives it (#00B6FF or a name); empty when missing.
        /// </summary>
        public Color GetColorValue(string xpath)
        {
            string value = GetStringValue(xpath, "");
            return value == "" ? Color.Empty : ColorTranslator.FromHtml(value);
        }
    }
}
