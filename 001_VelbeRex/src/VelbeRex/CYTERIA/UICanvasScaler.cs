/*
 * Adjusts a CanvasScaler in ScaleWithScreenSize mode once at start, so screens wider or narrower
 * than the allowed aspect range get a reference resolution stretched to match.
 */
using UnityEngine;
using UnityEngine.UI;
using TordeZo;

namespace VelbeRex.CYTERIA {
    [RequireComponent(typeof(CanvasScaler))]
    public class UICanvasScaler : BaseMono {
        public float minAspectRatio = 1.3333f; //4/3
        public float maxAspectRatio = 1.7777f; //16/9

        protected override void Start() {
            base.Start();
            CanvasScaler cs = GetComponent<CanvasScaler>();
            if (cs.uiScaleMode != CanvasScaler.ScaleMode.ScaleWithScreenSize) {
                return;
            }
            float width = Screen.width;
            float height = Screen.height;
            float ratio = width / height;
            // For a 1920x1080 reference on a 2400x1080 screen, ratio is about 2.22, so x becomes
            // 1920 / 1.7777 * 2.22, about 2400.
            if (ratio > maxAspectRatio) {
                cs.referenceResolution = new Vector2(cs.referenceResolution.x / maxAspectRatio * ratio, 
                                                     cs.referenceResolution.y);
            }
            else if (ratio < minAspectRatio) {
                // A 1280x1024 screen gives ratio 1.25, so a 1080 reference height becomes 1080 /
                // 1.25 * 1.3333, about 1152.
                cs.referenceResolution = new Vector2(cs.referenceResolution.x,
                                                        cs.referenceResolution.y / ratio * minAspectRatio);
            }
        }
    }

}
