using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Planet.Enums.LangResources
{
    /// <summary>
    /// The text tables: for each language code, texts by section and key. English ("en") is built in;
    /// other languages are loaded with <see cref="Load(string, TextReader)"/> and chosen with
    /// <see cref="SetLanguage"/>. A text missing from the current language is taken from English, and
    /// a key missing from both reads as its words ("HugeRedMushroom" reads "Huge red mushroom").
    /// </summary>
    public static partial class LangTable
    {
        public const string EnglishCode = "en";

        private static readonly object TablesLock = new object();
        private static readonly Dictionary<string, Dictionary<string, string>> Tables =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        private static Dictionary<string, string> _current;
        private static Dictionary<string, string> _english;

        static LangTable()
        {
            _english = new Dictionary<string, string>(StringComparer.Ordinal);
            for (int i = 0; i < EnglishEntries.GetLength(0); i++)
            {
                _english[Compose(EnglishEntries[i, 0], EnglishEntries[i, 1])] = EnglishEntries[i, 2];
            }

            Tables[EnglishCode] = _english;
            _current = _english;
            LanguageCode = EnglishCode;
        }

        /// <summary>
        /// Raised after the current language changed.
        /// </summary>
        public static event Action LanguageChanged;

        /// <summary>
        /// The code of the current language.
        /// </summary>
        public static string LanguageCode { get; private set; }

        /// <summary>
        /// The text of <paramref name="key"/> in <paramref name="section"/> in the current language.
        /// </summary>
        public static string Get(string key, string section)
        {
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }

            string composed = Compose(section, key);
            string text;
            lock (TablesLock)
            {
                if (_current.TryGetValue(composed, out text) || _english.TryGetValue(composed, out text))
                {
                    return text;
                }
            }

            return Words(key);
        }

        public static bool Contains(string key, string section)
        {
            lock (TablesLock)
            {
                return _english.ContainsKey(Compose(section, key)) || _current.ContainsKey(Compose(section, key));
            }
        }

        /// <summary>
        /// The language codes that have a table.
        /// </summary>
        public static string[] Languages
        {
            get
            {
                lock (TablesLock)
                {
                    return new List<string>(Tables.Keys).ToArray();
                }
            }
        }

        /// <summary>
        /// Adds texts to a language's table from text in this form:
        /// <code>
        /// [Windows]
        /// Cancel=Annuler
        /// </code>
        /// Lines starting with # or ; are comments; "\n" in a text stands for a line break. Entries
        /// loaded for English replace the built-in ones.
        /// </summary>
        public static void Load(string languageCode, TextReader reader)
        {
            var entries = new Dictionary<string, string>(StringComparer.Ordinal);
            string section = string.Empty;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string trimmed = line.Trim();
                if (trimmed.Length == 0 || trimmed[0] == '#' || trimmed[0] == ';')
                {
                    continue;
                }

                if (trimmed[0] == '[' && trimmed[trimmed.Length - 1] == ']')
                {
                    section = trimmed.Substring(1, trimmed.Length - 2).Trim();
                    continue;
                }

                int equals = trimmed.IndexOf('=');
                if (equals <= 0)
                {
                    continue;
                }

                string key = trimmed.Substring(0, equals).Trim();
                string text = trimmed.Substring(equals + 1).Trim().Replace("\\n", "\n");
                entries[Compose(section, key)] = text;
            }

            Load(languageCode, entries);
        }

        public static void Load(string languageCode, string tableText)
        {
            using (var reader = new StringReader(tableText))
            {
                Load(languageCode, reader);
            }
        }

        /// <summary>
        /// Makes <paramref name="languageCode"/> the current language; false, and no change, when it
        /// has no table.
        /// </summary>
        public static bool SetLanguage(string languageCode)
        {
            lock (TablesLock)
            {
                Dictionary<string, string> table;
                if (languageCode == null || !Tables.TryGetValue(languageCode, out table))
                {
                    return false;
                }

                _current = table;
                LanguageCode = languageCode;
            }

            Action handler = LanguageChanged;
            if (handler != null)
            {
                handler();
            }

            return true;
        }

        private static void Load(string languageCode, Dictionary<string, string> entries)
        {
            lock (TablesLock)
            {
                Dictionary<string, string> table;
                if (!Tables.TryGetValue(languageCode, out table))
                {
                    table = new Dictionary<string, string>(StringComparer.Ordinal);
                    Tables[languageCode] = table;
                }

                foreach (KeyValuePair<string, string> entry in entries)
                {
                    table[entry.Key] = entry.Value;
                }
            }
        }

        private static string Compose(string section, string key)
        {
            return (section ?? string.Empty) + "/" + key;
        }

        private static string Words(string key)
        {
            string spaced = Regex.Replace(key.Replace('_', ' '), "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
            string[] words = spaced.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var builder = new StringBuilder();
            for (int i = 0; i < words.Length; i++)
            {
                if (i > 0)
                {
                    builder.Append(' ');
                }

                string word = words[i];
                bool acronym = word.Length > 1 && word.ToUpperInvariant() == word;
                builder.Append(i == 0 || acronym ? word : word.ToLowerInvariant());
            }

            return builder.ToString();
        }
    }
}
