using Planet.Enums.LangResources;

namespace Planet.Tools
{
    /// <summary>
    /// Texts of the current language by key and section, for texts whose key is made at run time
    /// (recipe descriptions, damage types).
    /// </summary>
    public static class LanguageWrapper
    {
        /// <summary>
        /// The text of key in section; a key without a text reads as its words.
        /// </summary>
        public static string Get(string key, string section)
        {
            return LangTable.Get(key, section);
        }

        /// <summary>
        /// Whether the current language or English holds a text for key in section.
        /// </summary>
        public static bool Exist(string key, string section)
        {
            return LangTable.Contains(key, section);
        }
    }
}
