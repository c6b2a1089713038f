// Stand-in for Unity: rigid bodies and joints (Rigidbody, Joint, FixedJoint), moved by the plain physics step.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Holds a body's settings and velocities. Forces change the velocity at the next fixed step;
    /// a non-kinematic body then moves by its velocity. A kinematic body is moved by its
    /// transform (or its parent's), and its linear velocity is that of its movement over the last
    /// fixed step. No gravity and no collision response.
    /// </summary>
    public class Rigidbody : Component
    {
        /// <summary>Unity's default angular damping.</summary>
        private const float AngularDamping = 0.05f;

        private float _mass = 1f;

        [NonSerialized] private Vector3 _pendingLinear;
        [NonSerialized] private Vector3 _pendingAngular;
        [NonSerialized] private bool _hasSteppedPosition;
        [NonSerialized] private Vector3 _steppedPosition;

        public float mass
        {
            get => _mass;
            set => _mass = Math.Max(value, 1e-7f);
        }

        public Vector3 linearVelocity { get; set; }

        /// <summary>In radians per second, world axes.</summary>
        public Vector3 angularVelocity { get; set; }

        public bool isKinematic { get; set; }

        /// <summary>Held only: the stand-in applies no gravity.</summary>
        public bool useGravity { get; set; } = true;

        /// <summary>When false, the body's colliders take part in no trigger or collision messages.</summary>
        public bool detectCollisions { get; set; } = true;

        /// <summary>Freezes are along the world axes.</summary>
        public RigidbodyConstraints constraints { get; set; }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic)
            {
                return;
            }
            _pendingLinear += VelocityChange(force, mode, mass);
        }

        /// <summary>A force at a world position: the force on the body plus the torque about its origin, its centre of mass.</summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic)
            {
                return;
            }
            AddForce(force, mode);
            AddTorque(Vector3.Cross(position - transform.position, force), mode);
        }

        private void AddTorque(Vector3 torque, ForceMode mode)
        {
            if (mode == ForceMode.Acceleration || mode == ForceMode.VelocityChange)
            {
                // These modes ignore the mass, and so the inertia too.
                _pendingAngular += VelocityChange(torque, mode, 1f);
                return;
            }
            Vector3 inertia = InertiaStandIn();
            Vector3 perInertia = new Vector3(torque.x / inertia.x, torque.y / inertia.y, torque.z / inertia.z);
            _pendingAngular += VelocityChange(perInertia, mode == ForceMode.Force ? ForceMode.Acceleration : ForceMode.VelocityChange, 1f);
        }

        private static Vector3 VelocityChange(Vector3 amount, ForceMode mode, float bodyMass)
        {
            float dt = Time.fixedDeltaTime;
            switch (mode)
            {
                case ForceMode.Force:
                    return amount * (dt / bodyMass);
                case ForceMode.Acceleration:
                    return amount * dt;
                case ForceMode.Impulse:
                    return amount / bodyMass;
                default:
                    return amount;
            }
        }

        /// <summary>
        /// Inertia about the world axes of a solid box the size of the body's solid colliders
        /// (a unit box when it has none).
        /// </summary>
        private Vector3 InertiaStandIn()
        {
            Bounds? total = null;
            foreach (Collider collider in gameObject.GetComponentsInChildren<Collider>())
            {
                if (collider.enabled && !collider.isTrigger && ReferenceEquals(collider.attachedRigidbody, this))
                {
                    Bounds b = collider.ComputeWorldBounds();
                    if (total.HasValue)
                    {
                        Bounds t = total.Value;
                        t.Encapsulate(b);
                        total = t;
                    }
                    else
                    {
                        total = b;
                    }
                }
            }
            Vector3 s = total.HasValue ? total.Value.size : Vector3.one;
            float k = mass / 12f;
            const float least = 1e-6f;
            return new Vector3(
                Math.Max(k * (s.y * s.y + s.z * s.z), least),
                Math.Max(k * (s.x * s.x + s.z * s.z), least),
                Math.Max(k * (s.x * s.x + s.y * s.y), least));
        }

        /// <summary>
        /// One fixed step: pending forces join the velocity, damping and freezes apply, then the
        /// transform moves by the velocity. A kinematic body's velocity becomes its movement since
        /// the previous step over dt (zero at its first step).
        /// </summary>
        internal void StepStandIn(float dt)
        {
            Vector3 v = linearVelocity + _pendingLinear;
            Vector3 w = angularVelocity + _pendingAngular;
            _pendingLinear = Vector3.zero;
            _pendingAngular = Vector3.zero;

            if (!isKinematic)
            {
                w *= 1f / (1f + dt * AngularDamping);
                RigidbodyConstraints c = constraints;
                if ((c & RigidbodyConstraints.FreezePositionX) != 0)
                {
                    v.x = 0f;
                }
                if ((c & RigidbodyConstraints.FreezePositionY) != 0)
                {
                    v.y = 0f;
                }
                if ((c & RigidbodyConstraints.FreezePositionZ) != 0)
                {
                    v.z = 0f;
                }
                if ((c & RigidbodyConstraints.FreezeRotationX) != 0)
                {
                    w.x = 0f;
                }
                if ((c & RigidbodyConstraints.FreezeRotationY) != 0)
                {
                    w.y = 0f;
                }
                if ((c & RigidbodyConstraints.FreezeRotationZ) != 0)
                {
                    w.z = 0f;
                }
                linearVelocity = v;
                angularVelocity = w;
                transform.position += v * dt;
                float speed = w.magnitude;
                if (speed > 0f)
                {
                    transform.rotation = Quaternion.AngleAxis(speed * dt * Mathf.Rad2Deg, w / speed) * transform.rotation;
                }
                _hasSteppedPosition = false;
            }
            else
            {
                Vector3 now = transform.position;
                linearVelocity = _hasSteppedPosition && dt > 0f ? (now - _steppedPosition) / dt : Vector3.zero;
                _steppedPosition = now;
                _hasSteppedPosition = true;
            }
        }
    }

    /// <summary>
    /// Holds the Rigidbody on its object to connectedBody (or to its place in the world when there
    /// is none), keeping the pose they had when they were joined.
    /// </summary>
    public class Joint : Component
    {
        private Rigidbody _connectedBody;

        [NonSerialized] private bool _captured;
        [NonSerialized] private Rigidbody _capturedFor;
        [NonSerialized] private Vector3 _relativePosition;
        [NonSerialized] private Quaternion _relativeRotation;

        public Rigidbody connectedBody
        {
            get => _connectedBody;
            set
            {
                _connectedBody = value;
                Capture();
            }
        }

        private void Capture()
        {
            Rigidbody body = gameObject != null ? GetComponent<Rigidbody>() : null;
            if (body == null)
            {
                _captured = false;
                return;
            }
            Vector3 anchorPosition = _connectedBody != null ? _connectedBody.transform.position : Vector3.zero;
            Quaternion anchorRotation = _connectedBody != null ? _connectedBody.transform.rotation : Quaternion.identity;
            Quaternion inverse = Quaternion.Inverse(anchorRotation);
            _relativePosition = inverse * (body.transform.position - anchorPosition);
            _relativeRotation = inverse * body.transform.rotation;
            _capturedFor = _connectedBody;
            _captured = true;
        }

        internal void StepStandIn()
        {
            Rigidbody body = GetComponent<Rigidbody>();
            if (body == null || body.isKinematic)
            {
                return;
            }
            Rigidbody anchor = _connectedBody != null ? _connectedBody : null;
            if (!_captured || !ReferenceEquals(_capturedFor, anchor))
            {
                _connectedBody = anchor;
                Capture();
            }

            Vector3 anchorVelocity = anchor != null ? anchor.linearVelocity : Vector3.zero;
            Vector3 anchorAngular = anchor != null ? anchor.angularVelocity : Vector3.zero;
            Vector3 anchorPosition = anchor != null ? anchor.transform.position : Vector3.zero;
            Quaternion anchorRotation = anchor != null ? anchor.transform.rotation : Quaternion.identity;
            body.transform.SetPositionAndRotation(anchorPosition + anchorRotation * _relativePosition,
                anchorRotation * _relativeRotation);
            body.linearVelocity = anchorVelocity;
            body.angularVelocity = anchorAngular;
        }
    }

    public class FixedJoint : Joint
    {
    }
}
