/*
 * Moves an AiTarget along a WaypointCircuit by time. While playing, each Update advances nowTime
 * by the clock's delta. Execute then finds the route sample for the elapsed time, moves toward the
 * next sample, mirrors the position by WaypointRoot's flags, derives speed, and writes the results
 * into aiTarget. Execute does nothing until SetStartTime has run, and reaching the final sample
 * calls Stop. Events fire on start, on the First, Second and Complete actions, on turning points
 * and on completion.
 */
using UnityEngine;
using TordeZo;
using VelbeRex.CYTERIA.Highlights.Core.Ai;
using VelbeRex.CYTERIA.Highlights.Core.Utils;
using Event = TordeZo.Event;

namespace VelbeRex.CYTERIA.Highlights.Waypoint
{
    public class WaypointTracker : BaseMono
    {
        public class Events
        {
            public const string OnStart = "OnStart";
            public const string OnFirstEvent = "FirstEvent";
            public const string OnSecondEvent = "SecondEvent";
            public const string OnCompleteEvent = "CompleteEvent";
            public const string OnTurningPointEvent = "TurningPointEvent";
            public const string OnComplete = "OnComplete";
        }

        private IClock _clock;
        /// <summary>
        /// The step taken by the latest SetNowTime; _lastOffsetTime holds the step before it.
        /// </summary>
        private float _offsetTime;
        private float _lastOffsetTime;
        /// <summary>
        /// Stays at -1 until SetStartTime, and Execute does nothing while it is negative.
        /// </summary>
        private double _startTime = -1;
        /// <summary>
        /// Seconds since the start, wrapped to one lap for a closed loop.
        /// </summary>
        private float _passedTime;
        private float _deltaTime;
        private float _speed;
        /// <summary>
        /// The item whose parameters were applied last, so that SetParameters acts once per item;
        /// -1 before any.
        /// </summary>
        private int _lastPointIndex = -1;

        [HideInInspector]
        public AiTarget aiTarget = new AiTarget();

        [SerializeField]
        private WaypointCircuit _circuit;
        private bool _hasMessageSent = false;
        private bool _isFirstRoute;
        private Vector3 _lastPosition;
        private Vector3 _position;
        private int _countPoints;
        private int _routeIndex;
        private WaypointRoute _route;
        private WaypointRoute _nextRoute;
        private WaypointItem _pointItem;
        private bool _isFirstEventDispatched;
        private bool _isSecondEventDispatched;
        private bool _isCompleteEventDispatched;

        public double nowTime { get; private set; }
        public IClock clock
        {
            get
            {
                // Falls back to the PlayingClock singleton when no clock is set.
                if (_clock == null)
                    _clock = Singleton<PlayingClock>.Instance;
                return _clock;
            }
            set
            {
                _clock = value;
                // Setting the clock also passes it to aiTarget, which exists from the start, so a
                // tracker made this frame (before its Start and Init) takes it too.
                aiTarget.clock = _clock;
            }
        }

        public bool isPlaying { get; private set; }

        protected override void Start()
        {
            base.Start();
            Init();
            // Playback starts at time 0, not at the clock's current time.
            SetStartTime(0);
        }

        private void Update()
        {
            if (!isPlaying)
                return;
            // Without a circuit, Start runs again each frame and restarts playback at 0.
            if (!_circuit)
                Start();

            // The clock's frame steps drive nowTime, and SetNowTime records each step as
            // _offsetTime.
            SetNowTime(nowTime + clock.GetDeltaTime());
            Execute();
            SendTargetMessage();
        }

        private void Reset()
        {
            Init();
            SendTargetMessage();
        }

        private void SendTargetMessage()
        {
            if (!_circuit)
                return;
            // Sends once for the tracker's lifetime, because Init does not clear the flag.
            if (!_hasMessageSent)
            {
                SendMessage("SetTarget", aiTarget);
                _hasMessageSent = true;
            }
        }

        public WaypointCircuit GetCircuit()
        {
            return _circuit;
        }

        public void SetCircuit(WaypointCircuit circuit)
        {
            _circuit = circuit;
            // A non-null circuit restarts playback at the clock's current time; with null, Execute
            // returns early.
            if (circuit != null)
            {
                _countPoints = _circuit.pointList.items.Length;
                SetStartTime(clock.GetTime());
            }
        }

        public void Init()
        {
            _startTime = -1;
            _lastPointIndex = -1;
            if (aiTarget == null)
            {
                aiTarget = new AiTarget();
            }

            // Makes the first SetPosition in play mode aim at route 0.
            _isFirstRoute = true;
        }

        /// <summary>
        /// Also re-arms the one-shot First, Second and Complete events; _lastPointIndex is left
        /// unchanged.
        /// </summary>
        public void SetStartTime(double time)
        {
            _startTime = time;
            nowTime = time;

            isPlaying = true;

            _isFirstEventDispatched = false;
            _isSecondEventDispatched = false;
            _isCompleteEventDispatched = false;

            DispatchEvent(new Event(Events.OnStart));
        }

        public void SetNowTime(double time)
        {
            _lastOffsetTime = _offsetTime;
            // For example, nowTime 2.0 followed by SetNowTime(2.02) gives _offsetTime 0.02.
            _offsetTime = (float)(time - nowTime);
            nowTime = time;
        }

        public void Stop()
        {
            // Without a circuit there is nothing to stop.
            if (!_circuit)
                return;
            isPlaying = false;
            // Leaves the route index on the final sample.
            _routeIndex = _circuit.routes.Length - 1;
            DispatchEvent(new Event(Events.OnComplete));
        }

        public void Execute()
        {
            if (_startTime < 0 || !_circuit || aiTarget == null)
                return;

            _passedTime = (float)(nowTime - _startTime);
            // The lap length is the last route's enterTime.
            if (_circuit.closedLoop)
                _passedTime = MathUtils.Modf(_passedTime, _circuit.GetRouteEnterTime());

            _routeIndex = _circuit.FindRouteIndexByTime(_passedTime);
            _route = _circuit.GetRouteByIndex(_routeIndex);
            // A time before the first sample (index -1) is clamped to route 0, so this is null
            // only when the circuit has no routes.
            if (_route == null)
                return;

            _pointItem = _circuit.GetWaypointItem(_route.pointIndex);
            if (_pointItem == null)
                return;

            _position = _route.position;
            if (_routeIndex < _circuit.routes.Length)
            {
                SetPosition();
                SetParameters();
            }

            // Mirroring flips world x or z only after interpolation, so the samples stay
            // unmirrored and only aiTarget sees the flipped position.
            if (WaypointRoot.instance.mirrorHorizontally)
                _position.x = -_position.x;
            if (WaypointRoot.instance.mirrorVertically)
                _position.z = -_position.z;

            // SetSpeed compares against the previous Execute's _lastPosition, so it must run
            // before that value is overwritten.
            SetSpeed();

            // store last position
            _lastPosition = aiTarget.position = _position;
        }

        // Point 간 자연스러운 이동 (Position Offset)
        private void SetPosition()
        {
            int targetIndex = (_routeIndex + 1);
            // When the current sample is the last one, the path is over.
            if (targetIndex >= _circuit.routes.Length)
            {
                Stop();
                return;
            }

            // In play mode, the first call after Init aims at route 0 instead of the next sample.
            if (Application.isPlaying && _isFirstRoute)
            {
                targetIndex = 0;
                _isFirstRoute = false;
            }

            _nextRoute = _circuit.GetRouteByIndex(targetIndex);
            float allTime = _nextRoute.enterTime - _route.enterTime;
            // The elapsed share of the time between the two samples; samples at 1.0 and 1.5 with
            // _passedTime 1.2 give 0.4. A zero or negative gap gives 0, and Vector3.Lerp clamps
            // the result to 0..1.
            float percent = allTime > 0 ? (_passedTime - _route.enterTime) / allTime : 0;

            _position = Vector3.Lerp(_position, _nextRoute.position, percent);
        }

        // Parameter 전환 (액션)
        private void SetParameters()
        {
            if (_nextRoute == null)
                return;

            if (Application.isPlaying)
            {
                if (_nextRoute.pointIndex != _lastPointIndex)
                {
                    WaypointItem nextPointItem = _circuit.GetWaypointItem(_nextRoute.pointIndex);

                    // Applies once per upcoming item, and only when the elapsed time plus the
                    // latest step reaches that item's enterTime.
                    if (_passedTime + _offsetTime >= nextPointItem.enterTime)
                    {
                        // At most one of First, Second and Complete fires per item, and each fires
                        // once per start. Complete also fires on reaching either of the last two
                        // items, whatever their action.
                        if (!_isFirstEventDispatched && nextPointItem.action == "FirstEvent")
                        {
                            _isFirstEventDispatched = true;
                            DispatchEvent(new Event(Events.OnFirstEvent));
                        }
                        else if (!_isSecondEventDispatched && nextPointItem.action == "SecondEvent")
                        {
                            _isSecondEventDispatched = true;
                            DispatchEvent(new Event(Events.OnSecondEvent));
                        }
                        else if (!_isCompleteEventDispatched &&
                                 (_nextRoute.pointIndex >= _circuit.waypoints.Length - 2 || nextPointItem.action == "CompleteEvent"))
                        {
                            _isCompleteEventDispatched = true;
                            DispatchEvent(new Event(Events.OnCompleteEvent));
                        }

                        if (nextPointItem.turningPoint)
                        {
                            Data data = new Data();
                            data.Set("speed", nextPointItem.distance/nextPointItem.duration);
                            DispatchEvent(new Event(Events.OnTurningPointEvent, data, this));
                        }

                        _lastPointIndex = _nextRoute.pointIndex;
                        aiTarget.SetString("Action", FixActionNameMirror(nextPointItem.action));
                        aiTarget.SetBool("Mirror", FixActionMirror(nextPointItem.actionMirror));
                        // How late the action is applied relative to the item's enterTime, never
                        // below 0.
                        aiTarget.SetFloat("ActionDeltaTime", Mathf.Max(0, _passedTime + _offsetTime - nextPointItem.enterTime));
                    }
                }
            }
        }

        private void SetSpeed()
        {
            if (isPlaying)
            {
                float dist = Mathf.Abs(Vector3.Distance(_position, _lastPosition));
                // Uses the clock's frame delta in play mode, and the change between the last two
                // SetNowTime steps outside it; a zero delta keeps the previous speed.
                _deltaTime = Application.isPlaying ? clock.GetDeltaTime() : Mathf.Abs(_offsetTime - _lastOffsetTime);
                if (!_deltaTime.Equals(0))
                {
                    _speed = dist / _deltaTime;
                    // Items marked backward report a negative speed.
                    if (_pointItem.backward)
                        _speed *= -1;
                }
            }
            else
            {
                // A stopped tracker reports a speed of 0.
                _speed = 0;
            }
            aiTarget.SetFloat("Speed", _speed);
        }

        private static bool FixActionMirror(bool mirror)
        {
            WaypointRoot root = WaypointRoot.instance;
            // Mirroring exactly one axis flips handedness, so the flag is inverted; both axes or
            // neither leave it.
            if (root.mirrorHorizontally != root.mirrorVertically) mirror = !mirror;
            return mirror;
        }

        private static string FixActionNameMirror(string action)
        {
            WaypointRoot root = WaypointRoot.instance;
            if (root.mirrorHorizontally != root.mirrorVertically)
            {
                // If the name contains Left, every Left becomes Right; otherwise every Right
                // becomes Left.
                action = action.Contains("Left") ? action.Replace("Left", "Right") : action.Replace("Right", "Left");
            }
            return action;
        }

        public WaypointRoute GetCurrentRoute()
        {
            return _route;
        }

        public WaypointRoute GetNextRoute()
        {
            return _nextRoute;
        }
    }
}
