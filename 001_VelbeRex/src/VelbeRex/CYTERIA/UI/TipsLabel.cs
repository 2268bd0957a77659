/*
 * Shows stacked message labels taken from a GameObject pool. Create loads the shared prefab once,
 * through the resource manager if it is not cached yet. OnLoadComplete then takes a pooled
 * instance, fills its text and icon, parents it to container 3 and starts its timeline: wait
 * stayDuration, grow to destroyScale while fading out, run the callback and go back to the pool.
 * AddLabel keeps at most queueMaxLength labels in the static list: it drops the oldest and moves
 * each existing label up one row.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using System.Collections.Generic;
using DG.Tweening;

using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
	public class TipsLabel : Poolable
	{
		/// <summary>
		/// Ordered oldest first, so index 0 is the label dropped when the list is full.
		/// </summary>
		public static List<TipsLabel>	tipsLabelList = new List<TipsLabel>();

		public static int				queueMaxLength = 6;

		public static float height = 50;

		public static float lineSpacing = 10;

		public static float stayDuration = 2f;

		public static float scrollUpDuration = 0.2f;

		public static float destroyDuration = 0.5f;

		public static float destroyScale = 1.2f;

		public static string prefabPath;

		public static GameObject prefabGo;

		public RectTransform rectTransform;

		public float width;

		public string icon;

		public Vector3 position;

        public string message;

        public float moveDistance;

		private GameObjectPoolItem _poolItem;

		private UnityAction _onComplete;

		/// <summary>
		/// The constructor calls Reset so each new label starts with the default path, position and
		/// width.
		/// </summary>
		public TipsLabel()
		{
			Reset();
		}

		public override void Reset ()
		{
			base.Reset ();

			// prefabPath is static, so each Reset sets the path shared by every label.
			prefabPath = "UI/Popup/TipsLabel";
			position = Vector3.zero;
			width = 800;
		}

		private static void AddLabel(TipsLabel tipsLabel)
		{
			int labelCount = tipsLabelList.Count;
			// Destroy also removes that label from the list, so decrementing labelCount keeps it in step
			// with the shrunken list.
			if (labelCount >= queueMaxLength)	// 如果大于最大数量，立即销毁最底部的
			{
				TipsLabel first = tipsLabelList[0];

                first.Destroy();

                --labelCount;
			}

			int count = 0;
			// 将已有的上移
			for (int i = labelCount - 1; i >= 0; --i)
			{
				// The newest existing label goes up one row, the next two rows: three labels of
				// height 50 move to Y 50, 100 and 150.
				tipsLabelList[i].ScrollUp(++count);
			}

			tipsLabelList.Add(tipsLabel);
		}

		private void LoadPrefab()
		{
			// The loaded prefab is kept in the static prefabGo, so later labels skip loading.
			prefabGo = Singleton<ResourceManager>.Instance.Get<GameObject>(prefabPath, true);

			OnLoadComplete();
		}

		public void Create(UnityAction onComplete)
		{
			_onComplete = onComplete;

			// 加载 提示条 预设
			if (prefabGo == null)
			{
				Singleton<ResourceManager>.Instance.Load(new ResourceItem(prefabPath, typeof(GameObject), true, false), LoadPrefab, true);
			}
			else
			{
				OnLoadComplete();
			}
		}

		private void OnLoadComplete()
		{
            // When the prefab root is not a RectTransform, nothing is created and _onComplete
            // never runs.
            RectTransform root = prefabGo.transform as RectTransform;
            if(root == null)
            {
                return;
            }

			// The pool key joins the prefab's name and hash code, so every label from one prefab
			// uses the same pool entry.
			string tipsLabelKey = string.Format("{0}.{1}", prefabGo.name, prefabGo.GetHashCode());
			_poolItem = SingletonMono<GameObjectPool>.Instance.Create(tipsLabelKey, prefabGo, null);

			GameObject tipsLabel = _poolItem.gameObject;
            tipsLabel.name = "TipsLabel";

			rectTransform = tipsLabel.transform as RectTransform;
			if (rectTransform == null)
			{
				return;
			}

            CanvasGroup canvasGroup = tipsLabel.GetComponent<CanvasGroup>();
            // A reused label ended its last run near alpha 0, so alpha is set back to 1.
            canvasGroup.alpha = 1;

            // A label from the pool still sits under the pool's inactive container here.
            Text msgLabel = tipsLabel.GetComponentInChildren<Text>(true);
            Image iconImage = tipsLabel.transform.Find("Icon").GetComponent<Image>();
            msgLabel.text = Singleton<LanguageManager>.Instance.DealArabic(this.message, msgLabel);
            if(iconImage)
            {
                if (!string.IsNullOrEmpty(this.icon))
                {
                    iconImage.gameObject.SetActive(true);
                    Singleton<UIManager>.Instance.ShowSprite(iconImage, this.icon, true);
                }
                else
                {
                    iconImage.gameObject.SetActive(false);
                }
            }

            //设置提示条parent
            GameObject parent = ViewMediator.GetContainer(3);
			rectTransform.SetParent(parent.transform);

			// 设置提示条属性
			rectTransform.pivot = new Vector2(0.5f, 0.5f);
            rectTransform.localScale = root.localScale;
            rectTransform.offsetMax = rectTransform.offsetMin = new Vector2(0.5f, 0.5f);
            rectTransform.sizeDelta = new Vector2(width, height);
			rectTransform.localPosition = position;

            //缩放动画
			rectTransform.DOScale(1, stayDuration).OnComplete(() =>
                {
                    rectTransform.DOScale(destroyScale, destroyDuration).OnUpdate(() =>
                        {
                            // Alpha follows the scale in a straight line: 1 at scale 1, 0 at
                            // destroyScale 1.2, and 0.5 at 1.1.
                            canvasGroup.alpha = (rectTransform.localScale.x - destroyScale) / (1 - destroyScale);
                        }).OnComplete(()=> {
                            if (_onComplete != null)
                            {
                                _onComplete();
                            }

                            Destroy();
                        });
                });

			// The label is added after its tweens start, and AddLabel moves only the labels
			// already in the list, not this one.
			AddLabel(this);
		}

		public void ScrollUp(int steps)
		{
			// Moves to an absolute local Y of steps times height, not an offset from the current
			// Y.
			rectTransform.DOLocalMoveY(steps * height, scrollUpDuration, false);
		}

		public void Destroy()
		{
			if (tipsLabelList.Contains(this))
			{
				tipsLabelList.Remove(this);
			}

			// Its tweens stop with it, so none runs on after the object goes back to the pool.
			rectTransform.DOKill();
			SingletonMono<GameObjectPool>.Instance.Store(_poolItem);
			_poolItem = null;

			rectTransform = null;

			_onComplete = null;
		}
	}
}
