using Uniject;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Sky camera that follows the player's camera; its background is the sky colour.
    /// </summary>
    public interface ISkyCameraController
    {
        Color32 BackgroundColor { get; set; }

        Vector3 Position { get; }

        void SetActive(bool state);

        /// <summary>
        /// The followed transform's current height becomes the zero point for the sky camera's
        /// rise.
        /// </summary>
        void SetFollowCamera(ITransform transform);
    }
}
