/*
 * Mediator for the guest bind panel on layer 3. On start it sets AMSLoginButton to the UDID login
 * type. It closes itself when a "ReceiveData:Config" notification arrives while it is shown.
 */
using System.Collections.Generic;
using TordeZo;
using UnityEngine.UI;
using UnityEngine.Events;
using VelbeRex.CYTERIA;

namespace VelbeRex.CYTERIA.UI
{
    public class HKGaltenixBindMediator : ViewMediator
    {
        public const string Name = "HKGaltenixBindMediator";
        public const string ViewComponentAsset = "UI/HKGaltenixBindPanel";
        public const int Layer = 3;

        /// <summary>
        /// A null name or asset path falls back to the constants above.
        /// </summary>
        public HKGaltenixBindMediator(string mediatorName, string assetPath)
            : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
        }

        public override void Start()
        {
            base.Start();
            AMSLoginButton.SetLoginType(AMSLoginButton.LoginType.UDID);
        }

        private static List<string> _listNotifications = new List<string>(new string[]
        {
            "ReceiveData:Config",
        });

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        public override void HandleNotification(INotification notification)
        {
            // Notifications that arrive before Start, or while the panel is not shown, are
            // dropped, so an early config message does not close it.
            if (!isStarted || state != ViewState.Show)
                return;

            switch (notification.name)
            {
                case "ReceiveData:Config":
                    {
                        UIManager.Instance.Close(MediatorName);
                        break;
                    }
            }
        }
    }
}
