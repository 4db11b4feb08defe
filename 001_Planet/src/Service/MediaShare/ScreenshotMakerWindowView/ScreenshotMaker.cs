using System;
using System.Collections;
using UnityEngine;

namespace Planet.Service.MediaShare.ScreenshotMakerWindowView
{
    /// <summary>
    /// Component that reads the screen into a texture at the end of a frame, once everything is
    /// drawn, and hands it on through ScreenshotTaken.
    /// </summary>
    public class ScreenshotMaker : MonoBehaviour
    {
        public event Action<Texture2D> ScreenshotTaken;

        public IEnumerator TakeScreenshot()
        {
            yield return new WaitForEndOfFrame();

            var texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            texture.Apply();

            OnScreenshotTaken(texture);
        }

        private void OnScreenshotTaken(Texture2D texture)
        {
            var handler = ScreenshotTaken;
            if (handler != null) handler(texture);
        }
    }
}
