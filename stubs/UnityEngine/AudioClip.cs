// Stand-in for the Unity engine's AudioClip and its PCM callback types: a real float sample buffer (the engine is not here).
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);

        public delegate void PCMSetPositionCallback(int position);

        // Interleaved: samples * channels values.
        private readonly float[] data;

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        // A placeholder clip (art loaded from Resources) is one second of silence at 44100 Hz.
        private AudioClip() : this(44100, 1, 44100)
        {
        }

        private AudioClip(int samples, int channels, int frequency)
        {
            this.samples = samples;
            this.channels = channels;
            this.frequency = frequency;
            data = new float[samples * channels];
        }

        public float length
        {
            get { return frequency > 0 ? (float)samples / frequency : 0f; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (channels <= 0 || frequency <= 0 || lengthSamples < 0)
            {
                throw new ArgumentException("Invalid clip: " + lengthSamples + " samples, " + channels + " channels, " + frequency + " Hz.");
            }
            return new AudioClip(lengthSamples, channels, frequency) { name = name };
        }

        // From the sample offsetSamples on, wrapping at the clip's end.
        public bool GetData(float[] data, int offsetSamples)
        {
            if (this.data.Length == 0)
            {
                return false;
            }
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = this.data[(start + i) % this.data.Length];
            }
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            if (this.data.Length == 0)
            {
                return false;
            }
            int start = offsetSamples * channels;
            for (int i = 0; i < data.Length; i++)
            {
                this.data[(start + i) % this.data.Length] = data[i];
            }
            return true;
        }
    }
}
