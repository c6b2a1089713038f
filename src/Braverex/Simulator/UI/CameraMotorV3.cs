/*
 * Moves the scene camera with a robot. While FollowRobot is on and a Target is set, the camera
 * keeps the offset from the target that it had when following began and keeps looking at it; a
 * new Target starts a new offset. With FollowRobot off the camera stays where it is, unless a
 * scene sets TargetLookAt: the camera then keeps its rotation and its distance from that point
 * and moves so that it looks straight at it.
 */
using UnityEngine;

namespace Braverex.Simulator.UI
{
    public class CameraMotorV3 : MonoBehaviour
    {
        public Transform Target;
        public bool FollowRobot;

        private Transform _followedTarget;
        private Vector3 _offset;
        private Vector3 _targetLookAt;

        /// <summary>
        /// E.g. a camera 2 m from the point, turned to yaw 45, ends 2 m back from the point along
        /// its new forward.
        /// </summary>
        public Vector3 TargetLookAt
        {
            get { return _targetLookAt; }
            set
            {
                _targetLookAt = value;
                float distance = Vector3.Distance(transform.position, value);
                transform.position = value - transform.forward * distance;
            }
        }

        /// <summary>
        /// LateUpdate runs after the robot has moved in this frame, so the camera never lags one
        /// frame behind it.
        /// </summary>
        private void LateUpdate()
        {
            if (!FollowRobot || Target == null)
            {
                _followedTarget = null;
                return;
            }

            if (_followedTarget != Target)
            {
                _followedTarget = Target;
                _offset = transform.position - Target.position;
            }

            transform.position = Target.position + _offset;
            transform.LookAt(Target);
        }
    }
}
