// Stand-in for the UI kit (NGUI): NGUIText, text layout helpers and the alignment enum.
using System.Text;

/// <summary>Text helpers. Nothing is laid out for drawing; only what the labels need to keep their state.</summary>
public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }

    /// <summary>The text without the kit's encoding symbols: [rrggbb], [rrggbbaa], [-], [b] [i] [u] [s] [c] [sub] [sup] [url=..] and their closers.</summary>
    internal static string StripSymbols(string text)
    {
        if (string.IsNullOrEmpty(text) || text.IndexOf('[') < 0) return text ?? "";
        var sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; )
        {
            if (text[i] == '[')
            {
                int end = text.IndexOf(']', i + 1);
                if (end > i && IsSymbol(text.Substring(i + 1, end - i - 1))) { i = end + 1; continue; }
            }
            sb.Append(text[i]);
            i++;
        }
        return sb.ToString();
    }

    static bool IsSymbol(string s)
    {
        switch (s)
        {
            case "-": case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
            case "c": case "/c": case "sub": case "/sub": case "sup": case "/sup": case "/url": case "/t":
                return true;
        }
        if (s.StartsWith("url=")) return true;
        if (s.Length == 6 || s.Length == 8)
        {
            foreach (char ch in s) if (!IsHex(ch)) return false;
            return true;
        }
        return false;
    }

    static bool IsHex(char c) => (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
}
