/*
 * Shows an effect prefab inside a UI element by rendering it offscreen. An instance is parented to
 * a dedicated orthographic camera that draws only one layer into a RenderTexture, and that texture
 * feeds a RawImage on this object. Initialize runs on Awake and OnEnable, waits until
 * VersionManager reports loaded, loads the material once per instance, then calls StartRender.
 * ClearEffect tears down the camera, instance and texture on disable and before each rebuild. A
 * static slot list shared by all instances spaces the cameras apart.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TordeZo
{
    public class UIEffect : BaseMono
    {
        /// <summary>
        /// 特效预制体
        /// </summary>
        [SerializeField]
        private GameObject _effectPrefab = null;

        /// <summary>
        /// 特效模型
        /// </summary>
        private GameObject _effectGo = null;

        /// <summary>
        /// Ui渲染图
        /// </summary>
        private RenderTexture _renderTexture = null;
        
        /// <summary>
        /// 特效摄像机
        /// </summary>
        private Camera _camera = null;

        /// <summary>
        /// UI特效图
        /// </summary>
        private RawImage _rawImage = null;

        /// <summary>
        /// 材质球
        /// </summary>
        private Material _material = null;
        
        /// <summary>
        /// 材质
        /// </summary>
        private static string _materialAssetPath = "Materials/UIEffect";

        /// <summary>
        /// UI摄像机名
        /// </summary>
        private static string _cameraName = "UIEffectCamera";

        /// <summary>
        /// UI特效图颜色
        /// </summary>
        private static Color _rawImageColor = new Color(1, 1, 1, 0);

        /// <summary>
        /// Layer层级
        /// </summary>
        private static int _layer = 24;

        /// <summary>
        /// 特效摄像机位置
        /// </summary>
        private static List<UIEffect> _cameraSlots = new List<UIEffect>();

        /// <summary>
        /// 材质文件路径
        /// </summary>
        public static string MaterialAssetPath
        {
            get { return _materialAssetPath; }
            set { _materialAssetPath = value; }
        }

        /// <summary>
        /// UI摄像机名
        /// </summary>
        public static string CameraName
        {
            get { return _cameraName; }
            set { _cameraName = value; }
        }

        /// <summary>
        /// Layer层级
        /// </summary>
        public static int Layer
        {
            // Layer is read when each camera's culling mask and the instance's layer are set, so
            // changing it affects only later StartRender calls.
            get { return _layer; }
            set { _layer = value; }
        }

        /// <summary>
        /// 设置特效预制体
        /// </summary>
        public void SetEffectPrefab(GameObject prefab)
        {
            _effectPrefab = prefab;
        }

        public RectTransform rectTransform
        {
            get
            {
                // Null when this object has no RectTransform, which StartRender needs for the
                // texture size.
                return transform as RectTransform;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            if (_effectPrefab != null)
            {
                _rawImage = this.gameObject.GetComponent<RawImage>();

                if (_rawImage == null)
                {
                    _rawImage = this.gameObject.AddComponent<RawImage>();
                }

                _rawImage.color = _rawImageColor;

                // The raw image stays disabled until StartRender gives it a texture.
                _rawImage.enabled = false;

                if (_material != null)
                {
                    // Once the material is cached in this instance, later enables rebuild
                    // immediately without loading.
                    StartRender();
                }
                else
                {
                    if (!Singleton<VersionManager>.Instance.isVersionLoaded)
                    {
                        // Until VersionManager reports loaded, Initialize retries itself every 0.2
                        // seconds through Invoke.
                        Invoke("Initialize", 0.2f);
                        return;
                    }

                    var item = new ResourceItem(_materialAssetPath, typeof(Material), true, false);
                    // Loading is asynchronous; an object disabled or destroyed meanwhile does not
                    // render, OnEnable starts it again.
                    Singleton<ResourceManager>.Instance.Load(item, () =>
                    {
                        _material = Singleton<ResourceManager>.Instance.Get<Material>(_materialAssetPath, true);

                        if (this != null && isActiveAndEnabled)
                            StartRender();
                    }, true);
                }
            }
            else
            {
                // Without a prefab nothing is rendered, and only the image's texture reference is
                // cleared.
                if (_rawImage != null)
                {
                    _rawImage.texture = null;
                }
            }
        }

        /// <summary>
        /// Needs _rawImage and _effectPrefab, which Initialize sets; the material is optional.
        /// Awake and OnEnable both call Initialize on first activation, so this can run twice; the
        /// ClearEffect call first removes the previous instance, camera and slot.
        /// </summary>
        public void StartRender()
        {
            // Turning off raycastTarget keeps the effect image from blocking clicks.
            _rawImage.raycastTarget = false;

            if (_material != null)
            {
                _rawImage.material = _material;
            }

            ClearEffect();
            _effectGo = Object.Instantiate(_effectPrefab);

            var cameraGo = new GameObject(CameraName);

            cameraGo.transform.SetParent(GameManager.Instance.transform);

            // Every effect is on the same layer, so each camera stands 100 units apart at a free
            // slot and sees only its own effect; ClearEffect frees the slot.
            var slot = _cameraSlots.IndexOf(null);
            // With slots [A, empty, C], a new effect takes index 1 and its camera sits at x = 100;
            // when no slot is empty, a new one is appended.
            if (slot < 0)
            {
                slot = _cameraSlots.Count;
                _cameraSlots.Add(null);
            }
            _cameraSlots[slot] = this;
            cameraGo.transform.position = new Vector3(slot * 100f, 0f, 0f);

            _camera = cameraGo.AddComponent<Camera>();
            // An orthographic size of 1 shows two world units vertically.
            _camera.orthographicSize = 1f;
            // The texture takes the rect's sizeDelta truncated to whole pixels, so 200.7 by 100
            // gives 200 by 100, with a 24-bit depth buffer and 4x antialiasing.
            _renderTexture = new RenderTexture((int)rectTransform.sizeDelta.x, (int)rectTransform.sizeDelta.y, 24)
            {
                antiAliasing = 4
            };

            _camera.clearFlags = CameraClearFlags.SolidColor;
            _camera.orthographic = true;
            // new Color() is fully transparent black, so only the effect's pixels show over the
            // UI.
            _camera.backgroundColor = new Color();
            // The camera renders only the configured layer, which Utils.SetLayer applies to the
            // instance below.
            _camera.cullingMask = 1 << Layer;
            _camera.targetTexture = _renderTexture;

            // Attaching without keeping world position and then copying the prefab's local
            // transform places the instance relative to the camera as laid out in the prefab.
            _effectGo.transform.SetParent(cameraGo.transform, false);
            _effectGo.transform.localScale = _effectPrefab.transform.localScale;
            _effectGo.transform.localRotation = _effectPrefab.transform.localRotation;
            _effectGo.transform.localPosition = _effectPrefab.transform.localPosition;

            Utils.SetLayer(_effectGo, Layer);

            _rawImage.enabled = true;

            _rawImage.texture = _renderTexture;
        }

        /// <summary>
        /// 清理特效
        /// </summary>
        private void ClearEffect()
        {
            // Each part is checked and nulled, so calling this again with nothing built only
            // disables the image.
            if (_effectGo != null)
            {
                Object.Destroy(_effectGo);
                _effectGo = null;
            }

            if (_camera != null)
            {
                // Destroys the whole camera GameObject, not just the Camera component.
                Object.Destroy(_camera.gameObject);
                _camera = null;
            }

            var slot = _cameraSlots.IndexOf(this);
            if (slot >= 0)
            {
                // The slot is set to null rather than removed, so other cameras keep their
                // positions.
                _cameraSlots[slot] = null;
            }

            if (_renderTexture != null)
            {
                // The texture is a Unity object created in StartRender, so it is destroyed
                // explicitly rather than left to garbage collection.
                Object.Destroy(_renderTexture);
                _renderTexture = null;
            }

            if (_rawImage != null)
            {
                _rawImage.enabled = false;
            }
        }

        /// <summary>
        /// 准备初始化
        /// </summary>
        private void Awake()
        {
            Initialize();
        }

        /// <summary>
        /// 开启激活时
        /// </summary>
        private void OnEnable()
        {
            Initialize();
        }

        /// <summary>
        /// 隐藏时
        /// </summary>
        private void OnDisable()
        {
            // Disabling tears everything down; OnEnable rebuilds it through Initialize.
            ClearEffect();
        }
    }
}
