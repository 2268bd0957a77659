/*
 * Two drag-driven controllers. CameraController orbits a target: a one-finger or left-mouse drag
 * changes yaw and pitch, and a two-finger pinch changes distance. Each frame, ApplyUpdate eases
 * the rotation and position toward these and eases Time.timeScale toward a set value. FollowTarget
 * moves its own object along two chosen local axes by the same drag, within limits that narrow as
 * a linked CameraController's distance grows. In both, a press that starts over UI is ignored
 * until release, unless IgnorePointerOverGameObject was called.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace VelbeRex.CYTERIA.Highlights.Utils
{
    public class CameraController : TordeZo.BaseMono
    {
        public bool allowMove = true;
        public bool allowZoom = true;

        public Transform target;
        /// <summary>
        /// Range from the target before zoom, which pinching keeps within distanceMin and
        /// distanceMax.
        /// </summary>
        public float distance = 10.0f;
        public float distanceMin = 2;
        public float distanceMax = 120;

        public float zoomSpeed = 0.8f;
        public float zoomSensitivity = 1.5f;
        public float scrollZoomSpeed = 3;
        /// <summary>
        /// Easing rate toward the wanted position. Zero or less snaps to it each frame, and
        /// rotateSpeed does the same for rotation.
        /// </summary>
        public float followSpeed;
        /// <summary>
        /// When true, the camera is placed from its current eased rotation and snaps into place
        /// while that easing is under way.
        /// </summary>
        public bool ignoreFollowSpeedOnRotate = true;
        public float rotateSpeed;
        public float timeScaleSpeed = 1;

        /// <summary>
        /// Degrees per unit of the mouse axes, through the 0.02 factor in Update: 100 gives 2
        /// degrees per unit.
        /// </summary>
        public float xSpeed = 100;
        public float ySpeed = 60;
        public float xMinLimit = -90;
        public float xMaxLimit = 90;
        public float yMinLimit;
        public float yMaxLimit = 90;

        private float _zoom = 1;
        /// <summary>
        /// Divides distance, so a zoom of 2 puts the camera at half the distance.
        /// </summary>
        public float zoom
        {
            get
            {
                return _zoom;
            }
            set
            {
                _zoom = value;
            }
        }

        private float _timeScale = 1;
        /// <summary>
        /// Wanted Time.timeScale. ApplyUpdate eases the global value toward it, and OnDisable
        /// resets both to 1.
        /// </summary>
        public float timeScale
        {
            get
            {
                return _timeScale;
            }
            set
            {
                _timeScale = value;
            }
        }

        public float x;
        public float y;

        public bool lockX;
        public float lockXValue;
        public bool lockY;
        public float lockYValue;
        public bool lockZ;
        public float lockZValue;

        /// <summary>
        /// Set when the angles may have changed. ApplyUpdate clears it once the rotation reaches
        /// the wanted one.
        /// </summary>
        private bool _isRotated;

        private Vector2 _oldPosition1;
        private Vector2 _oldPosition2;
        private bool _isDown;
        private bool _lastDown;
        /// <summary>
        /// Set at the start of a press that began over UI, and blocks dragging until release.
        /// </summary>
        private bool _isPointerOverGameObject;
        private float _frameRateRatio = 0;
        private Animator _animator;
        private bool _originAnimatorEnabled;
        /// <summary>
        /// Lets the current press drag even over UI. It is cleared on the next frame with no press.
        /// </summary>
        private bool _ignorePointerOverGameObject;

        public void IgnorePointerOverGameObject()
        {
            _ignorePointerOverGameObject = true;
        }

        protected override void Start()
        {
            base.Start();

            // Scales every easing factor. A target frame rate of 60 gives 1, and 30 gives 0.5; the
            // default of -1 (none set) counts as 60, as at start-up.
            _frameRateRatio = Application.targetFrameRate > 0 ? Application.targetFrameRate / 60f : 1;
        }

        /// <summary>
        /// Forces a rotation pass, stops physics from turning the body, and turns off any Animator
        /// while remembering whether it was on.
        /// </summary>
        private void OnEnable()
        {
            _isRotated = true;

            var body = GetComponent<Rigidbody>();
            if (body != null)
            {
                body.freezeRotation = true;
            }

            _animator = GetComponent<Animator>();
            if (_animator != null)
            {
                _originAnimatorEnabled = _animator.enabled;
                _animator.enabled = false;
            }
        }

        /// <summary>
        /// Resets the time scale to 1 at once, not eased, and gives the Animator back its earlier
        /// enabled state.
        /// </summary>
        private void OnDisable()
        {
            timeScale = 1;
            Time.timeScale = timeScale;

            if (_animator != null)
            {
                _animator.enabled = _originAnimatorEnabled;
            }
        }

        private static bool IsPointerOverGameObject()
        {
            // The mouse, with no touches, is the default pointer.
            if (Input.touchCount == 0)
                return EventSystem.current.IsPointerOverGameObject();
            return EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId);
        }

        /// <summary>
        /// Also marks the rotation for another pass, so the next ApplyUpdate clamps x and y again
        /// and eases toward them.
        /// </summary>
        public override void SetDirty(bool dirty = true)
        {
            base.SetDirty(dirty);

            _isRotated = true;
        }

        private void Update()
        {
            if (allowMove)
            {
                // A press is exactly one touch, or the left mouse button with no touches. Two or
                // more touches do not drag.
                _isDown = Input.touchCount == 1 || (Input.touchCount == 0 && Input.GetMouseButton(0));
                if (!_isDown)
                {
                    _isPointerOverGameObject = false;
                }
                if (!_isPointerOverGameObject || _ignorePointerOverGameObject)
                {
                    if (_isDown && !_lastDown)
                    {
                        _isPointerOverGameObject = IsPointerOverGameObject();
                    }
                    _lastDown = _isDown;
                    if (_isDown)
                    {
                        if ((Input.touchCount == 0 && Input.GetMouseButton(0)) || Input.GetTouch(0).phase == TouchPhase.Moved)
                        {
                            // Example: a Mouse X of 1.5 with xSpeed 100 adds 1.5 × 100 × 0.02 = 3
                            // degrees of yaw. Mouse Y is subtracted from pitch.
                            x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
                            y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
                            _isRotated = true;
                        }
                    }
                    else
                    {
                        _ignorePointerOverGameObject = false;
                    }
                }
            }

            if (allowZoom)
            {
                //缩放
                if (Input.touchCount > 1)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                    {
                        var touchPosition1 = Input.GetTouch(0).position;
                        var touchPosition2 = Input.GetTouch(1).position;
                        float separationChange = getEnlarge(_oldPosition1, _oldPosition2, touchPosition1, touchPosition2);
                        // Spread changes within zoomSensitivity pixels are ignored. Beyond that,
                        // spreading moves the camera in by one zoomSpeed step and closing moves it
                        // out, within the distance limits.
                        if (Mathf.Abs(separationChange) > zoomSensitivity)
                        {
                            distance = separationChange > 0 ? Mathf.Max(distance - zoomSpeed, distanceMin) : Mathf.Min(distance + zoomSpeed, distanceMax);
                        }
                        _oldPosition1 = touchPosition1;
                        _oldPosition2 = touchPosition2;
                    }
                }
            }

            ApplyUpdate();
        }

        private void ApplyUpdate()
        {
            if (target)
            {
                Quaternion rotation;

                if (_isRotated)
                {
                    x = ClampAngle(x, xMinLimit, xMaxLimit);
                    y = ClampAngle(y, yMinLimit, yMaxLimit);
                    rotation = Quaternion.Euler(y, x, 0);

                    // With rotateSpeed > 0 the rotation eases by rotateSpeed × deltaTime ×
                    // frame-rate ratio each frame; otherwise it is set outright.
                    transform.rotation = rotateSpeed > 0 ? Quaternion.Lerp(transform.rotation, rotation, rotateSpeed * Time.deltaTime * _frameRateRatio) : rotation;
                    // Unity's quaternion equality allows a small tolerance, so the easing does end
                    // and clears the flag.
                    if (transform.rotation == rotation)
                    {
                        _isRotated = false;
                    }

                    if (ignoreFollowSpeedOnRotate)
                    {
                        rotation = transform.rotation;
                    }
                }
                else
                {
                    rotation = transform.rotation;
                }

                Vector3 position = target.position;
                if (lockX) position.x = lockXValue;
                if (lockY) position.y = lockYValue;
                if (lockZ) position.z = lockZValue;

                // Steps back distance / zoom along the rotation's forward axis. Example: with
                // distance 10, zoom 2 and the target at the origin, no rotation gives (0, 0, -5),
                // and 90 degrees of pitch gives (0, 5, 0), looking down.
                Vector3 targetPosition = rotation * new Vector3(0, 0, -distance / _zoom) + position;

                // The camera snaps to its orbit point while an eased rotation is under way, so it
                // stays on the orbit as it turns.
                if (rotateSpeed > 0 && ignoreFollowSpeedOnRotate && _isRotated)
                {
                    transform.position = targetPosition;
                }
                else
                {
                    transform.position = followSpeed > 0 ? Vector3.Lerp(transform.position, targetPosition, followSpeed * Time.deltaTime * _frameRateRatio) : targetPosition;
                }
            }

            if (!Time.timeScale.Equals(_timeScale))
            {
                Time.timeScale = Mathf.Lerp(Time.timeScale, _timeScale, timeScaleSpeed * Time.deltaTime * _frameRateRatio);
            }
        }

        private static float getEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
        {
            var oldSeparation = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
            var newSeparation = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
            return (newSeparation - oldSeparation);
        }

        /// <summary>
        /// Wraps once by 360, then clamps: with limits -90..90, -400 becomes -40 and stays, while
        /// 200 is clamped to 90.
        /// </summary>
        private static float ClampAngle(float angle, float min, float max)
        {
            if (angle < -360) angle += 360;
            if (angle > 360) angle -= 360;
            return Mathf.Clamp(angle, min, max);
        }
    }

    /// <summary>
    /// Moves its object within a box on two chosen local axes as the user drags. LateUpdate
    /// rewrites those two coordinates every frame from _x and _y.
    /// </summary>
    public class FollowTarget : TordeZo.BaseMono
    {
        public enum Axis
        {
            X,
            Y,
            Z
        }

        public CameraController cameraController;

        /// <summary>
        /// Local axes driven by horizontal and vertical drag. If both name the same axis, yControl
        /// wins because it is written last.
        /// </summary>
        public Axis xControl;
        public Axis yControl = Axis.Y;
        public float xSpeed = 60;
        public float ySpeed = 60;
        public float xMinLimit = -20;
        public float xMaxLimit = 20;
        public float yMinLimit = -20;
        public float yMaxLimit = 20;
        public bool flipX;
        public bool flipY;

        /// <summary>
        /// Drag-driven values for the two axes, reloaded from the local position at start and at
        /// each new press.
        /// </summary>
        private float _x;
        private float _y;

        private bool _isDown;
        private bool _lastDown;
        private bool _isPointerOverGameObject;
        private bool _ignorePointerOverGameObject;

        public void IgnorePointerOverGameObject()
        {
            _ignorePointerOverGameObject = true;
        }

        protected override void Start()
        {
            ResetPosition();
        }

        public void ResetPosition()
        {
            switch (xControl)
            {
                case Axis.X:
                    _x = transform.localPosition.x;
                    break;
                case Axis.Y:
                    _x = transform.localPosition.y;
                    break;
                case Axis.Z:
                    _x = transform.localPosition.z;
                    break;
            }
            switch (yControl)
            {
                case Axis.X:
                    _y = transform.localPosition.x;
                    break;
                case Axis.Y:
                    _y = transform.localPosition.y;
                    break;
                case Axis.Z:
                    _y = transform.localPosition.z;
                    break;
            }
        }

        private static bool IsPointerOverGameObject()
        {
            // The mouse, with no touches, is the default pointer.
            if (Input.touchCount == 0)
                return EventSystem.current.IsPointerOverGameObject();
            var touch = Input.GetTouch(0);
            return !touch.Equals(null) && EventSystem.current.IsPointerOverGameObject(touch.fingerId);
        }

        private void Update()
        {
            _isDown = Input.touchCount == 1 || (Input.touchCount == 0 && Input.GetMouseButton(0));
            if (!_isDown)
            {
                _isPointerOverGameObject = false;
            }
            if (_isPointerOverGameObject && !_ignorePointerOverGameObject)
            {
                return;
            }
            if (_isDown && !_lastDown)
            {
                _isPointerOverGameObject = IsPointerOverGameObject();
                // Reloading here makes each drag continue from where the object now is.
                ResetPosition();
            }
            _lastDown = _isDown;

            if (_isDown)
            {
                if ((Input.touchCount == 0 && Input.GetMouseButton(0)) || Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    float x = Input.GetAxis("Mouse X") * xSpeed * 0.02f;
                    float y = Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
                    // Horizontal drag adds to _x and vertical drag subtracts from _y. Each flip
                    // flag reverses its sign.
                    _x += flipX ? -x : x;
                    _y -= flipY ? -y : y;
                }
            }
            else
            {
                _ignorePointerOverGameObject = false;
            }
        }

        /// <summary>
        /// The clamp runs every frame, not only while dragging, so zooming the camera out pulls the
        /// object back inside the narrowed limits.
        /// </summary>
        private void LateUpdate()
        {
            float minX = xMinLimit, maxX = xMaxLimit, minY = yMinLimit, maxY = yMaxLimit;
            if (cameraController != null)
            {
                float halfDifX = (maxX - minX) / 2, halfDifY = (maxY - minY) / 2;
                // A ratio of 0 at distanceMin keeps the full limits, and 1 at distanceMax shrinks
                // them to their midpoint. Example: with limits -20..20 and distances 2..120,
                // distance 61 gives 0.5, so the range becomes -10..10.
                float ratio = (cameraController.distance - cameraController.distanceMin) / (cameraController.distanceMax - cameraController.distanceMin);
                float difX = halfDifX * ratio, difY = halfDifY * ratio;
                minX += difX;
                maxX -= difX;
                minY += difY;
                maxY -= difY;
            }
            _x = Mathf.Min(Mathf.Max(_x, minX), maxX);
            _y = Mathf.Min(Mathf.Max(_y, minY), maxY);
            float x = transform.localPosition.x;
            float y = transform.localPosition.y;
            float z = transform.localPosition.z;
            switch (xControl)
            {
                case Axis.X:
                    x = _x;
                    break;
                case Axis.Y:
                    y = _x;
                    break;
                case Axis.Z:
                    z = _x;
                    break;
            }
            switch (yControl)
            {
                case Axis.X:
                    x = _y;
                    break;
                case Axis.Y:
                    y = _y;
                    break;
                case Axis.Z:
                    z = _y;
                    break;
            }
            transform.localPosition = new Vector3(x, y, z);
        }
    }
}
