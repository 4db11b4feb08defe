/*
 * Fetches remote data for the ads code through Unity's WWW class. Each request runs as a coroutine
 * on this MonoBehaviour and reports back through events. One coroutine reads a local image file
 * and raises DownloadScreenshotCompleted with its texture. Another downloads a configuration page
 * and raises DownloadCompleted with the text. A third builds a conversion-tracking request from
 * hashed Android device identifiers or the advertising ID. OpenURL creates every request and turns
 * a constructor exception into a null result, which the configuration and tracking coroutines
 * check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Planet.Tools;
using Network = UnityEngine.Network;

namespace Planet.Ads
{
    public class Downloader : MonoBehaviour
    {
        /// <summary>
        /// Raised with the downloaded page text, or with an empty string when the request could not
        /// be created, timed out, or failed while the device still reports network reachability.
        /// </summary>
        public event Action<String> DownloadCompleted;
        public event Action<Texture2D> DownloadScreenshotCompleted;

        /// <summary>
        /// Being protected virtual, a subclass can override it to see each result; the null check
        /// skips raising when no handler is subscribed.
        /// </summary>
        protected virtual void OnDownloadCompleted(string pageText)
        {
            if (DownloadCompleted != null)
            {
                DownloadCompleted(pageText);
            }
        }
        
        protected virtual void OnDownloadScreenshotCompleted(Texture2D texture)
        {
            if (DownloadScreenshotCompleted != null)
            {
                DownloadScreenshotCompleted(texture);
            }
        }

        public void StartDownloadScreenshot(string path)
        {
            StartCoroutine(DownloadScreenshot(path));
        }
        
        private IEnumerator DownloadScreenshot(string path)
        {
            // Escapes the path, then turns the escaped forward slash and backslash back into
            // separators and '+' into %20. For example, shots/my pic.png escapes to
            // shots%2fmy+pic.png and ends as shots/my%20pic.png.
            string physicalPath = WWW.EscapeURL(path, Encoding.UTF8).Replace("%2f", "/").Replace("%5c", @"\").Replace("+", "%20");
            string imagePath = string.Format("file:///{0}", physicalPath);
            
            WWW image = OpenURL(imagePath);
            // Yielding the WWW object suspends the coroutine until the request finishes.
            yield return image;
            
            // The texture is read before Dispose releases the request.
            OnDownloadScreenshotCompleted(image.texture);
            image.Dispose();
        }
        
        public void StartDownload(Action callback)
        {
            StartCoroutine(DownloadConfig(callback));
        }

        private IEnumerator DownloadConfig(Action callback)
        {
            SLogger.Log(SLogger.LogComponents.Ads, "Downloading Ads configuration");
            string url = string.Format("http://ads.example/ad/plnt/{0}.php", "com.dorletix.planetofc.premium(googleplay-v3.3.3)");
            WWW www = OpenURL(url);
            if (www == null)
            {
                OnDownloadCompleted(string.Empty);
                yield break;
            }

            // Counts down 200 for each frame in which the request is still running. A start of
            // 50000 therefore allows at most 250 frames, however long those take, before an empty
            // result is raised.
            int timeout = 50000;
            while (!www.isDone)
            {
                timeout -= 200;
                if (timeout <= 0)
                {
                    OnDownloadCompleted(string.Empty);
                    yield break;
                }
                yield return null;
            }

            // The error text is logged on every completion, including success, where it is empty.
            SLogger.Log(SLogger.LogComponents.Ads, "ERROR: " + www.error);
            // On success the page text is passed on and the callback runs. On failure both happen,
            // with an empty string, only while the device reports some reachability; when
            // unreachable, neither the event nor the callback fires.
            if (string.IsNullOrEmpty(www.error))
            {
                OnDownloadCompleted(www.text);
                callback();
            }
            else if (UnityEngine.Application.internetReachability != NetworkReachability.NotReachable)
            {
                OnDownloadCompleted(string.Empty);
                callback();
            }            
        }
        
        /// <summary>
        /// Logs the message and returns null instead of throwing when constructing the request
        /// raises an exception, so callers have to check for null.
        /// </summary>
        public WWW OpenURL(string url)
        {
            WWW www = null;
            try
            {
                www = new WWW(url);
            }
            catch (Exception e)
            {
                SLogger.LogError(e.Message);
            }
            return www;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the text and returns the digest as uppercase hex, two
        /// characters per byte, so the 16-byte MD5 digest becomes 32 characters.
        /// </summary>
        private string GenerateMD5(string text)
        {
            MD5 md5 = MD5.Create();
            byte[] inputBytes = Encoding.UTF8.GetBytes(text);
            byte[] hash = md5.ComputeHash(inputBytes);
            var sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same as GenerateMD5 but with SHA-1, so the 20-byte digest gives 40 hex characters.
        /// </summary>
        private string GenerateSHA1(string text)
        {
            SHA1 sha1 = SHA1.Create();
            byte[] inputBytes = Encoding.UTF8.GetBytes(text);
            byte[] hash = sha1.ComputeHash(inputBytes);
            var sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++) 
            {
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// First builds an identifier of the form mmh_&lt;MD5&gt;_&lt;SHA1&gt; from the Android
        /// secure setting android_id. Then it asks the Google Play services client for the
        /// advertising ID. An exception in either step is logged and ends the coroutine without
        /// sending anything.
        /// </summary>
        private IEnumerator TrackConversion()
        {
            var mmdid = new StringBuilder("mmh_");
            try
            {
                var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                var currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                var contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
                var secureClass = new AndroidJavaClass("android.provider.Settings$Secure");
                string android_id = secureClass.CallStatic<string>("getString", contentResolver, "android_id");
                mmdid.Append(GenerateMD5(android_id));
                mmdid.Append("_");
                mmdid.Append(GenerateSHA1(android_id));
            }                        
            catch (Exception e)
            {
                SLogger.LogError(SLogger.LogComponents.IO, "Error: " + e);
                yield break;
            }

            string aaid = string.Empty;
            try
            {
                AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaClass at = new AndroidJavaClass("com.google.android.gms.ads.identifier.AdvertisingIdClient");
                SLogger.Log(SLogger.LogComponents.IO, "advertisingIdClient successfully");
                AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
                SLogger.Log(SLogger.LogComponents.IO, "context successfully");
                AndroidJavaObject adInfo = at.CallStatic<AndroidJavaObject>("getAdvertisingIdInfo", context);
                SLogger.Log(SLogger.LogComponents.IO, "adInfo successfully");
                aaid = adInfo.Call<string>("getId");
                SLogger.Log(SLogger.LogComponents.IO, "aaid successfully");
                SLogger.Log(SLogger.LogComponents.IO, "aaid: " + aaid);
            }
            catch (Exception e)
            {
                SLogger.LogError(SLogger.LogComponents.IO, "Error: " + e);
                yield break;
            }

            // Uses the hashed-device form when no advertising ID came back or the API level is
            // below 14; otherwise it sends the advertising ID. Both forms carry the IP address
            // reported by Unity's legacy Network class.
            string url = string.IsNullOrEmpty(aaid) || DeviceInfo.ApiLevel < 14
                ? string.Format("http://cvt.mydas.mobi/handleConversion?goalid={0}&mmdid={1}&uip={2}", "YOUR_GOAL_ID", mmdid, UnityEngine.Network.player.ipAddress)
                : string.Format("http://cvt.mydas.mobi/handleConversion?goalid={0}&aaid={1}&uip={2}", "YOUR_GOAL_ID", aaid, UnityEngine.Network.player.ipAddress);
    	    SLogger.Log(SLogger.LogComponents.IO, "Request: " + url);
            WWW www = OpenURL(url);
            if (www == null)
            {
                yield break;
            }
            
            // Same frame countdown as the configuration download, but 5000 allows only 25 frames,
            // and a timeout ends the coroutine with nothing logged.
            int timeout = 5000;
            while (!www.isDone)
            {
                timeout -= 200;
                if (timeout <= 0)
                {
                    yield break;
                }
                yield return null;
            }
            SLogger.Log(SLogger.LogComponents.IO, "Response: ");
            // Only the response headers are logged; the body is never read.
            foreach (KeyValuePair<string, string> pair in www.responseHeaders)
            {
                SLogger.Log(SLogger.LogComponents.IO, pair.Key + " : " + pair.Value);
            }
            yield return null;
        }

        /// <summary>
        /// Nothing in this class starts tracking on its own; it runs only through this call.
        /// </summary>
        public void StartConversionTracking()
        {
            StartCoroutine(TrackConversion());
        }
    }
}
