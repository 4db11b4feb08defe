/*
 * Maps Unity SystemLanguage values to the text table's language codes and keeps LangTable set to
 * the chosen one. A language counts as supported only when it has a code here and
 * LangTable.Languages lists that code, so the startup choice and each later change pass
 * IsSupported before Apply sets CurrentLanguage and the table together. Names arrive as enum names
 * and are parsed without regard to case.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.LangResources;
using Planet.Service.Options;
using UnityEngine;

namespace Planet.Service.Localization
{
    /// <summary>
    /// Chooses the text tables' language: at start the one kept in the options, else the
    /// device's, else English; a change is kept in the options and every listener (each view)
    /// refreshes its texts through LocalizationChanged.
    /// </summary>
    public class LocalizationService : ILocalizationService
    {
        /// <summary>
        /// Language codes of the text tables by language.
        /// </summary>
        private static readonly Dictionary<SystemLanguage, string> Codes = new Dictionary<SystemLanguage, string>
        {
            { SystemLanguage.English, LangTable.EnglishCode },
            { SystemLanguage.Russian, "ru" },
            { SystemLanguage.Ukrainian, "uk" },
            { SystemLanguage.Belarusian, "be" },
            { SystemLanguage.German, "de" },
            { SystemLanguage.French, "fr" },
            { SystemLanguage.Spanish, "es" },
            { SystemLanguage.Portuguese, "pt" },
            { SystemLanguage.Italian, "it" },
            { SystemLanguage.Polish, "pl" },
            { SystemLanguage.Turkish, "tr" },
            { SystemLanguage.Japanese, "ja" },
            { SystemLanguage.Korean, "ko" },
            { SystemLanguage.Chinese, "zh" },
            { SystemLanguage.ChineseSimplified, "zh-Hans" },
            { SystemLanguage.ChineseTraditional, "zh-Hant" }
        };

        /// <summary>
        /// Read once at construction for the saved language, written on each accepted change.
        /// </summary>
        private readonly IOptionsService _optionsService;

        public LocalizationService(IOptionsService optionsService)
        {
            _optionsService = optionsService;

            SystemLanguage language;
            // Example: a saved "french" parses to French and is kept when "fr" is among
            // LangTable.Languages; an empty, unparsable or unsupported name falls back.
            if (!TryParse(_optionsService.Options.CurrentLanguage, out language) || !IsSupported(language))
            {
                // The device language gets the same check; English, the last resort, is applied
                // without one.
                language = IsSupported(UnityEngine.Application.systemLanguage) ? UnityEngine.Application.systemLanguage : SystemLanguage.English;
            }
            Apply(language);
        }

        public event Action LocalizationChanged;

        public SystemLanguage CurrentLanguage { get; private set; }

        public IList<SystemLanguage> SupportedLocalizations
        {
            get
            {
                var result = new List<SystemLanguage>();
                // The output follows the table's code list: each code is matched to the language
                // that has it, and codes with no language here are skipped.
                foreach (var code in LangTable.Languages)
                {
                    foreach (var pair in Codes)
                    {
                        if (string.Equals(pair.Value, code, StringComparison.OrdinalIgnoreCase))
                        {
                            result.Add(pair.Key);
                            break;
                        }
                    }
                }
                // Sorted by enum name, so Chinese comes before English whatever order the table
                // lists.
                result.Sort((a, b) => string.CompareOrdinal(a.ToString(), b.ToString()));
                return result;
            }
        }

        public void ChangeLocalization(string localization)
        {
            SystemLanguage language;
            if (!TryParse(localization, out language) || !IsSupported(language))
            {
                return;
            }

            // The choice is saved even when it equals the current language, but listeners are
            // called only on an actual change.
            _optionsService.SetLanguage(language.ToString());
            _optionsService.Save();

            if (language == CurrentLanguage)
            {
                return;
            }
            Apply(language);

            var handler = LocalizationChanged;
            if (handler != null)
            {
                handler();
            }
        }

        private void Apply(SystemLanguage language)
        {
            CurrentLanguage = language;
            // Codes[language] does not throw, since callers pass a language that passed
            // IsSupported or the English fallback, and both are keys of Codes.
            LangTable.SetLanguage(Codes[language]);
        }

        private static bool IsSupported(SystemLanguage language)
        {
            string code;
            if (!Codes.TryGetValue(language, out code))
            {
                return false;
            }
            foreach (var available in LangTable.Languages)
            {
                if (string.Equals(available, code, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool TryParse(string name, out SystemLanguage language)
        {
            language = SystemLanguage.Unknown;
            // Enum.TryParse also accepts numeric strings; whatever value it yields still has to
            // pass IsSupported.
            return !string.IsNullOrEmpty(name) && Enum.TryParse(name, true, out language);
        }
    }
}
