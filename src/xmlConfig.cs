using System;
using System.IO;
using System.Xml.Linq;

namespace ThermviewPro
{
    /// <summary>
    /// The stored settings: config.xml beside the program, a root element with one child element
    /// for each key, its text the value.
    /// </summary>
    public class xmlConfig
    {
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");

        /// <summary>
        /// Returns null for a key that the file doesn't hold.
        /// </summary>
        public string ReadConfig(string key)
        {
            XElement element = XDocument.Load(path).Root.Element(key);
            return element == null ? null : element.Value;
        }

        /// <summary>
        /// Replaces the value, or adds the element, and saves the file at once.
        /// </summary>
        public void WriteConfig(string key, string value)
        {
            XDocument document = XDocument.Load(path);
            document.Root.SetElementValue(key, value);
            document.Save(path);
        }
    }
}
