namespace VelbeRex.CYTERIA.UI
{
    using TordeZo;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    /// <summary>
    /// A popup list of items placed next to a target element, filled through the "SetMenuData"
    /// notification.
    /// </summary>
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

        public MenuMediator(string mediatorName, string assetPath) : base(mediatorName ?? "MenuMediator", assetPath ?? "UI/Popup/MenuPanel", 2)
        {
        }

        private void CreateMenuItems(IList<IData> menuItems)
        {
            int i = 0;
            int count = menuItems.Count;
            while (i < count)
            {
                GameObject gameObject;
                // The template item itself becomes the first entry; the others are pooled copies
                // placed under the same parent.
                if (i == 0)
                {
                    gameObject = _goMenuItem;
                }
                else
                {
                    GameObjectPoolItem item = SingletonMono<GameObjectPool>.Instance.Create(_goMenuItem.name, _goMenuItem, this);
                    gameObject = item.gameObject;
                    gameObject.transform.SetParent(_goMenuItem.transform.parent);
                    gameObject.transform.localScale = Vector3.one;
                }
                ButtonEx component = gameObject.GetComponent<ButtonEx>();
                Text componentInChildren = gameObject.GetComponentInChildren<Text>();
                string str = menuItems[i].Get("text") as string;
                componentInChildren.text = Singleton<LanguageManager>.Instance.DealArabic(str, componentInChildren);
                // Pooled or reused buttons may keep listeners from an earlier menu, so they are
                // cleared before the new one is added.
                component.onClick.RemoveAllListeners();
                UnityAction callback = GameUtils.AsUnityAction(menuItems[i].Get("callback"));
                // Every item closes the menu after its callback runs, and also closes it when
                // there is no callback.
                component.onClick.AddListener(delegate {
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
                    RectTransform vector;
                    Vector3 vector23;
                    PopupManager.Menu body = (PopupManager.Menu) notification.body;
                    CreateMenuItems(body.menuItems);
                    // The height comes from the layout with this call's items created.
                    _panelRectTransform.sizeDelta = new Vector2(body.width, _layoutGroup.preferredHeight);
                    GameObject target = body.target;
                    // Without a target the panel keeps its size and items but is not moved.
                    if (target == null)
                    {
                        return;
                    }
                    RectTransform transform = target.transform as RectTransform;
                    Rect rect = transform.rect;
                    // The target's rect centre, e.g. position x 100, rect x -50 and width 100
                    // gives 100 + 50 - 50 = 100.
                    float x = (transform.position.x + (rect.width / 2f)) + rect.x;
                    float y = (transform.position.y + (rect.height / 2f)) + rect.y;
                    RectTransform vector3 = ViewMediator.uiRoot.transform as RectTransform;
                    float num4 = Screen.width;
                    float num5 = Screen.height;
                    float num = body.width * vector3.localScale.x;
                    float num2 = num / 2f;
                    float num6 = _panelRectTransform.rect.height;
                    // Clamped so a panel centred here stays on screen, e.g. width 300 on a
                    // 1080-wide screen keeps x in [150, 930].
                    x = Mathf.Max(num2, Mathf.Min(num4 - num2, x));
                    y = Mathf.Max(_panelRectTransform.rect.height / 2f, Mathf.Min(num5 - (num6 / 2f), y));
                    string direction = body.direction;
                    // "Auto" opens away from the nearer screen edge along the axis where the
                    // target is farther from the centre.
                    if (direction.Equals("Auto"))
                    {
                        float num7 = x - (num4 / 2f);
                        float num8 = y - (num5 / 2f);
                        if (Mathf.Abs(num7) > Mathf.Abs(num8))
                        {
                            direction = (num7 <= 0f) ? "Right" : "Left";
                        }
                        else
                        {
                            direction = (num8 >= 0f) ? "Bottom" : "Top";
                        }
                    }
                    float num9 = 0f;
                    float num11 = 0f;
                    switch (direction)
                    {
                        case "Left":
                            vector = _panelRectTransform;
                            _panelRectTransform.anchorMax = vector.anchorMin = new Vector2(1f, 0.5f);
                            _panelRectTransform.pivot = new Vector2(1f, 0.5f);
                            vector23 = transform.position;
                            num9 = vector23.x + rect.x;
                            num11 = y;
                            break;

                        case "Right":
                            vector = _panelRectTransform;
                            _panelRectTransform.anchorMax = vector.anchorMin = new Vector2(0f, 0.5f);
                            _panelRectTransform.pivot = new Vector2(0f, 0.5f);
                            vector23 = transform.position;
                            num9 = (vector23.x + rect.x) + rect.width;
                            num11 = y;
                            break;

                        case "Bottom":
                            vector = _panelRectTransform;
                            _panelRectTransform.anchorMax = vector.anchorMin = new Vector2(0.5f, 1f);
                            _panelRectTransform.pivot = new Vector2(0.5f, 1f);
                            num9 = x;
                            vector23 = transform.position;
                            num11 = vector23.y + rect.y;
                            break;

                        // "Top" and any unknown direction both place the panel above the target.
                        default:
                            vector = _panelRectTransform;
                            _panelRectTransform.anchorMax = vector.anchorMin = new Vector2(0.5f, 0f);
                            _panelRectTransform.pivot = new Vector2(0.5f, 0f);
                            num9 = x;
                            num11 = (transform.position.y + rect.y) + rect.height;
                            break;
                    }
                    _panelRectTransform.position = new Vector3(num9, num11);
                }
            }
        }
    }
}
