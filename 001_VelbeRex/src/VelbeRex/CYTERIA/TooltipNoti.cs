/*
 * Holds the notification name used to send tooltip data.
 */
using TordeZo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace VelbeRex.CYTERIA
{
	public class TooltipNoti
	{
		public const string SetTooltipData = "SetTooltipData";
	}
}
