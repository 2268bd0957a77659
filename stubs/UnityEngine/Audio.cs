// Stand-in for the Unity engine's AudioSource and Microphone: nothing is heard and the microphone's input is a steady tone, but playback and recording positions advance with the frame loop's unscaled time (the engine is not here).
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

    // The input devices: one by default; a test may set none (no microphone) or others. A
    // recording's clip fills with the input as frames pass: a steady tone (InputHz at InputLevel,
    // a voice's stand-in), written up to the position whenever the recording is looked at. The
    // position advances with the frame loop's unscaled time and wraps when looping, else the
    // recording ends at the clip's end; End keeps what the clip holds. With no device, Start
    // gives null.
    public static class Microphone
    {
        public const float InputLevel = 0.5f;
        public const float InputHz = 440f;
        private static AudioClip recording;
        private static bool looping;
        private static double startedAt;
        private static long written;

        public static string[] devices { get; set; } = { "Default Microphone" };

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            End(deviceName);
            if (devices == null || devices.Length == 0)
            {
                return null;
            }
            recording = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            looping = loop;
            startedAt = Time.unscaledTime;
            written = 0;
            return recording;
        }

        public static void End(string deviceName)
        {
            IsRecording(deviceName);
            recording = null;
        }

        public static bool IsRecording(string deviceName)
        {
            if (recording != null)
            {
                Fill();
                if (!looping && Elapsed() >= recording.samples)
                {
                    recording = null;
                }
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

        // The input from the last sample written up to the position (a clip's length at most).
        private static void Fill()
        {
            long end = looping ? Elapsed() : Math.Min(Elapsed(), recording.samples);
            long from = Math.Max(written, end - recording.samples);
            if (end <= from || recording.samples == 0)
            {
                return;
            }
            var input = new float[end - from];
            for (long i = from; i < end; i++)
            {
                input[i - from] = InputLevel * (float)Math.Sin(2 * Math.PI * InputHz * i / recording.frequency);
            }
            recording.SetData(input, (int)(from % recording.samples));
            written = end;
        }
    }
}
