using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Service.Audio
{
    /// <summary>
    /// The menu listener sits on the Scripts object; the game listener is the player's, set when a
    /// game starts.
    /// </summary>
    public class AudioListenerService : TestableComponent, IAudioListenerService
    {
        [Specify]
        private AudioListener _menuAudioListener;

        private AudioListener _gameAudioListener;

        public AudioListenerService([Specify(Path = "Scripts")] TestableGameObject obj) : base(obj)
        {
        }

        public void SetGameAudioListener(AudioListener audioListener)
        {
            _gameAudioListener = audioListener;
        }

        public void SwitchToGameListener()
        {
            // Without a game listener the menu keeps listening, so sound is never lost.
            if (_gameAudioListener == null)
            {
                SwitchToMenuListener();
                return;
            }

            _menuAudioListener.enabled = false;
            _gameAudioListener.enabled = true;
        }

        public void SwitchToMenuListener()
        {
            if (_gameAudioListener != null)
            {
                _gameAudioListener.enabled = false;
            }

            _menuAudioListener.enabled = true;
        }
    }
}
