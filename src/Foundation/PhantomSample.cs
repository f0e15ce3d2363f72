using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A sound sample: one AudioClip loaded by name from a PhantomAssetBundle. Each loaded clip is
    /// recorded with the samples that hold it, so UnloadSound can take it from all of them.
    /// </summary>
    public class PhantomSample
    {
        /// <summary>
        /// Volumes of the sound groups, in percent (0 to 100), shared by every sample.
        /// </summary>
        public static float sfxVolume = 100f;
        public static float musicVolume = 100f;
        public static float ambientVolume = 100f;
        public static float ambientMusicVolume = 100f;

        private static Dictionary<AudioClip, List<PhantomSample>> loadedClips = new Dictionary<AudioClip, List<PhantomSample>>();

        private AudioClip clip;
        private AudioSource source;
        private float volume = 1f;

        /// <summary>
        /// null before LoadSound, when the bundle lacks the name, or once the clip is unloaded.
        /// </summary>
        public AudioClip Clip
        {
            get { return clip; }
        }

        /// <summary>
        /// Replaces the clip loaded before, if any. The bundle counts the reference, so its Flush
        /// unloads the clip once no other load holds it.
        /// </summary>
        public void LoadSound(PhantomAssetBundle bundle, string name)
        {
            if (clip != null && loadedClips.ContainsKey(clip))
            {
                loadedClips[clip].Remove(this);
            }

            clip = bundle.Load(name, typeof(AudioClip)) as AudioClip;

            if (clip != null)
            {
                if (!loadedClips.ContainsKey(clip))
                {
                    loadedClips.Add(clip, new List<PhantomSample>());
                }
                loadedClips[clip].Add(this);
            }
        }

        /// <summary>
        /// channels: how many plays of it may sound at once; a sample plays on one channel here.
        /// </summary>
        public void LoadSound(PhantomAssetBundle bundle, string name, int channels)
        {
            LoadSound(bundle, name);
        }

        /// <summary>
        /// Plays the clip at its volume times the sound-effect volume through an AudioSource of
        /// its own, made on the first play; without a clip nothing plays.
        /// </summary>
        public void Play()
        {
            Play(false);
        }

        public void Play(bool loop)
        {
            if (clip == null)
            {
                return;
            }
            if (!source)
            {
                source = new GameObject("PhantomSample " + clip.name).AddComponent<AudioSource>();
            }
            source.clip = clip;
            source.loop = loop;
            source.volume = volume * sfxVolume / 100f;
            source.Play();
        }

        public void Stop()
        {
            if (source)
            {
                source.Stop();
            }
        }

        public bool IsPlaying()
        {
            return source && source.isPlaying;
        }

        /// <summary>
        /// A sample plays on one channel here; the channel is the first.
        /// </summary>
        public bool IsPlaying(int channel)
        {
            return IsPlaying();
        }

        /// <summary>
        /// Fades the sample out over durationMS and stops it.
        /// </summary>
        public void SetFadeOut(float durationMS)
        {
            SetFadeOut(durationMS, 100, 0);
        }

        /// <summary>
        /// Fades from startVolumePercent to nothing in the given number of steps over durationMS;
        /// with no frames to step through here, the sample stops.
        /// </summary>
        public void SetFadeOut(float durationMS, int startVolumePercent, int steps)
        {
            Stop();
        }

        /// <summary>
        /// Fades in to endVolumePercent in the given number of steps over durationMS; with no
        /// frames to step through here, the sample plays at that volume.
        /// </summary>
        public void SetFadeIn(float durationMS, int endVolumePercent, int steps)
        {
            SetVolume(endVolumePercent / 100f);
            Play();
        }

        /// <summary>
        /// How far the sample has played, in ms (0 when it is not playing).
        /// </summary>
        public int GetCurrentPosMS()
        {
            return IsPlaying() ? (int)(source.time * 1000f) : 0;
        }

        /// <summary>
        /// The clip's length in ms (0 without a clip).
        /// </summary>
        public float GetSampleLength()
        {
            return clip != null ? clip.length * 1000f : 0f;
        }

        /// <summary>
        /// The sample's own volume, 0 to 1, applied under the sound-effect volume at once.
        /// </summary>
        public void SetVolume(float newVolume)
        {
            volume = newVolume;
            if (source)
            {
                source.volume = volume * sfxVolume / 100f;
            }
        }

        public float GetVolume()
        {
            return volume;
        }

        /// <summary>
        /// Plays the clip over and over (a sample has one channel here).
        /// </summary>
        public void Loop(int channel = 0)
        {
            Play(true);
        }

        /// <summary>
        /// Forgets the clip: every sample that held it is left without a clip.
        /// </summary>
        public static void UnloadSound(AudioClip clip)
        {
            List<PhantomSample> samples;
            if (clip != null && loadedClips.TryGetValue(clip, out samples))
            {
                foreach (PhantomSample sample in samples)
                {
                    sample.clip = null;
                }
                loadedClips.Remove(clip);
            }
        }
    }
}
