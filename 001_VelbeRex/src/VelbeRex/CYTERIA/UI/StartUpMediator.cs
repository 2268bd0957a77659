/*
 * Runs the first screen. On Start it asks App to load the login scene, finds the logo and
 * play-tips text, and fades the logo in. A StartUp notification whose body is InitManagers fills
 * in the localized play tips. Disabling the view unloads LoginScene if it is loaded.
 */
namespace VelbeRex.CYTERIA.UI
{
    using UnityEngine;
    using UnityEngine.UI;
    using TordeZo;
    using System.Collections.Generic;
    using UnityEngine.SceneManagement;
    using DG.Tweening;

    public class StartUpMediator : ViewMediator
    {
        public const string Name = "StartUpMediator";
        public const string ViewComponentAsset = "Built-In/UI/StartUp/StartUpPanel";
        public const int Layer = 1;

        private Text _textPlayTips;
        private Image _imageLogo;

        /// <summary>
        /// Logo fade-in time in seconds, read in Start.
        /// </summary>
        private float _logoShowDuration = 5f;

        public StartUpMediator(string mediatorName, string assetPath)
            : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer)
        {
            createDelay = 0f;
        }

        static private List<string> _listNotifications = new List<string> {
            "StartUp"
        };

        public override IList<string> ListNotifications()
        {
            return _listNotifications;
        }

        public override void HandleNotification(INotification notification)
        {
            if (!isStarted || state != ViewState.Show)
                return;
            switch (notification.name)
            {
                case "StartUp":
                    // The body must be a string or the cast throws. The bool test on the Text is
                    // false once the Unity object is missing or destroyed.
                    if(((string)notification.body) == "InitManagers" && (bool)_textPlayTips)
                        _textPlayTips.text = LanguageManager.Instance.DealArabic(LanguageManager.Instance.Get("Login.PlayTips"), _textPlayTips);
                    break;
            }
        }

        public override void Start()
        {
            base.Start();
            // The login scene load is requested before the logo lookups, as soon as the view
            // starts.
            App.Instance.LoadLoginScene();

            _textPlayTips = viewObject.transform.Find("Logo/PlayTips").GetComponent<Text>();
            _imageLogo = viewObject.transform.Find("Logo/Image").GetComponent<Image>();
            // Sizes the logo to its sprite's own pixel dimensions.
            _imageLogo.SetNativeSize();

            // The logo fades in from transparent; without a duration it shows fully opaque at once.
            if (_logoShowDuration > 0)
            {
                _imageLogo.color = new Color(1f, 1f, 1f, 0f);
                _imageLogo.DOFade(1f, _logoShowDuration).SetEase(Ease.OutQuad);
            }
            else
                _imageLogo.color = Color.white;
        }

        public override void OnDisable()
        {
            base.OnDisable();
            // Looked up by name; a scene that is not loaded is left alone.
            Scene loginScene = SceneManager.GetSceneByName("LoginScene");
            if (loginScene.isLoaded)
            {
                SceneManager.UnloadSceneAsync(loginScene);
            }
        }
    }
}
