using System.Collections.Generic;
using System.Xml;

namespace CustomInst
{
    /// <summary>
    /// Holds the configuration document and the values read from it.
    /// </summary>
    public class ReadXML
    {
        /// <summary>
        /// The loaded configuration document.
        /// </summary>
        public static XmlDocument ConfigXML;

        private static Dictionary<string, string> configValues = new Dictionary<string, string>();

        /// <summary>
        /// Reads each element under the document's root as a setting named by the element.
        /// </summary>
        public static void SetConfigXML()
        {
            configValues.Clear();
            foreach (XmlNode node in ConfigXML.DocumentElement.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    configValues[node.Name] = node.InnerText;
                }
            }
        }

        /// <summary>
        /// Returns the named setting; a name that the config does not hold throws.
        /// </summary>
        /// <param name="name">Setting name</param>
        /// <returns>Setting value</returns>
        public static string GetValueFromXMl(string name)
        {
            return configValues[name];
        }
    }
}
