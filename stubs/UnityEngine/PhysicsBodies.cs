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
        private float _mass = 1f;
        private float _linearDamping;
        private float _angularDamping = 0.05f;

        [NonSerialized] private Vector3 _pendingLinear;
        [NonSerialized] private Vector3 _pendingAngular;
        [NonSerialized] private bool _hasTargetPosition;
        [NonSerialized] private Vector3 _targetPosition;
        [NonSerialized] private bool _hasTargetRotation;
        [NonSerialized] private Quaternion _targetRotation;
        [NonSerialized] private bool _hasSteppedPosition;
        [NonSerialized] private Vector3 _steppedPosition;

        public float mass
        {
            get => _mass;
            set => _mass = Math.Max(value, 1e-7f);
        }

        public Vector3 linearVelocity { get; set; }

        /// <summary>The older name of linearVelocity.</summary>
        public Vector3 velocity
        {
            get => linearVelocity;
            set => linearVelocity = value;
        }

        /// <summary>In radians per second, world axes.</summary>
        public Vector3 angularVelocity { get; set; }

        public float linearDamping
        {
            get => _linearDamping;
            set => _linearDamping = Math.Max(value, 0f);
        }

        /// <summary>The older name of linearDamping.</summary>
        public float drag
        {
            get => linearDamping;
            set => linearDamping = value;
        }

        public float angularDamping
        {
            get => _angularDamping;
            set => _angularDamping = Math.Max(value, 0f);
        }

        public bool isKinematic { get; set; }

        /// <summary>Held only: the stand-in applies no gravity.</summary>
        public bool useGravity { get; set; } = true;

        /// <summary>When false, the body's colliders take part in no trigger or collision messages.</summary>
        public bool detectCollisions { get; set; } = true;

        /// <summary>Freezes are along the world axes.</summary>
        public RigidbodyConstraints constraints { get; set; }

        public RigidbodyInterpolation interpolation { get; set; }

        public CollisionDetectionMode collisionDetectionMode { get; set; }

        /// <summary>In the body's local space; forces at a position turn the body about it.</summary>
        public Vector3 centerOfMass { get; set; }

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public Quaternion rotation
        {
            get => transform.rotation;
            set => transform.rotation = value;
        }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic)
            {
                return;
            }
            _pendingLinear += VelocityChange(force, mode, mass);
        }

        /// <summary>A force at a world position: the force on the body plus the torque about its centre of mass.</summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic)
            {
                return;
            }
            Vector3 worldCenter = transform.TransformPoint(centerOfMass);
            AddForce(force, mode);
            AddTorque(Vector3.Cross(position - worldCenter, force), mode);
        }

        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic)
            {
                return;
            }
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

        /// <summary>The body reaches the position at the next fixed step.</summary>
        public void MovePosition(Vector3 position)
        {
            _hasTargetPosition = true;
            _targetPosition = position;
        }

        /// <summary>The body reaches the rotation at the next fixed step.</summary>
        public void MoveRotation(Quaternion rot)
        {
            _hasTargetRotation = true;
            _targetRotation = rot;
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
        /// transform moves by the velocity (or to a MovePosition/MoveRotation target).
        /// A kinematic body only goes to its targets, and its velocity becomes its movement since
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
                v *= 1f / (1f + dt * linearDamping);
                w *= 1f / (1f + dt * angularDamping);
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
            }

            if (_hasTargetPosition)
            {
                transform.position = _targetPosition;
            }
            else if (!isKinematic && v != Vector3.zero)
            {
                transform.position += v * dt;
            }

            if (_hasTargetRotation)
            {
                transform.rotation = _targetRotation;
            }
            else if (!isKinematic)
            {
                float speed = w.magnitude;
                if (speed > 0f)
                {
                    transform.rotation = Quaternion.AngleAxis(speed * dt * Mathf.Rad2Deg, w / speed) * transform.rotation;
                }
            }
            _hasTargetPosition = false;
            _hasTargetRotation = false;

            if (isKinematic)
            {
                Vector3 now = transform.position;
                linearVelocity = _hasSteppedPosition && dt > 0f ? (now - _steppedPosition) / dt : Vector3.zero;
                _steppedPosition = now;
                _hasSteppedPosition = true;
            }
            else
            {
                _hasSteppedPosition = false;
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

        /// <summary>
        /// The joint breaks when holding its body would take more force than this: the force is
        /// the mass times the velocity change the joint must make in one step.
        /// </summary>
        public float breakForce { get; set; } = float.PositiveInfinity;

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

        internal void StepStandIn(float dt)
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
            float force = body.mass * (anchorVelocity - body.linearVelocity).magnitude / Math.Max(dt, 1e-6f);
            if (force > breakForce)
            {
                gameObject.SendMessage("OnJointBreak", force, SendMessageOptions.DontRequireReceiver);
                Destroy(this);
                return;
            }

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
