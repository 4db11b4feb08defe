using UnityEngine;

namespace Planet.Service.Audio
{
    /// <summary>
    /// Switches hearing between the menu's listener and the player's head in the game.
    /// </summary>
    public interface IAudioListenerService
    {
        void SetGameAudioListener(AudioListener audioListener);

        /// <summary>
        /// Only one listener is enabled at a time.
        /// </summary>
        void SwitchToGameListener();

        void SwitchToMenuListener();
    }
}
