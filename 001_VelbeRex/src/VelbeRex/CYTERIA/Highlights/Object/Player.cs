/*
 * A player figure that turns toward its direction of travel when moved to a new position. Backward
 * playback makes it face the way it came from. It hides its visible object while its screen point
 * is outside a margin around the screen.
 */
using UnityEngine;
using VelbeRex.CYTERIA.Highlights.Core.Object;

namespace VelbeRex.CYTERIA.Highlights.Object
{
    [RequireComponent(typeof(Animator))]
    public class Player : AnimationObject
    {
        public Camera mainCamera;
        public GameObject playerObject;
        public Vector2 showRangeMin = new Vector2(-100, -100);
        public Vector2 showRangeMax = new Vector2(100, 100);

        private float _lastDeltaTime;

        public override void SetRotation(Quaternion newRotation)
        {

        }

        public override void SetPosition(Vector3 newPosition)
        {
            base.SetPosition(newPosition);

            if (newPosition != lastPosition)
            {
                if (clock == null)
                {
                    clock = new TordeZo.PlayingClock();
                }

                bool isAnimatorSpeedMinus = speed < 0;
                float curDeltaTime = clock.GetDeltaTime();
                // Outside play mode, a clock delta smaller than the previous one also flips the
                // facing.
                if (!Application.isPlaying && curDeltaTime < _lastDeltaTime)
                {
                    isAnimatorSpeedMinus = !isAnimatorSpeedMinus;
                }
                _lastDeltaTime = curDeltaTime;

                // Only the horizontal part counts, so the figure turns about the vertical axis and
                // purely vertical moves leave it unturned.
                Vector3 lookDirection = isAnimatorSpeedMinus ? lastPosition - newPosition : newPosition - lastPosition;
                lookDirection.y = 0;
                if (lookDirection != Vector3.zero)
                {
                    // Turns only by a fraction of rotateSpeed × clock delta toward the new heading
                    // on each call.
                    rotation = Quaternion.Slerp(rotation, Quaternion.LookRotation(lookDirection), rotateSpeed * curDeltaTime);
                    transform.rotation = rotation;
                }

                transform.position = position;
            }
        }

        public override void Update()
        {
            base.Update();

            if (mainCamera == null || playerObject == null)
            {
                return;
            }

            Vector2 pos = (Vector2)mainCamera.WorldToScreenPoint(transform.position);
            // Min values are screen coordinates and max values are added to the screen size. The
            // defaults accept -100 to width + 100 and -100 to height + 100.
            bool isShow = pos.x >= showRangeMin.x && pos.x <= Screen.width + showRangeMax.x && pos.y >= showRangeMin.y && pos.y <= Screen.height + showRangeMax.y;
            var isActive = playerObject.activeInHierarchy;
            if (isActive != isShow)
                playerObject.SetActive(isShow);
        }
    }
}
