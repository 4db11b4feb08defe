using System;
using System.Collections.Generic;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Locale, time, random and layout helpers shared by the client.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Gap between neighbouring widgets, in UI pixels.
        /// </summary>
        public const int SmallMargin = 8;

        /// <summary>
        /// Gap between a window's frame and its content, in UI pixels.
        /// </summary>
        public const int BigMargin = 24;

        private static readonly System.Random Random = new System.Random();

        /// <summary>
        /// The UI works pixel-perfect, so its resolution is the screen's.
        /// </summary>
        public static Vector2i NGUIScreenResolution
        {
            get { return new Vector2i(Screen.width, Screen.height); }
        }

        /// <summary>
        /// UI pixels per screen pixel.
        /// </summary>
        public static float NGUIScreenRatio
        {
            get { return Screen.height > 0 ? (float) NGUIScreenResolution.Z / Screen.height : 1f; }
        }

        public static double CurrentTimeInSeconds
        {
            get { return (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds; }
        }

        /// <summary>
        /// The two-letter code of the device's language ("en" where the language has none).
        /// </summary>
        public static string GetLocalePrefix()
        {
            var code = UnityEngine.Application.systemLanguage.ToCountryCode();
            return code.Equals(SystemLanguage.Unknown.ToCountryCode()) ? SystemLanguage.English.ToCountryCode().First : code.First;
        }

        /// <summary>
        /// The country sprite name for a language code, as the language drop-downs show it.
        /// </summary>
        public static string GetCountryPrefix(string language)
        {
            return language.ToUpperInvariant();
        }

        /// <summary>
        /// The language a saved language name (as the localization service saves it) or code
        /// stands for; the device's language when none is saved or it is unknown.
        /// </summary>
        public static SystemLanguage GetSystemLanguage(string language)
        {
            foreach (SystemLanguage value in Enum.GetValues(typeof(SystemLanguage)))
            {
                if (value != SystemLanguage.Unknown && !string.IsNullOrEmpty(language) && (value.ToString() == language || value.ToCountryCode().First == language))
                {
                    return value;
                }
            }
            return UnityEngine.Application.systemLanguage;
        }

        public static T GetRandomItem<T>(IList<T> items)
        {
            return items[Random.Next(items.Count)];
        }

        /// <summary>
        /// Parses an enum value by name, ignoring case; the default where the text names none.
        /// </summary>
        public static T EnumTryParse<T>(string value, T defaultValue) where T : struct
        {
            T result;
            return Enum.TryParse(value, true, out result) ? result : defaultValue;
        }
    }
}
