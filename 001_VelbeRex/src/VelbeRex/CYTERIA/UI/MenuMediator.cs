/*
 * Shows a popup menu next to a target object. Start looks up the close buttons, the panel, its
 * layout group and a template item. A "SetMenuData" notification then fills one button per item,
 * sets the panel height from the layout and places the panel beside the target, clamped to the
 * screen. Both close buttons and every menu item close the panel through the static ClosePanel,
 * which closes by the constant Name.
 */
namespace VelbeRex.CYTERIA.UI
{
    using TordeZo;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class MenuMediator : ViewMediator
    {
        public const string Name = "MenuMediator";
        public const string ViewComponentAsset = "UI/Popup/MenuPanel";
        public const int Layer = 2;
        private static List<string> _listNotifications = new List<string> { "SetMenuData" };
        private ButtonEx _btnClose;
        private ButtonEx _btnCloseRect;
        private LayoutGroup _layoutGroup;
        private GameObject _goMenuItem;
        private RectTransform _panelRectTransform;

        public MenuMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
        }

        /// <summary>
        /// The template is reused as the first item, and each further item comes from the object
        /// pool under the template's name. With an empty list nothing is created or relabelled.
        /// </summary>
        private void CreateMenuItems(IList<IData> menuItems)
        {
            int i = 0;
            int count = menuItems.Count;
            while (i < count)
            {
                GameObject gameObject;
                if (i == 0)
                {
                    gameObject = _goMenuItem;
                }
                else
                {
                    GameObjectPoolItem item = SingletonMono<GameObjectPool>.Instance.Create(_goMenuItem.name, _goMenuItem, this);
                    gameObject = item.gameObject;
                    // Parented next to the template so the same layout group arranges it, and
                    // scale is reset to one after reparenting.
                    gameObject.transform.SetParent(_goMenuItem.transform.parent);
                    gameObject.transform.localScale = Vector3.one;
                }
                ButtonEx button = gameObject.GetComponent<ButtonEx>();
                Text label = gameObject.GetComponentInChildren<Text>();
                string text = menuItems[i].Get("text") as string;
                label.text = Singleton<LanguageManager>.Instance.DealArabic(text, label);
                // Listeners are cleared first because the template is reused on every call and
                // would otherwise keep the click handlers of earlier menus.
                button.onClick.RemoveAllListeners();
                UnityAction callback = GameUtils.AsUnityAction(menuItems[i].Get("callback"));
                // A null callback still lets the button close the menu; otherwise the callback
                // runs before the close.
                button.onClick.AddListener(delegate {
                    if (callback != null)
                    {
                        callback();
                    }
                    ClosePanel();
                });
                i++;
            }
        }

        private static void ClosePanel()
        {
            Singleton<TordeZo.UIManager>.Instance.Close(Name, true, null, null, false);
        }

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            if (_btnClose != null)
            {
                _btnClose.onClick.RemoveAllListeners();
                _btnClose = null;
            }
            if (_btnCloseRect != null)
            {
                _btnCloseRect.onClick.RemoveAllListeners();
                _btnCloseRect = null;
            }
            _layoutGroup = null;
            _panelRectTransform = null;
        }

        public override void Start()
        {
            base.Start();
            // These paths must exist under the view: a missing child makes Find return null and
            // the GetComponent call throw.
            _btnClose = ViewObject.transform.Find("Panel/BtnClose").GetComponent<ButtonEx>();
            _btnClose.onClick.AddListener(new UnityAction(MenuMediator.ClosePanel));
            _btnCloseRect = ViewObject.transform.Find("CloseRect").GetComponent<ButtonEx>();
            _btnCloseRect.onClick.AddListener(new UnityAction(MenuMediator.ClosePanel));
            _panelRectTransform = ViewObject.transform.Find("Panel").transform as RectTransform;
            _layoutGroup = _panelRectTransform.Find("Menu").GetComponent<LayoutGroup>();
            _goMenuItem = _panelRectTransform.Find("Menu/MenuItem").gameObject;
        }

        public override void HandleNotification(INotification notification)
        {
            if (isStarted && (state == ViewState.Show))
            {
                string name = notification.name;
                if ((name != null) && (name == "SetMenuData"))
                {
                    PopupManager.Menu body = (PopupManager.Menu) notification.body;
                    CreateMenuItems(body.menuItems);
                    // The height comes from the layout with this call's items created.
                    _panelRectTransform.sizeDelta = new Vector2(body.width, _layoutGroup.preferredHeight);
                    GameObject target = body.target;
                    // Without a target the panel keeps its new size but stays where it was.
                    if (target == null)
                    {
                        return;
                    }
                    RectTransform transform = target.transform as RectTransform;
                    Rect rect = transform.rect;
                    // Centre of the target in world space: position plus the rect's offset plus
                    // half its size. With a centred pivot, x 300, rect.x -50 and width 100 give
                    // 300 + 50 - 50 = 300.
                    float x = (transform.position.x + (rect.width / 2f)) + rect.x;
                    float y = (transform.position.y + (rect.height / 2f)) + rect.y;
                    RectTransform uiRootTransform = ViewMediator.uiRoot.transform as RectTransform;
                    float screenWidth = Screen.width;
                    float screenHeight = Screen.height;
                    // For clamping, the panel width is scaled by the UI root to screen units,
                    // while the height is taken from the panel rect as it is.
                    float panelWidth = body.width * uiRootTransform.localScale.x;
                    float halfPanelWidth = panelWidth / 2f;
                    float panelHeight = _panelRectTransform.rect.height;
                    // Clamps the centre so half the panel fits on screen, e.g. screen width 1280
                    // and half width 200 turn x 1200 into 1080 and x 50 into 200.
                    x = Mathf.Max(halfPanelWidth, Mathf.Min(screenWidth - halfPanelWidth, x));
                    y = Mathf.Max(_panelRectTransform.rect.height / 2f, Mathf.Min(screenHeight - (panelHeight / 2f), y));
                    string direction = body.direction;
                    // Auto picks the axis on which the target is further from the screen centre
                    // and opens toward the centre. On a 1280 by 720 screen, x 1000 and y 400 give
                    // offsets 360 and 40, so the panel goes Left; a target above the centre gets
                    // Bottom.
                    if (direction.Equals("Auto"))
                    {
                        float offsetX = x - (screenWidth / 2f);
                        float offsetY = y - (screenHeight / 2f);
                        if (Mathf.Abs(offsetX) > Mathf.Abs(offsetY))
                        {
                            direction = (offsetX <= 0f) ? "Right" : "Left";
                        }
                        else
                        {
                            direction = (offsetY >= 0f) ? "Bottom" : "Top";
                        }
                    }
                    float panelX = 0f;
                    float panelY = 0f;
                    // Each case anchors and pivots the panel on the edge facing the target and
                    // puts that pivot on the target's matching edge. Any direction other than
                    // Left, Right or Bottom places the panel above the target.
                    switch (direction)
                    {
                        case "Left":
                            _panelRectTransform.anchorMax = _panelRectTransform.anchorMin = new Vector2(1f, 0.5f);
                            _panelRectTransform.pivot = new Vector2(1f, 0.5f);
                            // This is the target's left edge, where the panel's right-middle pivot
                            // sits.
                            panelX = transform.position.x + rect.x;
                            panelY = y;
                            break;

                        case "Right":
                            _panelRectTransform.anchorMax = _panelRectTransform.anchorMin = new Vector2(0f, 0.5f);
                            _panelRectTransform.pivot = new Vector2(0f, 0.5f);
                            panelX = (transform.position.x + rect.x) + rect.width;
                            panelY = y;
                            break;

                        case "Bottom":
                            _panelRectTransform.anchorMax = _panelRectTransform.anchorMin = new Vector2(0.5f, 1f);
                            _panelRectTransform.pivot = new Vector2(0.5f, 1f);
                            panelX = x;
                            // This is the target's bottom edge, from which the panel hangs by its
                            // top-middle pivot.
                            panelY = transform.position.y + rect.y;
                            break;

                        default:
                            _panelRectTransform.anchorMax = _panelRectTransform.anchorMin = new Vector2(0.5f, 0f);
                            _panelRectTransform.pivot = new Vector2(0.5f, 0f);
                            panelX = x;
                            panelY = (transform.position.y + rect.y) + rect.height;
                            break;
                    }
                    _panelRectTransform.position = new Vector3(panelX, panelY);
                }
            }
        }
    }
}
