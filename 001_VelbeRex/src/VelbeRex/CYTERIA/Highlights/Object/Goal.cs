/*
 * Overrides the rotation, position and per-frame update hooks of its animation base with empty
 * bodies.
 */
using UnityEngine;
using VelbeRex.CYTERIA.Highlights.Core.Object;

namespace VelbeRex.CYTERIA.Highlights.Object
{
    public class Goal : AnimationObject
    {
        public override void SetRotation(Quaternion newRotation)
        {

        }

        public override void SetPosition(Vector3 newPosition)
        {
  
        }

        public override void Update()
        {

        }
    }
}
