using UnityEngine;

namespace Planet.Service.Audio
{
    /// <summary>
    /// Plays sound clips heard everywhere (2D) or from a place in the world (3D).
    /// </summary>
    public interface IAudioService
    {
        /// <summary>
        /// Without a volume the sound volume option applies; a null clip plays nothing.
        /// </summary>
        void Play2DSoundAudioClip(AudioClip clip, Vector3 position = default(Vector3), bool loop = false, float? volume = null, float speed = 1f);

        /// <summary>
        /// maxDistance is the range of the sound in world units.
        /// </summary>
        void PlaySoundAudioClip(AudioClip clip, Vector3 position, bool loop = false, float? volume = null, float speed = 1f, float maxDistance = 500f);

        /// <summary>
        /// Stops every source playing the clip, looping ones included.
        /// </summary>
        void StopAudioClip(AudioClip clip);

        void StopSounds();
    }
}
