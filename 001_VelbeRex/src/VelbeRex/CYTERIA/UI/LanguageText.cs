/*
 * Fills the sibling Text with the localized string for key once the language manager is
 * initialized, and tries again every 0.2 seconds until then. The label property fetches the Text
 * on first use and, with forceAlignment, applies the manager's alignment at that moment.
 */
using UnityEngine;
using UnityEngine.UI;
using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
	[DisallowMultipleComponent]
	[AddComponentMenu("UI/Extends/Language Text", 50)]
	[RequireComponent(typeof(Text))]
	public class LanguageText : BaseMono
	{
		[HideInInspector]
		public string	language;

		// 文本键
		[HideInInspector]
		public string	key;

		[HideInInspector]
		public string	value;

		// 强制更改对齐方式
		public bool forceAlignment;

		// 文本对象
		public Text	label
		{
			get
			{
				if (this._label == null)
				{
					this._label = GetComponent<Text>();
					if (this.forceAlignment)
					{
						// Needs _langManager, which Awake assigns before OnUpdate first reads
						// label.
						this._label.alignment = this._langManager.textAlignment;
					}
				}
				return this._label;
			}
		}

		private Text				_label;

		private LanguageManager		_langManager;

		void Awake()
		{
			_langManager = Singleton<LanguageManager>.Instance;
			OnUpdate();
		}

		public string GetText()
		{
			return label == null ? string.Empty : label.text;
		}

		private void OnUpdate()
		{
			if (label == null)
			{
				return;
			}

			if (_langManager.isInited)
			{
				// Clears any pending retry now that the manager is ready.
				CancelInvoke("OnUpdate");

				// An empty key leaves the Text's existing content as it is.
				if (!string.IsNullOrEmpty(this.key))
				{
					string text = _langManager.Get(key);
					label.text = _langManager.DealArabic(text, label);
				}
			}
			else
			{
				Invoke("OnUpdate", 0.2f);
			}
		}
	}
}
