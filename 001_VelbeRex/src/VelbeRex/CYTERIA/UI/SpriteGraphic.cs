/*
 * A MaskableGraphic drawn with its SpriteAsset's texture, falling back to the white texture when
 * the asset or its texture is missing. When a SpriteText is linked, it registers itself with it on
 * enable and has it refresh at most every half second from Update.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VelbeRex.CYTERIA.UI
{
    [RequireComponent(typeof(CanvasRenderer))]
    public class SpriteGraphic : MaskableGraphic
    {
        public enum IndexType
        {
            ByIndex = 0,
            ByName = 1,
        }

        /// <summary>
        /// 图片文字来源
        /// </summary>
        public SpriteText targetSpriteText;
        /// <summary>
        /// 图集
        /// </summary>
        public SpriteAsset spriteAsset;
        /// <summary>
        /// 图集Index类型
        /// </summary>
        public IndexType indexType;

        public override Texture mainTexture
        {
            get
            {
                if (spriteAsset == null)
                {
                    return s_WhiteTexture;
                }
                if (spriteAsset.texSource == null)
                {
                    return s_WhiteTexture;
                }
                return spriteAsset.texSource;
            }
        }

        private float _lastUpdateTime;
        private float _refreshTime = 0.5f;

        private void Update()
        {
            if (targetSpriteText != null)
            {
                float time = Time.time;
                // Throttled on Time.time; _lastUpdateTime starts at 0, so the first refresh waits
                // until 0.5 seconds of game time have passed.
                if (time - _lastUpdateTime < _refreshTime)
                {
                    return;
                }
                _lastUpdateTime = time;
                targetSpriteText.Refresh();
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (targetSpriteText != null)
            {
                targetSpriteText.SetSpriteGraphic(this);
            }
        }

        /// <summary>
        /// The empty override replaces the base Graphic's reaction to size changes, so resizing the
        /// rect triggers nothing here.
        /// </summary>
        protected override void OnRectTransformDimensionsChange()
        {

        }

        /// <summary>
        /// 强制更新
        /// </summary>
        public void UpdateMaterial()
        {
            // Makes the base material update callable from outside the class.
            base.UpdateMaterial();
        }
    }
}
