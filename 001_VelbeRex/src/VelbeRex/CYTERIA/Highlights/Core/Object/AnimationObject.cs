using TordeZo;
using UnityEngine;

namespace VelbeRex.CYTERIA.Highlights.Core.Object
{
    /// <summary>
    /// An object played back in the highlights (ball, player, goal). SetPosition and SetRotation
    /// only record where it should be; each Update moves it towards position at speed and turns it
    /// towards rotation at rotateSpeed, timed by clock.
    /// </summary>
    public class AnimationObject : MonoBehaviour
    {
        /// <summary>
        /// 转向速度
        /// </summary>
        public float rotateSpeed = 1f;

        /// <summary>
        /// 移动速度: units a second, negative while the playback runs backward
        /// </summary>
        [HideInInspector]
        public float speed;

        /// <summary>
        /// 目标位置
        /// </summary>
        [HideInInspector]
        public Vector3 position;

        /// <summary>
        /// 上一个目标位置
        /// </summary>
        [HideInInspector]
        public Vector3 lastPosition;

        /// <summary>
        /// 目标朝向
        /// </summary>
        [HideInInspector]
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// 时钟; Time.deltaTime is used while it is null
        /// </summary>
        public IClock clock;

        protected virtual void Awake()
        {
            // Starts where it stands, so the first Update does not pull it to the origin.
            position = lastPosition = transform.position;
            rotation = transform.rotation;
        }

        public virtual void SetPosition(Vector3 newPosition)
        {
            lastPosition = position;
            position = newPosition;
        }

        public virtual void SetRotation(Quaternion newRotation)
        {
            rotation = newRotation;
        }

        public virtual void Update()
        {
            float deltaTime = clock != null ? clock.GetDeltaTime() : Time.deltaTime;

            Vector3 offset = position - transform.position;
            float distance = offset.magnitude;
            float step = Mathf.Abs(speed) * deltaTime;
            // Arrives this frame when the step reaches the target, so it never overshoots.
            transform.position = distance <= step ? position : transform.position + offset * (step / distance);

            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, rotateSpeed * deltaTime);
        }
    }
}
