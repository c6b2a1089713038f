// Stand-in for Unity: renderers (materials and bounds), meshes, lights, render settings, particle
// systems as state holders, Gizmos (no-ops) and the UnityEngine.Rendering enums.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private bool _enabled = true;
        private Material[] _materials = new Material[0];

        // Instances made by the material/materials getters, so each is copied only once.
        [NonSerialized] private List<Material> _instances = new List<Material>();
        [NonSerialized] private ShaderPropertiesStandIn _propertyBlock;

        public bool enabled
        {
            get => _enabled;
            set => _enabled = value;
        }

        /// <summary>The first material slot, shared with every renderer that uses the same material.</summary>
        public Material sharedMaterial
        {
            get => _materials.Length > 0 ? _materials[0] : null;
            set => SetSlot(0, value);
        }

        /// <summary>A copy of the slots; assign a new array to change them.</summary>
        public Material[] sharedMaterials
        {
            get => (Material[])_materials.Clone();
            set => _materials = value == null ? new Material[0] : (Material[])value.Clone();
        }

        /// <summary>
        /// The first slot's material, first replaced by a copy of its own (named "... (Instance)")
        /// unless it is already this renderer's copy, as in Unity.
        /// </summary>
        public Material material
        {
            get => InstanceAt(0);
            set => SetSlot(0, value);
        }

        private void SetSlot(int index, Material value)
        {
            if (_materials.Length <= index)
            {
                Array.Resize(ref _materials, index + 1);
            }
            else
            {
                _materials = (Material[])_materials.Clone();
            }
            _materials[index] = value;
        }

        private Material InstanceAt(int index)
        {
            if (index >= _materials.Length)
            {
                return null;
            }
            Material shared = _materials[index];
            if (shared == null)
            {
                return null;
            }
            if (_instances.Contains(shared))
            {
                return shared;
            }
            Material copy = new Material(shared) { name = shared.name + " (Instance)" };
            _instances.Add(copy);
            _materials[index] = copy;
            return copy;
        }

        /// <summary>The object's box in its own space: a unit cube about its origin, or the mesh's bounds.</summary>
        internal virtual Bounds LocalBoundsStandIn()
        {
            return new Bounds(Vector3.zero, Vector3.one);
        }

        /// <summary>World-space axis-aligned box around the local bounds under the object's transform.</summary>
        public Bounds bounds
        {
            get
            {
                Bounds local = LocalBoundsStandIn();
                Vector3 c = local.center;
                Vector3 e = local.extents;
                Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
                Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = new Vector3(
                        c.x + ((i & 1) == 0 ? -e.x : e.x),
                        c.y + ((i & 2) == 0 ? -e.y : e.y),
                        c.z + ((i & 4) == 0 ? -e.z : e.z));
                    Vector3 w = transform.TransformPoint(corner);
                    min = Vector3.Min(min, w);
                    max = Vector3.Max(max, w);
                }
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }

        /// <summary>Keeps a copy of the block's values (null removes them).</summary>
        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null || properties.isEmpty)
            {
                _propertyBlock = null;
                return;
            }
            _propertyBlock = new ShaderPropertiesStandIn();
            _propertyBlock.CopyFrom(properties.properties);
        }

        /// <summary>Replaces the block's values with the ones this renderer keeps.</summary>
        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            dest.Clear();
            if (_propertyBlock != null)
            {
                dest.properties.CopyFrom(_propertyBlock);
            }
        }
    }

    public class MeshRenderer : Renderer
    {
        internal override Bounds LocalBoundsStandIn()
        {
            MeshFilter filter = GetComponent<MeshFilter>();
            if (filter != null && filter.sharedMesh != null)
            {
                return filter.sharedMesh.bounds;
            }
            return base.LocalBoundsStandIn();
        }
    }

    public class MeshFilter : Component
    {
        private Mesh _mesh;

        public Mesh sharedMesh
        {
            get => _mesh;
            set => _mesh = value;
        }
    }

    public sealed class Mesh : Object
    {
        private Bounds _bounds;

        public Bounds bounds
        {
            get => _bounds;
            set => _bounds = value;
        }
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point
    }

    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = new Color(1f, 1f, 1f, 1f);
        public float intensity = 1f;
        public float range = 10f;
        /// <summary>Full outer cone angle of a spot light, in degrees.</summary>
        public float spotAngle = 30f;
        /// <summary>Full inner cone angle of a spot light, in degrees.</summary>
        public float innerSpotAngle = 21.80208f;
    }

    /// <summary>
    /// The scene's lighting settings. As in Unity, <see cref="ambientLight"/> is the same value as
    /// <see cref="ambientSkyColor"/>. The probe starts empty (black), and nothing computes it from a
    /// skybox.
    /// </summary>
    public static class RenderSettings
    {
        public static AmbientMode ambientMode { get; set; } = AmbientMode.Skybox;

        public static Color ambientSkyColor { get; set; } = new Color(0.212f, 0.227f, 0.259f, 1f);

        public static Color ambientEquatorColor { get; set; } = new Color(0.114f, 0.125f, 0.133f, 1f);

        public static Color ambientGroundColor { get; set; } = new Color(0.047f, 0.043f, 0.035f, 1f);

        public static Color ambientLight
        {
            get => ambientSkyColor;
            set => ambientSkyColor = value;
        }

        public static float ambientIntensity { get; set; } = 1f;

        public static SphericalHarmonicsL2 ambientProbe { get; set; }
    }

    /// <summary>A particle system; no particles are simulated, so playing and pausing show nothing.</summary>
    public class ParticleSystem : Component
    {
        public void Play(bool withChildren = true)
        {
        }

        public void Pause(bool withChildren = true)
        {
        }
    }

    /// <summary>Editor drawing: nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }

        public static void DrawRay(Vector3 from, Vector3 direction)
        {
        }

        public static void DrawSphere(Vector3 center, float radius)
        {
        }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }

        public static void DrawCube(Vector3 center, Vector3 size)
        {
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType
    {
        Null,
        Vulkan
    }

    public enum AmbientMode
    {
        Skybox,
        Trilight
    }

    /// <summary>
    /// The ambient light probe. Nothing is baked into the stand-in's, so it evaluates to black in
    /// every direction.
    /// </summary>
    public struct SphericalHarmonicsL2
    {
        public void Evaluate(Vector3[] directions, Color[] results)
        {
            int count = Math.Min(directions.Length, results.Length);
            for (int i = 0; i < count; i++)
            {
                results[i] = new Color(0f, 0f, 0f, 1f);
            }
        }
    }
}
