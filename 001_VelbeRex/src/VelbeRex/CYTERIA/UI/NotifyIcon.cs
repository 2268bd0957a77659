using TordeZo;
using UnityEngine;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// 红点提示: the badge shown on a function entry. Show puts one badge, named IconName, under
    /// the target, made from the prefab at PrefabPath on first use; an empty number or "0" hides
    /// it.
    /// </summary>
    public class NotifyIcon : BaseMono
    {
        public const string IconName = "NotifyIcon";
        public const string PrefabPath = "UI/NotifyIcon";

        /// <summary>
        /// 数字文本
        /// </summary>
        public Text txtNumber;

        /// <summary>
        /// Shows or hides the badge under target. With showNumber the badge shows number,
        /// otherwise it is a plain dot.
        /// </summary>
        public static void Show(GameObject target, string number, bool showNumber)
        {
            if (target == null) return;

            bool visible = !string.IsNullOrEmpty(number) && number != "0";
            NotifyIcon icon = Find(target);
            if (icon == null)
            {
                // Nothing to hide when no badge was ever made.
                if (!visible) return;
                icon = Create(target);
                if (icon == null) return;
            }
            icon.SetNumber(number, showNumber);
            icon.gameObject.SetActive(visible);
        }

        private static NotifyIcon Find(GameObject target)
        {
            Transform child = target.transform.Find(IconName);
            return child == null ? null : child.GetComponent<NotifyIcon>();
        }

        private static NotifyIcon Create(GameObject target)
        {
            GameObject prefab = Resources.Load<GameObject>(PrefabPath);
            if (prefab == null)
            {
                DebugEx.LogError("NotifyIcon prefab not found: " + PrefabPath);
                return null;
            }

            GameObject go = Object.Instantiate(prefab);
            go.name = IconName;
            go.transform.SetParent(target.transform, false);
            // Drawn above the target's other children.
            go.transform.SetAsLastSibling();

            NotifyIcon icon = go.GetComponent<NotifyIcon>();
            if (icon == null)
            {
                icon = go.AddComponent<NotifyIcon>();
            }
            if (icon.txtNumber == null)
            {
                icon.txtNumber = go.GetComponentInChildren<Text>(true);
            }
            return icon;
        }

        private void SetNumber(string number, bool showNumber)
        {
            if (txtNumber == null) return;
            txtNumber.text = showNumber ? number : string.Empty;
            txtNumber.gameObject.SetActive(showNumber);
        }
    }
}
