/*
 * Draws a debug sphere in the editor the size of its detection radius, red until anything enters
 * its trigger and then green. Nothing resets it to red.
 */
using UnityEngine;

namespace Braverex.Simulator.ITS.Tasks
{
    public class SubWaypointHandle : MonoBehaviour
    {
        // Use this for initialization
        private SphereCollider _collider;

        public FloatRadius DetectionRadius;
        
        void Start ()
        {
            _collider = GetComponent<SphereCollider>();
            // The sphere collider on the same object gets its radius from DetectionRadius, so the
            // drawn sphere and the trigger match.
            _collider.radius = DetectionRadius.Radius;
        }
	
        // Update is called once per frame
        void Update ()
        {
		
        }

        private bool _collided = false;
	
        /// <summary>
        /// OnDrawGizmos runs before Start too, so DetectionRadius must already be set in the
        /// Inspector.
        /// </summary>
        private void OnDrawGizmos()
        {
            if (!_collided)
            {
                Gizmos.color = Color.red;
            }
            else
            {
                Gizmos.color = Color.green;
            }
            

            Gizmos.DrawSphere(transform.position, DetectionRadius.Radius);
        }

        /// <summary>
        /// Any collider counts, and Unity calls this only if one of the two colliders is a trigger
        /// and a Rigidbody is involved.
        /// </summary>
        void OnTriggerEnter(Collider other)
        {
            Debug.LogWarning("COLLISION");
            _collided = true;
        }
    }
}
