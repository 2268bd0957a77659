using TordeZo;
using UnityEngine;
using VelbeRex.CYTERIA.Highlights.Core.Object;

namespace VelbeRex.CYTERIA.Highlights.Core.Ai
{
    /// <summary>
    /// Applies an AiTarget to the AnimationObject and the Animator on the same object each frame.
    /// WaypointTracker hands the target over once with SendMessage("SetTarget"); disabling the
    /// controller stops following it.
    /// </summary>
    public class AiController : BaseMono
    {
        private AiTarget _target;
        private AnimationObject _animationObject;
        private Animator _animator;
        private string _playingAction;

        /// <summary>
        /// 设置目标
        /// </summary>
        public void SetTarget(AiTarget target)
        {
            _target = target;
            _playingAction = null;
        }

        protected virtual void Awake()
        {
            _animationObject = GetComponent<AnimationObject>();
            _animator = GetComponent<Animator>();
        }

        protected virtual void Update()
        {
            if (_target == null)
                return;

            float speed = _target.GetFloat("Speed");

            if (_animationObject != null)
            {
                _animationObject.clock = _target.clock;
                _animationObject.speed = speed;
                _animationObject.SetPosition(_target.position);
            }

            if (_animator == null || !_animator.enabled)
                return;

            _animator.SetFloat("Speed", speed);
            _animator.SetBool("Mirror", _target.GetBool("Mirror"));

            // A new action starts its state as far in as the time since the action began, so a
            // late frame does not put the animation behind the movement.
            string action = _target.GetString("Action");
            if (!string.IsNullOrEmpty(action) && action != _playingAction)
            {
                _playingAction = action;
                _animator.PlayInFixedTime(action, 0, _target.GetFloat("ActionDeltaTime"));
            }
        }
    }
}
