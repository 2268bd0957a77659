/*
 * Attaches tooltips to UI elements. Register binds a pointer-down listener that opens
 * TooltipMediator and sends it the tooltip's settings. In "Hold" mode it also binds a pointer-up
 * listener that closes the tooltip. Remove clears both listeners, and Close can be called directly
 * to dismiss the tooltip.
 */
using TordeZo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using VelbeRex.CYTERIA.UI;

namespace VelbeRex.CYTERIA {
    public class TooltipManager : Manager<TooltipManager>, IManager {

        public TooltipManager() {
        }

        public void Register(IPointerDownHandler target, string message, string touchType = "Hold", float width = 800f, string direction = "Auto") {
            // An empty touch type becomes "Touch", which opens the tooltip on press but never
            // closes it on release.
            if(string.IsNullOrEmpty(touchType)) {
                touchType = "Touch";
            }

            TooltipItem tooltipItem = new TooltipItem();
            tooltipItem.target = target;
            tooltipItem.message = message;
            tooltipItem.direction = direction;
            tooltipItem.width = width;
            tooltipItem.touchType = touchType;

            UnityAction callback = () => {
                OnTooltipTouch(tooltipItem);
            };

            // Clearing both events first means that registering the same target again replaces its
            // tooltip rather than adding a second one.
            EventUtils.RemoveAllListeners(target, EventTriggerType.PointerDown);
            EventUtils.RemoveAllListeners(target, EventTriggerType.PointerUp);

            EventUtils.AddListener(target, EventTriggerType.PointerDown, callback);

            // Release closes the tooltip only in "Hold" mode and only when the target also handles
            // pointer-up.
            if(touchType.Equals("Hold")
                && target is IPointerUpHandler) {
                EventUtils.AddListener(target, EventTriggerType.PointerUp, Close);
            }
        }

        public void Remove(IPointerDownHandler target) {
            EventUtils.RemoveAllListeners(target, EventTriggerType.PointerDown);
            EventUtils.RemoveAllListeners(target, EventTriggerType.PointerUp);
        }

        private static void OnTooltipTouch(TooltipItem tooltipItem) {
            System.Action callback = () => {
                // The data is sent from the open callback, once TooltipMediator is open to receive
                // it.
                Instance.facade.SendNotification("SetTooltipData", tooltipItem);
            };

            UIManager.Instance.Open<TooltipMediator>(false, null, callback);
        }

        public void Close() {
            TooltipMediator.ClosePrepare();
            UIManager.Instance.Close("TooltipMediator");
        }
    }
}
