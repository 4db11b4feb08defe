// Stand-in for the game engine (Unity): audio. No sound is made; sources remember what they were told.
namespace UnityEngine
{
    public sealed partial class AudioClip : Object
    {
        public AudioClip() { name = ""; }
        public float length => 0f;
        public int samples => 0;
        public int channels => 1;
        public int frequency => 44100;
    }

    public sealed partial class AudioSource : Behaviour
    {
        bool m_playing;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public float time { get; set; }
        /// <summary>
        /// Every clip's length is 0 here, so a non-looping clip never reports playing after Play,
        /// unlike Unity, where it plays until its end.
        /// </summary>
        public bool isPlaying => m_playing && clip != null && (loop || clip.length > 0f);
        public void Play() => m_playing = true;
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public void Stop() => m_playing = false;
        public void Pause() => m_playing = false;
        public void UnPause() => m_playing = true;
    }

    public sealed partial class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
