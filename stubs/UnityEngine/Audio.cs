// Stand-in for the Unity engine's AudioSource and Microphone: nothing is heard or recorded, but playback and recording positions advance with the frame loop's unscaled time (the engine is not here).
using System;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        private AudioClip _clip;
        private bool playing;
        private bool paused;
        // Unscaled time at which the clip's start would have played.
        private double startedAt;
        private float pausedAt;

        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;

        public AudioClip clip
        {
            get { return _clip; }
            set
            {
                Stop();
                _clip = value;
            }
        }

        // Seconds into the clip.
        public float time
        {
            get
            {
                if (_clip == null || !playing)
                {
                    return 0f;
                }
                if (paused)
                {
                    return pausedAt;
                }
                double t = Time.unscaledTime - startedAt;
                float len = _clip.length;
                return len <= 0f ? 0f : loop ? (float)(t % len) : (float)Math.Min(t, len);
            }
            set
            {
                float len = _clip == null ? 0f : _clip.length;
                float t = Mathf.Clamp(value, 0f, len);
                startedAt = Time.unscaledTime - t;
                pausedAt = t;
            }
        }

        // Stops by itself at the clip's end unless it loops.
        public bool isPlaying
        {
            get
            {
                if (!playing || paused || _clip == null)
                {
                    return false;
                }
                if (!loop && Time.unscaledTime - startedAt >= _clip.length)
                {
                    playing = false;
                }
                return playing;
            }
        }

        public void Play()
        {
            playing = _clip != null;
            paused = false;
            startedAt = Time.unscaledTime;
        }

        public void Stop()
        {
            playing = paused = false;
        }

        public void Pause()
        {
            if (isPlaying)
            {
                pausedAt = time;
                paused = true;
            }
        }

        public void UnPause()
        {
            if (playing && paused)
            {
                paused = false;
                startedAt = Time.unscaledTime - pausedAt;
            }
        }

        // A one-shot source at the point, gone at the clip's end.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip == null)
            {
                return;
            }
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            AudioSource source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Destroy(go, clip.length);
        }
    }

    // One input device. A recording's clip holds silence; its position advances with the frame
    // loop's unscaled time and wraps when looping, else the recording ends at the clip's end.
    public static class Microphone
    {
        private static AudioClip recording;
        private static bool looping;
        private static double startedAt;

        public static string[] devices
        {
            get { return new[] { "Microphone" }; }
        }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            recording = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            looping = loop;
            startedAt = Time.unscaledTime;
            return recording;
        }

        public static void End(string deviceName)
        {
            recording = null;
        }

        public static bool IsRecording(string deviceName)
        {
            if (recording != null && !looping && Elapsed() >= recording.samples)
            {
                recording = null;
            }
            return recording != null;
        }

        // In samples.
        public static int GetPosition(string deviceName)
        {
            if (!IsRecording(deviceName) || recording.samples == 0)
            {
                return 0;
            }
            long n = Elapsed();
            return (int)(looping ? n % recording.samples : n);
        }

        private static long Elapsed()
        {
            return (long)((Time.unscaledTime - startedAt) * recording.frequency);
        }
    }
}
