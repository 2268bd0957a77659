/*
 * Plays one clip on a lazily found or added AudioSource and, by polling once a second, dispatches
 * an OnComplete event after playback has stopped.
 */
using UnityEngine;

namespace VelbeRex.CYTERIA
{
	using TordeZo;

	public class SoundSource : BaseMono
	{
		public const string OnComplete = "OnComplete";

		[SerializeField]
		private AudioSource _audioSource;

		public SoundSource()
		{
		}

		public AudioSource audioSource
		{
			get
			{
				if (_audioSource == null)
				{
					_audioSource = GetComponent<AudioSource>();
				}
				if (_audioSource == null)
				{
					_audioSource = gameObject.AddComponent<AudioSource>();
				}
                // Set on every access so a found or added source never starts by itself.
                _audioSource.playOnAwake = false;
				return _audioSource;
			}
		}

		public void Play()
		{
            Play(null);
		}

        public void Play(AudioClip audioClip, float volume = 1)
		{
            if (audioClip != null)
            {
                audioSource.clip = audioClip;
            }
            // -----------
			if (audioSource.clip == null) return;
			// Completion is polled first after 1 and then every 1, so OnComplete can come up to
			// about a second late; a clip 0.3 long reports at around 1.
			audioSource.loop = false;
            audioSource.volume = volume;
			audioSource.Play();
            // -----------
			InvokeRepeating("CheckComplete", 1, 1);
		}

		/// <summary>
		/// A stop also leads to OnComplete at the next poll, since the check only asks whether the
		/// source is playing.
		/// </summary>
		public void Stop()
		{
			if (_audioSource != null)
			{
				_audioSource.Stop();
			}
		}

		private void CheckComplete()
		{
			if (!audioSource.isPlaying)
			{
				CancelInvoke("CheckComplete");
				DispatchEvent(new Event(OnComplete));
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (_audioSource != null)
			{
				_audioSource.Stop();
				_audioSource.clip = null;
				_audioSource = null;
			}
		}
	}
}
