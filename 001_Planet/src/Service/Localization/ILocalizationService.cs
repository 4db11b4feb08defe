using System;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Service.Localization
{
    /// <summary>
    /// The language the texts are shown in: the languages there are texts for, the current one,
    /// and the change, which every view follows through LocalizationChanged.
    /// </summary>
    public interface ILocalizationService
    {
        event Action LocalizationChanged;

        SystemLanguage CurrentLanguage { get; }

        IList<SystemLanguage> SupportedLocalizations { get; }

        /// <summary>
        /// Switches to the language named (a SystemLanguage name such as "English") and keeps the
        /// choice in the options; an unsupported name changes nothing.
        /// </summary>
        void ChangeLocalization(string localization);
    }
}
