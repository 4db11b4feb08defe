using System;
using Planet.Enums.LangResources;

namespace Planet.Controller.Shared.Windows
{
    /// <summary>
    /// Texts of the modal windows, read from the text tables by key in the current language. A
    /// text that takes values has {0}, {1}… for them; a text without such places gets the values
    /// appended, so no value is lost.
    /// </summary>
    internal static class WindowTexts
    {
        public const string DialogsSection = "Dialogs";
        public const string MessagesSection = "MessageWindows";

        public static string Dialog(string key, params object[] args)
        {
            return Format(LangTable.Get(key, DialogsSection), args);
        }

        public static string Message(string key, params object[] args)
        {
            return Format(LangTable.Get(key, MessagesSection), args);
        }

        private static string Format(string text, object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return text;
            }
            if (text.Contains("{0}"))
            {
                return string.Format(text, args);
            }
            return text + ": " + string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a)));
        }
    }
}
