/*
 * Mediator for the login panel on layer 2; it wires the panel background so that clicking it
 * closes the panel.
 */
using TordeZo;
using UnityEngine.UI;
using UnityEngine.Events;

namespace VelbeRex.CYTERIA.UI
{
    public class HKGaltenixLoginMediator : ViewMediator
    {
        public const string Name = "HKGaltenixLoginMediator";
        public const string ViewComponentAsset = "UI/HKGaltenixLoginPanel";
        public const int Layer = 2;

        public HKGaltenixLoginMediator(string mediatorName, string assetPath)
            : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
        }

        private ButtonEx _btnClose;

        public override void Start()
        {
            base.Start();

            // The panel asset needs a child named "RectBg" that carries a ButtonEx; clicking it
            // closes this mediator by its name.
            _btnClose = ViewObject.transform.Find("RectBg").GetComponent<ButtonEx>();
            EventUtils.AddClick(_btnClose, () => UIManager.Instance.Close(MediatorName));
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            _btnClose = null;
        }
    }
}
