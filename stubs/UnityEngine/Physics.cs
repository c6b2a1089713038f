// Stand-in for Unity: the physics queries and the plain per-step physics (Physics, LayerMask, RaycastHit, Collision, ContactPoint and the physics enums).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum QueryTriggerInteraction
    {
        UseGlobal = 0,
        Ignore = 1,
        Collide = 2
    }

    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezePosition = 14,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    /// <summary>
    /// A set of layers as a bit mask. Layer names come from the one table below: Unity's built-in
    /// layers and the project's named layers.
    /// </summary>
    [Serializable]
    public struct LayerMask
    {
        /// <summary>
        /// The layer table: index = layer number. Unity's built-in layers are 0-5 (3 is unnamed);
        /// the project's own named layers start at 6.
        /// </summary>
        private static readonly string[] LayerNames = BuildLayerNames();

        private int m_Mask;

        private static string[] BuildLayerNames()
        {
            string[] names = new string[32];
            names[0] = "Default";
            names[1] = "TransparentFX";
            names[2] = "Ignore Raycast";
            names[4] = "Water";
            names[5] = "UI";
            names[6] = "Interactable";
            names[7] = "WheelControllerIgnore";
            return names;
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.m_Mask;
        }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask;
            mask.m_Mask = intVal;
            return mask;
        }

        /// <summary>The layer's number, or -1 when no layer has that name.</summary>
        public static int NameToLayer(string layerName)
        {
            if (layerName == null)
            {
                return -1;
            }
            return Array.IndexOf(LayerNames, layerName);
        }

        /// <summary>The mask of the named layers; unknown names are skipped.</summary>
        public static int GetMask(params string[] layerNames)
        {
            if (layerNames == null)
            {
                throw new ArgumentNullException(nameof(layerNames));
            }
            int mask = 0;
            foreach (string layerName in layerNames)
            {
                int layer = NameToLayer(layerName);
                if (layer != -1)
                {
                    mask |= 1 << layer;
                }
            }
            return mask;
        }
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        internal Vector3 m_Point;
        internal Vector3 m_Normal;
        internal float m_Distance;

        public Vector3 point
        {
            get => m_Point;
            set => m_Point = value;
        }

        public Vector3 normal
        {
            get => m_Normal;
            set => m_Normal = value;
        }

        public float distance
        {
            get => m_Distance;
            set => m_Distance = value;
        }

        public Collider collider => m_Collider;

        public Rigidbody rigidbody => m_Collider != null ? m_Collider.attachedRigidbody : null;

        /// <summary>The attached Rigidbody's transform, else the collider's own.</summary>
        public Transform transform
        {
            get
            {
                Rigidbody body = rigidbody;
                if (body != null)
                {
                    return body.transform;
                }
                return m_Collider != null ? m_Collider.transform : null;
            }
        }
    }

    public struct ContactPoint
    {
        internal Vector3 m_Point;

        internal ContactPoint(Vector3 point)
        {
            m_Point = point;
        }

        public Vector3 point => m_Point;
    }

    /// <summary>
    /// What OnCollisionEnter/Stay/Exit receive: the other side of the contact.
    /// </summary>
    public class Collision
    {
        private readonly ContactPoint[] _contacts;

        internal Collision(Collider other, ContactPoint[] contacts)
        {
            collider = other;
            _contacts = contacts ?? new ContactPoint[0];
        }

        public Collider collider { get; }

        public ContactPoint[] contacts => (ContactPoint[])_contacts.Clone();
    }

    /// <summary>
    /// Plain physics: raycasts against collider bounds, bodies moved by their velocities, and
    /// trigger and collision messages from bounds overlap. No gravity and no collision response.
    /// </summary>
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        /// <summary>Held only: the stand-in applies no gravity.</summary>
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        /// <summary>Whether queries with QueryTriggerInteraction.UseGlobal hit trigger colliders.</summary>
        public static bool queriesHitTriggers { get; set; } = true;

        /// <summary>Held only: bounds are always read from the current transforms.</summary>
        public static bool autoSyncTransforms { get; set; }

        /// <summary>Held only: each message gets its own Collision.</summary>
        public static bool reuseCollisionCallbacks { get; set; } = true;

        public static int defaultSolverIterations { get; set; } = 6;

        public static int defaultSolverVelocityIterations { get; set; } = 1;

        /// <summary>Pairs overlapping after the last step, keyed by the two instance ids (lower first).</summary>
        private static readonly Dictionary<(int, int), ContactPair> Pairs = new Dictionary<(int, int), ContactPair>();

        private sealed class ContactPair
        {
            public Collider A;
            public Collider B;
            public Rigidbody BodyA;
            public Rigidbody BodyB;
            public bool IsTrigger;
            public Bounds BoundsA;
            public Bounds BoundsB;
        }

        private struct ColliderEntry
        {
            public Collider Collider;
            public Bounds Bounds;
            public Rigidbody Body;
        }

        // --- raycasts -----------------------------------------------------------------------------

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo,
            float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            hitInfo = default;
            bool found = false;
            foreach (RaycastHit hit in CastAll(origin, direction, maxDistance, layerMask, queryTriggerInteraction))
            {
                if (!found || hit.distance < hitInfo.distance)
                {
                    hitInfo = hit;
                    found = true;
                }
            }
            return found;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity,
            int layerMask = DefaultRaycastLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        /// <summary>Every hit along the ray, nearest first.</summary>
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity,
            int layerMask = DefaultRaycastLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return CastAll(origin, direction, maxDistance, layerMask, queryTriggerInteraction)
                .OrderBy(h => h.distance)
                .ToArray();
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity,
            int layerMask = DefaultRaycastLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return RaycastAll(ray.origin, ray.direction, maxDistance, layerMask, queryTriggerInteraction);
        }

        /// <summary>
        /// Nothing to do: collider bounds are computed from the transforms at each query.
        /// </summary>
        public static void SyncTransforms()
        {
        }

        /// <summary>
        /// Hits of the ray against the world bounds of every enabled collider on an active object,
        /// in collider creation order. As in Unity, a collider that contains the ray's origin is
        /// not hit, and a zero direction hits nothing.
        /// </summary>
        private static List<RaycastHit> CastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask,
            QueryTriggerInteraction queryTriggerInteraction)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            float length = direction.magnitude;
            if (length < 1e-12f || float.IsNaN(length) || maxDistance < 0f || float.IsNaN(maxDistance))
            {
                return hits;
            }
            Vector3 dir = direction / length;
            bool hitTriggers = queryTriggerInteraction == QueryTriggerInteraction.Collide
                || (queryTriggerInteraction == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);

            foreach (Collider collider in LoadedColliders())
            {
                if (collider.destroyed || !collider.enabled || (collider.isTrigger && !hitTriggers))
                {
                    continue;
                }
                if (!collider.gameObject.activeInHierarchy || (layerMask & (1 << collider.gameObject.layer)) == 0)
                {
                    continue;
                }
                if (IntersectRay(collider.ComputeWorldBounds(), origin, dir, out float distance, out Vector3 normal)
                    && distance <= maxDistance)
                {
                    RaycastHit hit = new RaycastHit
                    {
                        m_Collider = collider,
                        m_Point = origin + dir * distance,
                        m_Normal = normal,
                        m_Distance = distance
                    };
                    hits.Add(hit);
                }
            }
            return hits;
        }

        // Every collider of the loaded objects, active or not, in creation order; rebuilt only when
        // an object or component has been created since, as the casts check the rest themselves.
        private static List<Collider> _loadedColliders;
        private static long _loadedCollidersSequence = -1;

        private static List<Collider> LoadedColliders()
        {
            if (_loadedColliders == null || _loadedCollidersSequence != EngineLoop.Sequence)
            {
                _loadedColliders = EngineLoop.SceneObjects().SelectMany(g => g.components).OfType<Collider>().ToList();
                _loadedCollidersSequence = EngineLoop.Sequence;
            }
            return _loadedColliders;
        }

        /// <summary>
        /// Slab test of a ray (unit direction) against a box. The normal is that of the face the ray
        /// enters through. A ray starting strictly inside the box misses.
        /// </summary>
        private static bool IntersectRay(Bounds box, Vector3 origin, Vector3 dir, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Vector3 min = box.min;
            Vector3 max = box.max;
            float tNear = float.NegativeInfinity;
            float tFar = float.PositiveInfinity;
            int nearAxis = -1;
            float nearSign = 0f;
            bool inside = true;

            for (int axis = 0; axis < 3; axis++)
            {
                float o = origin[axis];
                float d = dir[axis];
                float lo = min[axis];
                float hi = max[axis];
                if (!(o > lo && o < hi))
                {
                    inside = false;
                }
                if (Math.Abs(d) < 1e-12f)
                {
                    if (o < lo || o > hi)
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo - o) / d;
                float t2 = (hi - o) / d;
                float enter = Math.Min(t1, t2);
                float exit = Math.Max(t1, t2);
                if (enter > tNear)
                {
                    tNear = enter;
                    nearAxis = axis;
                    nearSign = d > 0f ? -1f : 1f;
                }
                if (exit < tFar)
                {
                    tFar = exit;
                }
            }

            if (inside || nearAxis < 0 || tNear > tFar || tFar < 0f || tNear < 0f)
            {
                return false;
            }
            distance = tNear;
            Vector3 n = Vector3.zero;
            n[nearAxis] = nearSign;
            normal = n;
            return true;
        }

        // --- the fixed step -----------------------------------------------------------------------

        /// <summary>
        /// One fixed step, after all FixedUpdate calls: bodies move by their velocities, fixed
        /// joints hold their bodies, then trigger and collision messages are sent from the new
        /// bounds overlaps.
        /// </summary>
        internal static void StepStandIn(float dt)
        {
            foreach (Rigidbody body in EngineLoop.AllComponents<Rigidbody>().ToList())
            {
                if (!body.destroyed)
                {
                    body.StepStandIn(dt);
                }
            }
            foreach (Joint joint in EngineLoop.AllComponents<Joint>().ToList())
            {
                if (!joint.destroyed)
                {
                    joint.StepStandIn();
                }
            }
            SendContactMessages();
        }

        /// <summary>Forgets the tracked contacts and puts the settings back to a new player's.</summary>
        internal static void ResetStandIn()
        {
            Pairs.Clear();
            gravity = new Vector3(0f, -9.81f, 0f);
            queriesHitTriggers = true;
            autoSyncTransforms = false;
            reuseCollisionCallbacks = true;
            defaultSolverIterations = 6;
            defaultSolverVelocityIterations = 1;
        }

        private static void SendContactMessages()
        {
            List<ColliderEntry> entries = new List<ColliderEntry>();
            foreach (Collider collider in EngineLoop.AllComponents<Collider>())
            {
                if (collider.enabled)
                {
                    entries.Add(new ColliderEntry
                    {
                        Collider = collider,
                        Bounds = collider.ComputeWorldBounds(),
                        Body = collider.attachedRigidbody
                    });
                }
            }

            // Only pairs with a Rigidbody on one side can touch, so each such collider is tested
            // against every other collider once.
            Dictionary<(int, int), ContactPair> current = new Dictionary<(int, int), ContactPair>();
            List<(int, int)> order = new List<(int, int)>();
            for (int i = 0; i < entries.Count; i++)
            {
                ColliderEntry a = entries[i];
                if (a.Body == null)
                {
                    continue;
                }
                for (int j = 0; j < entries.Count; j++)
                {
                    ColliderEntry b = entries[j];
                    if (j == i || (b.Body != null && j < i))
                    {
                        continue;
                    }
                    if (ReferenceEquals(a.Body, b.Body) || !a.Body.detectCollisions
                        || (b.Body != null && !b.Body.detectCollisions))
                    {
                        continue;
                    }
                    bool isTrigger = a.Collider.isTrigger || b.Collider.isTrigger;
                    if (!isTrigger && a.Body.isKinematic && (b.Body == null || b.Body.isKinematic))
                    {
                        continue;
                    }
                    if (!Overlaps(a.Bounds, b.Bounds))
                    {
                        continue;
                    }
                    bool aFirst = a.Collider.GetInstanceID() < b.Collider.GetInstanceID();
                    ColliderEntry first = aFirst ? a : b;
                    ColliderEntry second = aFirst ? b : a;
                    (int, int) key = (first.Collider.GetInstanceID(), second.Collider.GetInstanceID());
                    current[key] = new ContactPair
                    {
                        A = first.Collider,
                        B = second.Collider,
                        BodyA = first.Body,
                        BodyB = second.Body,
                        IsTrigger = isTrigger,
                        BoundsA = first.Bounds,
                        BoundsB = second.Bounds
                    };
                    order.Add(key);
                }
            }

            // Pairs that ended (or changed between trigger and solid contact) exit first.
            List<KeyValuePair<(int, int), ContactPair>> ended = Pairs
                .Where(p => !current.TryGetValue(p.Key, out ContactPair now) || now.IsTrigger != p.Value.IsTrigger)
                .ToList();
            List<(ContactPair pair, string kind)> messages = new List<(ContactPair, string)>();
            foreach (KeyValuePair<(int, int), ContactPair> old in ended)
            {
                messages.Add((old.Value, "Exit"));
            }
            foreach ((int, int) key in order)
            {
                ContactPair now = current[key];
                bool continuing = Pairs.TryGetValue(key, out ContactPair before) && before.IsTrigger == now.IsTrigger;
                messages.Add((now, continuing ? "Stay" : "Enter"));
            }

            Pairs.Clear();
            foreach (KeyValuePair<(int, int), ContactPair> entry in current)
            {
                Pairs[entry.Key] = entry.Value;
            }

            foreach ((ContactPair pair, string kind) in messages)
            {
                if (pair.IsTrigger)
                {
                    SendToSide("OnTrigger" + kind, pair.A, pair.BodyA, pair.B);
                    SendToSide("OnTrigger" + kind, pair.B, pair.BodyB, pair.A);
                }
                else
                {
                    bool exit = kind == "Exit";
                    SendToSide("OnCollision" + kind, pair.A, pair.BodyA,
                        MakeCollision(pair.BoundsA, pair.BoundsB, pair.B, exit));
                    SendToSide("OnCollision" + kind, pair.B, pair.BodyB,
                        MakeCollision(pair.BoundsB, pair.BoundsA, pair.A, exit));
                }
            }
        }

        private static bool Overlaps(Bounds a, Bounds b)
        {
            Vector3 aMin = a.min, aMax = a.max, bMin = b.min, bMax = b.max;
            return aMin.x <= bMax.x && bMin.x <= aMax.x
                && aMin.y <= bMax.y && bMin.y <= aMax.y
                && aMin.z <= bMax.z && bMin.z <= aMax.z;
        }

        /// <summary>
        /// The Collision that the side with bounds 'self' receives: one contact at the centre of the
        /// overlap. An exit carries no contacts.
        /// </summary>
        private static Collision MakeCollision(Bounds self, Bounds other, Collider otherCollider, bool exit)
        {
            if (exit)
            {
                return new Collision(otherCollider, null);
            }

            Vector3 lo = Vector3.Max(self.min, other.min);
            Vector3 hi = Vector3.Min(self.max, other.max);
            ContactPoint[] contacts = { new ContactPoint((lo + hi) * 0.5f) };
            return new Collision(otherCollider, contacts);
        }

        /// <summary>
        /// Sends the message to the collider's object and, when the collider sits on a child of its
        /// Rigidbody, to the Rigidbody's object too. Destroyed and inactive objects get nothing.
        /// </summary>
        private static void SendToSide(string message, Collider self, Rigidbody body, object argument)
        {
            GameObject own = self.gameObject;
            SendTo(own, message, argument);
            if (body != null && !ReferenceEquals(body.gameObject, own))
            {
                SendTo(body.gameObject, message, argument);
            }
        }

        private static void SendTo(GameObject target, string message, object argument)
        {
            if (target == null || !target.activeInHierarchy)
            {
                return;
            }
            target.SendMessage(message, argument, SendMessageOptions.DontRequireReceiver);
        }
    }
}
