/*
 * Pins a UI element over this object's screen point, plus an optional offset, on each late update.
 * It hides the element when it is fully off screen or, if a central window is set, outside that
 * window. The element is also shown and hidden along with this component's enabled state.
 */
using UnityEngine;

namespace VelbeRex.CYTERIA.Highlights
{
    public class UIFollow : TordeZo.BaseMono
    {
        public Camera mainCamera;
        public RectTransform rectTransform;
        public float offsetX;
        public float offsetY;

        public float showRangeX;
        public float showRangeY;
        private float _halfWidth = -1;
        private float _halfHeight = -1;

		protected void OnEnable()
		{
			if (rectTransform != null)
			{
				rectTransform.gameObject.SetActive(true);
			}
		}

		protected void OnDisable()
		{
			if (rectTransform != null)
			{
				rectTransform.gameObject.SetActive(false);
			}
		}

        private void LateUpdate()
        {
            if (mainCamera == null || rectTransform == null)
            {
                return;
            }

            Vector2 pos = (Vector2)mainCamera.WorldToScreenPoint(transform.position);
            // The offset is added only when one of its parts is positive, so (-5, -5) is not
            // added.
            if (offsetX > 0 || offsetY > 0)
            {
                pos = pos + new Vector2(offsetX, offsetY);
            }

			rectTransform.position = pos;

            // -1 marks the half sizes as unread. They are read once from the element's rect and
            // then kept.
            if (_halfWidth < 0)
            {
                _halfWidth = rectTransform.rect.width / 2;
            }
            if (_halfHeight < 0)
            {
                _halfHeight = rectTransform.rect.height / 2;
            }

            bool isShow = true;
            // The element is hidden only when its whole rect is past an edge: with a half width of
            // 50, x = -40 still shows.
            if (pos.x - _halfWidth > Screen.width || pos.x + _halfWidth < 0 ||
                pos.y - _halfHeight > Screen.height || pos.y + _halfHeight < 0)
            {
                isShow = false;
            }
            else
            {
                float centerX = Screen.width / 2f;
                float centerY = Screen.height / 2f;
                // Both ranges must be positive. On a 1920-wide screen with no offset and
                // showRangeX 300, x must stay between 660 and 1260.
                if (showRangeX > 0 && showRangeY > 0)
                {
                    if (pos.x > centerX + offsetX + showRangeX ||
                        pos.x < centerX + offsetX - showRangeX ||
                        pos.y > centerY + offsetY + showRangeY ||
                        pos.y < centerY + offsetY - showRangeY)
                    {
                        isShow = false;
                    }
                }
            }

			var isActive = rectTransform.gameObject.activeInHierarchy;
			if (isActive != isShow)
				rectTransform.gameObject.SetActive(isShow);
        }
    }
}
