/*
 * Keeps the raw text typed into the sibling InputField, and when editing ends after a change,
 * shows the language manager's processed form in the field instead. ValueChanged only sets a flag,
 * and DealText checks it, so the text is processed once for each edit.
 */
using UnityEngine;
using UnityEngine.UI;
using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
	/// <summary>
	/// 输入框多语言组件
	/// </summary>
	[DisallowMultipleComponent]
	[RequireComponent(typeof(InputField))]
	public class LanguageInput : BaseMono
	{
		// 获取输入框文本
		public string text { get; private set; }

		private InputField	inputField;

		// 值改变标记, 减少文本处理
		private bool valueChanged;

		protected override void Start()
		{
			this.inputField = GetComponent<InputField>();
			if (this.inputField != null)
			{
				this.inputField.onValueChanged.AddListener(ValueChanged);
				this.inputField.onEndEdit.AddListener(DealText);
			}
		}

		private void ValueChanged(string value)
		{
			this.valueChanged = true;
		}

		private void DealText(string value)
		{
			// 值改变且输入框组件不为NULL
			if (!this.valueChanged || this.inputField == null)
			{
				return;
			}

			// text keeps the unprocessed input, while the field shows the processed one.
			this.text = value;
			this.inputField.text = Singleton<LanguageManager>.Instance.DealArabic(value, null);

			// Setting the field's text can raise onValueChanged and set the flag again, so the
			// flag is cleared afterwards.
			this.valueChanged = false;
		}
	}
}
