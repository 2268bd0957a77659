/*
 * Records from the default microphone into a clip on an AudioSource that it adds when first
 * needed, and plays the clip back. StartRecord plays the clip muted while recording, Volume reads
 * the latest 128 samples to get a peak level, StopRecord stores the recorded length in seconds,
 * and PlayRecord unmutes the source to replay.
 */
using UnityEngine;
using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
	public class Micphone : BaseMono
	{
		public float	length { get; private set; }

		public int maxRecordTime = 10;

		public int sampleRate = 8000;
		
		private AudioSource _audioSource;

		public int deviceCount
		{
			get
			{
				return Microphone.devices.Length;
			}
		}

		public float Volume
		{
			get
			{
				if (Microphone.IsRecording (null))
				{
					int N = 128;
					float[] samples = new float[N];

					// Reads the window that ends just before the write position. Early in a
					// recording the start is clamped to 0: position 100 gives -29, then 0.
					int startIndex = Microphone.GetPosition (null) - (N + 1);
					startIndex = System.Math.Max (0, startIndex);

					audioSource.clip.GetData (samples, startIndex);
					float max = 0;
					// The peak is the largest positive sample, so a window of only negative
					// samples reports 0.
					for (int i = 0; i < N; ++i)
					{	
						float element = samples[i];
						if (max < element)
						{
							max = element;
						}
					}
					return max;
				}

				return 0;
			}
		}

		public AudioSource audioSource
		{
			get
			{
				if (this._audioSource == null)
				{
					this._audioSource = gameObject.AddComponent<AudioSource>();
				}
				
				return this._audioSource;
			}
		}

		public float GetLength()
		{
			int recordedSampleLength = Microphone.GetPosition (null);
			// Sample position divided by the rate gives seconds: 16000 samples at 8000 Hz is 2 s.
			return (float)recordedSampleLength / sampleRate;
		}

		public void StartRecord()
		{
			if (deviceCount < 1)
			{
				return;
			}
			
			length = 0;
			
			audioSource.Stop ();
			audioSource.loop = false;
			audioSource.mute = true;
			Microphone.End (null);

			// The clip does not loop, so recording stops on its own after maxRecordTime seconds.
			audioSource.clip = Microphone.Start (null, false, maxRecordTime, sampleRate);
			audioSource.Play ();
		}

		public void StopRecord()
		{
			if (!Microphone.IsRecording (null))
			{
				return;
			}

			// The length is read before Microphone.End, while the position still shows how much
			// was recorded.
			length = GetLength ();
			Microphone.End (null);
			
			audioSource.Stop ();
		}

		public void PlayRecord()
		{
			if (audioSource.clip == null)
			{
				return;
			}

			audioSource.mute = false;
			audioSource.loop = false;
			audioSource.Play ();
		}
	}
}
