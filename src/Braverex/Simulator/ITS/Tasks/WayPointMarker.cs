/*
 * A waypoint that spins and glides toward TargetPosition and tells its parent
 * WaypointSubTaskManager to move on when something enters its trigger. It needs a parent with that
 * manager and a child named "ScifiTris" with a particle system, or Start throws. A trigger entry
 * counts only after an exit, so a body already inside or still inside after a hit cannot trigger
 * twice in a row.
 */
using UnityEngine;

namespace Braverex.Simulator.ITS.Tasks
{
    public class WayPointMarker: MonoBehaviour
    {
        public GameObject NextWaypoint;
        public bool Active_waypoint;
        private SphereCollider _collider;
        private float _detectionRadius = 0.5f;
        private int _rotation = 0;
        private WaypointSubTaskManager _waypointManager;

        public bool Moving;
        
        public Vector3 TargetPosition;
        private Vector3 velocity = Vector3.zero;
        public float smoothTime = 0.3F;

        /// <summary>
        /// Starts as true, so the first entry is ignored until something has left the trigger once.
        /// </summary>
        private bool _collider_disabled = true;
        
        private ParticleSystem _particles;
        void Start()
        {
            _collider = GetComponent<SphereCollider>();
            _collider.radius = _detectionRadius;

            _waypointManager = transform.parent.GetComponent<WaypointSubTaskManager>();
            // The manager's DetectionRadius overrides the 0.5 set above, so every marker under one
            // manager uses the same radius.
            _collider.radius = _waypointManager.DetectionRadius;
            
            // Particles
            _particles = transform.Find("ScifiTris").GetComponent<ParticleSystem>();
            _particles.Pause();
        }

        // Update is called once per frame
        void Update()
        {
            //rotación
            transform.RotateAround(transform.position, transform.up, Time.deltaTime * 90f);

            float newY = Mathf.PingPong(Time.time / 2, 1);

            // Moves the marker smoothly toward TargetPosition each frame and takes about
            // smoothTime seconds to arrive. Changing TargetPosition moves the marker.
            transform.position = Vector3.SmoothDamp(transform.position, TargetPosition, ref velocity,
                smoothTime);
        }

        private void OnTriggerEnter(Collider other)
        {
			// Advances the task once and then blocks more entries until OnTriggerExit opens the
			// trigger again.
			if (!_collider_disabled)
			{
                _waypointManager.NextWaypoint();
                _collider_disabled = true;
            }
        }

        private void OnTriggerExit(Collider other)
        {
            // Any exit opens the trigger, so the next entry advances the waypoint again.
            if (_collider_disabled)
            {
                _collider_disabled = false;
            }
        }

        public void PlayParticles()
        {
            _particles.Play();
        }
    }
}
