using UnityEngine;
using UnityEngine.UI;
using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
	/// <summary>
	/// The image counterpart of LanguageText: the current language's string for key is the path of
	/// the sprite that the Image shows.
	/// </summary>
	[DisallowMultipleComponent]
	[AddComponentMenu("UI/Extends/Language Image", 50)]
	[RequireComponent(typeof(Image))]
	public class LanguageImage : BaseMono
	{
		// 图片键
		[HideInInspector]
		public string	key;

		// 图片对象
		public Image	image
		{
			get
			{
				if (this._image == null)
				{
					this._image = GetComponent<Image>();
				}
				return this._image;
			}
		}

		private Image				_image;

		private LanguageManager		_langManager;

		void Awake()
		{
			_langManager = Singleton<LanguageManager>.Instance;
			OnUpdate();
		}

		private void OnUpdate()
		{
			if (image == null)
			{
				return;
			}

			// Retries every 0.2 s until the manager is initialised, as LanguageText does.
			if (_langManager.isInited)
			{
				CancelInvoke("OnUpdate");

				if (!string.IsNullOrEmpty(this.key))
				{
					string spritePath = _langManager.Get(key);
					if (!string.IsNullOrEmpty(spritePath))
					{
						Singleton<UIManager>.Instance.ShowSprite(image, spritePath, false);
					}
				}
			}
			else
			{
				Invoke("OnUpdate", 0.2f);
			}
		}
	}
}
