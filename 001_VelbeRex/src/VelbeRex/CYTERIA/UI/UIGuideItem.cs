using System.Collections.Generic;
using TordeZo;
using UnityEngine;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// 引导项: marks an object the guide can point at. While enabled it is registered with
    /// UIGuideManager, which matches its key (and the keys in bindSubKeys) against the guide sheet
    /// and prefers higher priorities.
    /// </summary>
    [DisallowMultipleComponent]
    public class UIGuideItem : BaseMono
    {
        /// <summary>
        /// 引导键
        /// </summary>
        public string key = string.Empty;

        /// <summary>
        /// 键后追加物体名
        /// </summary>
        public bool appendObjectNameToKey;

        /// <summary>
        /// 绑定子键
        /// </summary>
        public List<string> bindSubKeys;

        /// <summary>
        /// 优先级
        /// </summary>
        public int priority;

        /// <summary>
        /// Registers on Start, not on the first OnEnable, so an item added by
        /// UIGuideManager.SetGuideItemComponent has its key and priority set when it is sorted in.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            SingletonMono<UIGuideManager>.Instance.AddGuideItem(this);
        }

        private void OnEnable()
        {
            // The first OnEnable runs before Start; Start registers then.
            if (isStarted)
                SingletonMono<UIGuideManager>.Instance.AddGuideItem(this);
        }

        private void OnDisable()
        {
            if (isStarted)
                SingletonMono<UIGuideManager>.Instance.RemoveGuideItem(this);
        }
    }
}
