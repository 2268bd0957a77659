/*
 * Makes a ball roll as it moves. Each new position turns it about a horizontal axis square to its
 * travel, by an angle that grows with the distance moved. Rotation requests and per-frame updates
 * are ignored.
 */
using UnityEngine;
using VelbeRex.CYTERIA.Highlights.Core.Object;

namespace VelbeRex.CYTERIA.Highlights.Object
{
    public class Ball : AnimationObject
    {
        private const float RotateFixWithHeight = 1f;


        public override void SetRotation(Quaternion newRotation) 
        {

        }

        public override void SetPosition(Vector3 newPosition)
        {
            Vector3 travel = (new Vector3(newPosition.x, 0, newPosition.z)) - (new Vector3(transform.position.x, 0, transform.position.z));
            float fDist = Vector3.Distance(newPosition, transform.position);
            // y = 0 gives 1, y = 0.5 gives 0.5, and y ≥ 1 gives 0, which is raised to 0.01 below.
            // Its fourth root (about 0.84 at y = 0.5) then scales the roll.
            float heightRatio = (1 - Mathf.Min(newPosition.y, RotateFixWithHeight)) / RotateFixWithHeight;
            fDist = fDist * Mathf.Sqrt(Mathf.Sqrt(Mathf.Max(heightRatio, 0.01f)));
            float angle = fDist / Mathf.PI * 360 * rotateSpeed;
            Vector3 swipeDir = Quaternion.AngleAxis(90, Vector3.up) * travel;
            transform.RotateAround(Vector3.zero, swipeDir, angle);

            transform.position = newPosition;
        }

        public override void Update()
        {

        }
    }
}
