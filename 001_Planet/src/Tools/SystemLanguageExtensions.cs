/*
 * Maps the engine's language enum to a two-letter code and a country sprite name through one
 * static table. Only the sixteen listed languages have a code, and any other language gets an
 * empty pair.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Tools
{
    public static class SystemLanguageExtensions
    {
        private static readonly Dictionary<SystemLanguage, string> Codes = new Dictionary<SystemLanguage, string>
        {
            { SystemLanguage.English, "en" }, { SystemLanguage.Russian, "ru" }, { SystemLanguage.German, "de" },
            { SystemLanguage.French, "fr" }, { SystemLanguage.Spanish, "es" }, { SystemLanguage.Italian, "it" },
            { SystemLanguage.Portuguese, "pt" }, { SystemLanguage.Polish, "pl" }, { SystemLanguage.Turkish, "tr" },
            { SystemLanguage.Ukrainian, "uk" }, { SystemLanguage.Chinese, "zh" }, { SystemLanguage.Japanese, "ja" },
            { SystemLanguage.Korean, "ko" }, { SystemLanguage.Dutch, "nl" }, { SystemLanguage.Swedish, "sv" },
            { SystemLanguage.Czech, "cs" }
        };

        /// <summary>
        /// The language's two-letter code and its country sprite name; every language without a
        /// code gives the same pair as Unknown.
        /// </summary>
        public static Couple<string, string> ToCountryCode(this SystemLanguage language)
        {
            string code;
            if (!Codes.TryGetValue(language, out code))
            {
                // Both parts are empty here, and Unknown is not in the table, so it lands here
                // too. That is why callers can test a result against Unknown's pair.
                return new Couple<string, string>(string.Empty, string.Empty);
            }
            // The sprite name is the code in upper case, so German gives ("de", "DE").
            return new Couple<string, string>(code, code.ToUpperInvariant());
        }
    }
}
