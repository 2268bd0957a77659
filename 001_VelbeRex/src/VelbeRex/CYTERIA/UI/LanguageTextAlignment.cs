/*
 * On Start, sets the sibling Text's alignment once to the language manager's textAlignment; the
 * code shown applies no later changes.
 */
using UnityEngine;
using UnityEngine.UI;
using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
	[DisallowMultipleComponent]
	[RequireComponent(typeof(Text))]
	public class LanguageTextAlignment : BaseMono
	{
		protected override void Start()
		{
			Text lblText = GetComponent<Text>();
			if (lblText != null)
			{
				lblText.alignment = Singleton<LanguageManager>.Instance.textAlignment;
			}
		}
	}
}
