// Stand-in for the web-view asset UniWebView: a web-view component that loads nothing and reports itself closed.
using Sdks;
using UnityEngine;

/// <summary>
/// A web view with no browser behind it. <see cref="Load()"/> ends, in the next host frame, in
/// <see cref="OnLoadComplete"/> with success false; <see cref="Show"/> shows nothing and, in the
/// next host frame, reports the page closed through <see cref="OnWebViewClosed"/>.
/// </summary>
public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate void WebViewClosedDelegate(UniWebView webView);

    /// <summary>Raised when a load ends (always unsuccessfully here).</summary>
    public event LoadCompleteDelegate OnLoadComplete;
    /// <summary>Raised when the page is closed (here: right after every Show).</summary>
    public event WebViewClosedDelegate OnWebViewClosed;

    /// <summary>The page Load() loads.</summary>
    public string url { get; set; }

    public void Load() => Load(url);

    public void Load(string url)
    {
        this.url = url;
        Debug.Log("[UniWebView] no web view here; not loaded: " + url);
        SdkFrames.NextFrame(() => OnLoadComplete?.Invoke(this, false, "no web view in this build"));
    }

    public void Show() => SdkFrames.NextFrame(() => OnWebViewClosed?.Invoke(this));

    /// <summary>Nothing is ever on screen, so there is nothing to hide.</summary>
    public void Hide()
    {
    }
}
