// Stand-in for Unity: colliders (Collider, BoxCollider, SphereCollider, CapsuleCollider, MeshCollider) as world-space bounds, and PhysicsMaterial.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A collider is, to the stand-in, the axis-aligned box around its shape in world space.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public bool isTrigger { get; set; }

        /// <summary>The Rigidbody on this object or the nearest one above it.</summary>
        public Rigidbody attachedRigidbody => gameObject != null ? gameObject.GetComponentInParent<Rigidbody>(true) : null;

        /// <summary>
        /// World-space bounds; empty (zero size at the origin) while the collider is disabled or
        /// its object inactive, as in Unity.
        /// </summary>
        public Bounds bounds
        {
            get
            {
                if (destroyed || !enabled || gameObject == null || !gameObject.activeInHierarchy)
                {
                    return new Bounds(Vector3.zero, Vector3.zero);
                }
                return ComputeWorldBounds();
            }
        }

        /// <summary>The shape's world-space axis-aligned box.</summary>
        internal virtual Bounds ComputeWorldBounds()
        {
            return BoxBounds(transform, Vector3.zero, Vector3.zero);
        }

        /// <summary>The world axis-aligned box around a local box moved, rotated and scaled by the transform.</summary>
        internal static Bounds BoxBounds(Transform t, Vector3 localCenter, Vector3 localSize)
        {
            Matrix4x4 m = t.localToWorldMatrix;
            Vector3 center = m.MultiplyPoint3x4(localCenter);
            float ex = Math.Abs(localSize.x) * 0.5f;
            float ey = Math.Abs(localSize.y) * 0.5f;
            float ez = Math.Abs(localSize.z) * 0.5f;
            Vector3 extents = new Vector3(
                Math.Abs(m.m00) * ex + Math.Abs(m.m01) * ey + Math.Abs(m.m02) * ez,
                Math.Abs(m.m10) * ex + Math.Abs(m.m11) * ey + Math.Abs(m.m12) * ez,
                Math.Abs(m.m20) * ex + Math.Abs(m.m21) * ey + Math.Abs(m.m22) * ez);
            return new Bounds(center, extents * 2f);
        }

        internal static Vector3 AbsScale(Transform t)
        {
            Vector3 s = t.lossyScale;
            return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;

        public Vector3 size { get; set; } = Vector3.one;

        internal override Bounds ComputeWorldBounds()
        {
            return BoxBounds(transform, center, size);
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;

        public float radius { get; set; } = 0.5f;

        /// <summary>The radius scales with the largest axis of the object's scale, as in Unity.</summary>
        internal override Bounds ComputeWorldBounds()
        {
            Vector3 s = AbsScale(transform);
            float r = Math.Abs(radius) * Math.Max(s.x, Math.Max(s.y, s.z));
            Vector3 c = transform.TransformPoint(center);
            return new Bounds(c, new Vector3(r, r, r) * 2f);
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;

        public float radius { get; set; } = 0.5f;

        public float height { get; set; } = 2f;

        /// <summary>The axis of the capsule's length: 0 X, 1 Y, 2 Z.</summary>
        public int direction { get; set; } = 1;

        /// <summary>
        /// The radius scales with the larger of the two cross axes, the height with the length
        /// axis; the box holds both end spheres.
        /// </summary>
        internal override Bounds ComputeWorldBounds()
        {
            int axis = direction < 0 || direction > 2 ? 1 : direction;
            Vector3 s = AbsScale(transform);
            float crossScale = axis == 0 ? Math.Max(s.y, s.z) : axis == 1 ? Math.Max(s.x, s.z) : Math.Max(s.x, s.y);
            float r = Math.Abs(radius) * crossScale;
            float halfLength = Math.Max(Math.Abs(height) * s[axis] * 0.5f, r);
            Vector3 localAxis = Vector3.zero;
            localAxis[axis] = 1f;
            Vector3 worldAxis = transform.rotation * localAxis;
            Vector3 c = transform.TransformPoint(center);
            Vector3 p1 = c + worldAxis * (halfLength - r);
            Vector3 p2 = c - worldAxis * (halfLength - r);
            Vector3 radiusBox = new Vector3(r, r, r);
            Bounds result = new Bounds();
            result.SetMinMax(Vector3.Min(p1, p2) - radiusBox, Vector3.Max(p1, p2) + radiusBox);
            return result;
        }
    }

    public class MeshCollider : Collider
    {
        /// <summary>The object's renderer bounds, else a unit box.</summary>
        internal override Bounds ComputeWorldBounds()
        {
            Renderer renderer = GetComponent<Renderer>();
            if (renderer != null)
            {
                return renderer.bounds;
            }
            return BoxBounds(transform, Vector3.zero, Vector3.one);
        }
    }

    /// <summary>Surface settings held by colliders; the plain physics has no friction or bounce, so it holds nothing.</summary>
    public class PhysicsMaterial : Object
    {
    }

    public enum PhysicsMaterialCombine
    {
    }
}
