/*
 * Plays clips on reusable Unity audio sources, kept in one list for 2D sounds and one for 3D
 * sounds, all as children of the Scripts object. Each play call takes the first source in its list
 * that is not playing, or creates a new one. Play then sets the clip, loop, volume and pitch. The
 * stop calls walk both lists through AllSources.
 */
using System.Collections.Generic;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Service.Audio
{
    /// <summary>
    /// Keeps a set of audio sources under the Scripts object and plays each clip on a source that
    /// is free, adding a source when all are busy. 3D sources are moved to the sound's position.
    /// </summary>
    public class AudioService : TestableComponent, IAudioService
    {
        private readonly IOptions _options;
        /// <summary>
        /// Sources are never removed, so each list grows to the largest number of sounds of its
        /// kind that played at the same time.
        /// </summary>
        private readonly List<AudioSource> _sources2D = new List<AudioSource>();
        private readonly List<AudioSource> _sources3D = new List<AudioSource>();

        public AudioService([Specify(Path = "Scripts")] TestableGameObject obj, IOptions options) : base(obj)
        {
            _options = options;
        }

        public void Play2DSoundAudioClip(AudioClip clip, Vector3 position = default(Vector3), bool loop = false, float? volume = null, float speed = 1f)
        {
            if (clip == null)
            {
                return;
            }

            var source = GetFreeSource(_sources2D, "2DSound");
            // A 2D sound is heard the same wherever the listener is, so the position is not used.
            source.spatialBlend = 0f;
            Play(source, clip, loop, volume, speed);
        }

        public void PlaySoundAudioClip(AudioClip clip, Vector3 position, bool loop = false, float? volume = null, float speed = 1f, float maxDistance = 500f)
        {
            if (clip == null)
            {
                return;
            }

            var source = GetFreeSource(_sources3D, "3DSound");
            // The source is moved before it plays and is made fully spatial, so Unity fades the
            // clip by its distance from the enabled listener.
            source.transform.position = position;
            source.spatialBlend = 1f;
            Play(source, clip, loop, volume, speed);
        }

        public void StopAudioClip(AudioClip clip)
        {
            if (clip == null)
            {
                return;
            }

            foreach (var source in AllSources())
            {
                if (source.clip == clip)
                {
                    source.Stop();
                    // A stopped source reports isPlaying as false, so GetFreeSource can hand it
                    // out for the next clip.
                    source.loop = false;
                }
            }
        }

        public void StopSounds()
        {
            foreach (var source in AllSources())
            {
                source.Stop();
                source.loop = false;
            }
        }

        private IEnumerable<AudioSource> AllSources()
        {
            foreach (var source in _sources2D)
            {
                yield return source;
            }

            foreach (var source in _sources3D)
            {
                yield return source;
            }
        }

        /// <summary>
        /// The scan reuses any source that has finished or been stopped. For example, with three 2D
        /// sources all playing, a fourth 2D clip creates a fourth source named "2DSound".
        /// </summary>
        private AudioSource GetFreeSource(List<AudioSource> sources, string name)
        {
            foreach (var source in sources)
            {
                if (!source.isPlaying)
                {
                    return source;
                }
            }

            var go = new GameObject(name);
            // The cast throws if Obj is not a UnityGameObject.
            go.transform.parent = ((UnityGameObject)Obj).obj.transform;
            var newSource = go.AddComponent<AudioSource>();
            newSource.playOnAwake = false;
            sources.Add(newSource);

            return newSource;
        }

        private void Play(AudioSource source, AudioClip clip, bool loop, float? volume, float speed)
        {
            source.clip = clip;
            source.loop = loop;
            // A null volume falls back to the sound volume option read at play time. For example,
            // SoundVolume 0.5 plays at 0.5, and a later change to the option does not affect
            // sources that are already playing.
            source.volume = volume ?? _options.SoundVolume;
            source.pitch = speed;
            source.Play();
        }
    }
}
