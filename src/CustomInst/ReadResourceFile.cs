using System.Globalization;

namespace CustomInst
{
    /// <summary>
    /// Looks up the strings of ResourceString in the user's language.
    /// </summary>
    public class ReadResourceFile
    {
        /// <summary>
        /// Returns the named string, or its _JPN twin when the current UI culture is Japanese.
        /// </summary>
        /// <param name="name">Resource name</param>
        /// <returns>Resource string</returns>
        public static string GetResourceString(string name)
        {
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja")
            {
                name += "_JPN";
            }
            return ResourceString.ResourceManager.GetString(name, ResourceString.Culture);
        }
    }
}
