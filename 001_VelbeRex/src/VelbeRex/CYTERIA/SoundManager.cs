/*
 * Plays background music on one AudioSource kept on this object and short effects on pooled
 * objects carrying a SoundSource. Both load clips asynchronously through the resource manager and
 * start playing in the load callback, so calls return before any sound starts. A PlayerPrefs int
 * under each of the two configurable keys turns its kind of sound on when it is 1, which is also
 * the default when nothing is stored. The last background name is remembered so a call with no
 * name can restart it.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

namespace VelbeRex.CYTERIA
{
	using TordeZo;

	[DisallowMultipleComponent]
	public class SoundManager : ManagerMono<SoundManager>, IManager
	{
		public const string OneShotAudioName = "One shot audio";
		
		public string prefsKeyForBackground = "music";
		public string prefsKeyForSoundEffect = "sound";

		[SerializeField, Range(0f, 1f)]
		private float _volume = 1;
		
		private GameObjectPool _objectPool;
		private string _lastBackSound;

		public SoundManager()
		{
		}

		public AudioSource Audio { get; private set; }

		/// <summary>
		/// Reads and writes the music source's volume, which effects also use, so an effect started
		/// during a fade gets the mid-fade level.
		/// </summary>
		public float Volume
		{
			get { return Audio.volume; }
			set { Audio.volume = value;  }
		}
		
		public bool IsPlaying()
		{
			return Audio.isPlaying;
		}

		public string GetLastBackSound()
		{
			return _lastBackSound;
		}
		
		private void Awake()
		{
			Initialize();
		}
		
		private void Initialize()
		{
			Audio = GetComponent<AudioSource>();
			if (Audio == null)
			{
				Audio = gameObject.AddComponent<AudioSource>();
			}
			_objectPool = SingletonMono<GameObjectPool>.Instance;
		}
		
		public void LoadAudioClip(string path, Action<AudioClip> callback = null)
		{
			ResourceItem ri = new ResourceItem(path, typeof(AudioClip), true, false);
			Singleton<ResourceManager>.Instance.Load(ri, delegate()
			{
				AudioClip ac = Singleton<ResourceManager>.Instance.Get<AudioClip>(path);
                if (callback != null)
                {
                    callback(ac);
                }
			});
		}

		public bool CanPlayBackSound()
		{
			if (Audio == null) return false;
			// Only exactly 1 enables; 0 or any other stored value disables.
			int enable = PlayerPrefs.GetInt(prefsKeyForBackground, 1);
			return enable == 1;
		}

        public bool CanPlaySoundEffect()
        {
            int enable = PlayerPrefs.GetInt(prefsKeyForSoundEffect, 1);
            return enable == 1;
        }

        public void PlayBackSound(string soundName)
		{
            this.PlayBackSound(soundName, 0.5f);
		}

		public void PlayBackSound(string soundName, float fadeLast)
		{
			// An empty name means the last remembered track; a given name is remembered even while
			// music is off, so a later call with no name plays it once it is enabled.
			if (string.IsNullOrEmpty(soundName))
			{
				soundName = _lastBackSound;
			}
			else
			{
				_lastBackSound = soundName;
			}
			if (!this.CanPlayBackSound()) return;
			bool none = string.IsNullOrEmpty(soundName);
			if (Audio.clip != null)
			{
				// Matching is by substring: a path such as "Sounds/bgm_main" containing the
				// current clip's name "bgm_main" counts as the same track and is only resumed if
				// stopped, with no reload or fade.
				if (none || soundName.Contains(Audio.clip.name))
				{
					if (!Audio.isPlaying)
					{
						Audio.Play();
					}
					return;
				}
			}
			if (none) return;
			// -----------
			if (this.CanPlayBackSound())
			{
                TweenCallback completeCallback = delegate()
                {
                    Audio.loop = true;
                    LoadAudioClip(soundName, delegate(AudioClip ac)
                    {
                        Audio.clip = ac;
                        Audio.Play();
                        if (fadeLast > 0)
                        {
                            Audio.DOFade(_volume, fadeLast);
                        }
                    });
                };
                // With a fade, the old track fades to 0 over fadeLast, then the new clip loads,
                // plays and fades back to _volume over the same time; with fadeLast 0 the clip
                // swaps at the current volume.
                if (fadeLast > 0)
                {
                    Audio.DOFade(0, fadeLast).OnComplete(completeCallback);
                }
                else
                {
                    completeCallback();
                }
			}
			else
			{
				Audio.Stop();
				Audio.clip = null;
			}
		}

		public void PlayBackSound()
		{
			this.PlayBackSound(null);
		}

		public void StopBackSound()
		{
			// Clearing the clip makes the next PlayBackSound load the track again, while
			// PauseBackSound keeps it, so a later call with the same or no name just calls Play.
			if (Audio.clip == null) return;
			Audio.Stop();
			Audio.clip = null;
		}

		public void PauseBackSound()
		{
			if (Audio.clip == null) return;
			Audio.Pause();
		}

        public SoundSource Play(string soundName, Action onComplete = null)
        {
            // Returns null when effects are off; otherwise returns the source at once, before its
            // clip has loaded.
            if (!this.CanPlaySoundEffect()) return null;
            // ----------
            GameObjectPoolItem poolItem = _objectPool.Create(OneShotAudioName);
            GameObject go = poolItem.gameObject;
            SoundSource soundSource = go.GetComponent<SoundSource>();
            if (soundSource == null)
            {
                soundSource = go.AddComponent<SoundSource>();
            }
            // ----------
            LoadAudioClip(soundName, delegate(AudioClip ac)
            {
                go.transform.parent = transform;
                this.PlayAudioClip(soundSource, ac, delegate()
                {
                    if (onComplete != null) onComplete();
                    // Runs after the caller's callback to return the pooled object; PlayAudioClip
                    // takes this path right away when the clip is null, so a failed load still
                    // frees it.
                    _objectPool.Store(poolItem);
                });
            });
            // ----------
            return soundSource;
        }

        public void PlayAudioClip(SoundSource soundSource, AudioClip ac, Action onComplete)
        {
            if (soundSource == null || ac == null)
            {
                if(onComplete != null) 
                {
                    onComplete();
                }
                return;
            }
            // ----------
            soundSource.RemoveAllListeners();
            // Listeners were cleared just above because pooled sources are reused; without that,
            // an earlier caller's handler would also run and store its item again.
            soundSource.AddListener(SoundSource.OnComplete, delegate(IEvent e)
            {
                if (onComplete != null) onComplete();
            });
            soundSource.Play(ac, Volume);
        }

		public void PlayAtPoint(string soundName, Vector3 position)
		{
            if (!this.CanPlaySoundEffect()) return;
			LoadAudioClip(soundName, delegate(AudioClip ac)
			{
				// PlayClipAtPoint makes its own temporary source, so this bypasses the pool and
				// the Volume property.
				AudioSource.PlayClipAtPoint(ac, position);
			});
		}

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _objectPool = null;
        }
	}
}
