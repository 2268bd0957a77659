using System;
using UnityEngine;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// One atlas entry; SpriteAsset looks id up in lowercase and returns sprite.
    /// </summary>
    [Serializable]
    public class SpriteInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string id;
        /// <summary>
        /// 轴点坐标
        /// </summary>
        public Vector2 pivot;
        /// <summary>
        /// 显示矩形
        /// </summary>
        public Rect rect;
        /// <summary>
        /// 小图
        /// </summary>
        public Sprite sprite;
    }
}
