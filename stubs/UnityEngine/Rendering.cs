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

        /// <summary>Every slot, each replaced by this renderer's own copy as with <see cref="material"/>.</summary>
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < _materials.Length; i++)
                {
                    InstanceAt(i);
                }
                return (Material[])_materials.Clone();
            }
            set => sharedMaterials = value;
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

        public bool HasPropertyBlock()
        {
            return _propertyBlock != null;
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
        [NonSerialized] private Mesh _instance;

        public Mesh sharedMesh
        {
            get => _mesh;
            set => _mesh = value;
        }

        /// <summary>This filter's own copy of the mesh, made on first access, as in Unity.</summary>
        public Mesh mesh
        {
            get
            {
                if (_mesh == null)
                {
                    return null;
                }
                if (!ReferenceEquals(_mesh, _instance))
                {
                    _instance = new Mesh
                    {
                        name = _mesh.name + " Instance",
                        vertices = _mesh.vertices,
                        bounds = _mesh.bounds
                    };
                    _mesh = _instance;
                }
                return _mesh;
            }
            set => _mesh = value;
        }
    }

    public sealed class Mesh : Object
    {
        private Vector3[] _vertices = new Vector3[0];
        private Bounds _bounds;

        /// <summary>Setting the vertices recalculates the bounds, as in Unity.</summary>
        public Vector3[] vertices
        {
            get => (Vector3[])_vertices.Clone();
            set
            {
                _vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone();
                RecalculateBounds();
            }
        }

        public Bounds bounds
        {
            get => _bounds;
            set => _bounds = value;
        }

        public void RecalculateBounds()
        {
            if (_vertices.Length == 0)
            {
                _bounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            Vector3 min = _vertices[0];
            Vector3 max = _vertices[0];
            foreach (Vector3 v in _vertices)
            {
                min = Vector3.Min(min, v);
                max = Vector3.Max(max, v);
            }
            _bounds = new Bounds((min + max) * 0.5f, max - min);
        }
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point,
        Area
    }

    public enum LightShadows
    {
        None,
        Hard,
        Soft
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
        public LightShadows shadows = LightShadows.None;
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

        public static Material skybox { get; set; }

        public static bool fog { get; set; }

        public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
    }

    /// <summary>A particle system's play state; no particles are simulated.</summary>
    public class ParticleSystem : Component
    {
        private enum State
        {
            Stopped,
            Playing,
            Paused
        }

        [NonSerialized] private State _state = State.Stopped;

        public bool isPlaying => _state == State.Playing;

        public bool isPaused => _state == State.Paused;

        public bool isStopped => _state == State.Stopped;

        public void Play(bool withChildren = true)
        {
            Apply(State.Playing, withChildren);
        }

        public void Pause(bool withChildren = true)
        {
            Apply(State.Paused, withChildren);
        }

        public void Stop(bool withChildren = true)
        {
            Apply(State.Stopped, withChildren);
        }

        private void Apply(State state, bool withChildren)
        {
            if (!withChildren)
            {
                _state = state;
                return;
            }
            foreach (ParticleSystem system in GetComponentsInChildren<ParticleSystem>(true))
            {
                system._state = state;
            }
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

        public static void DrawRay(Ray r)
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

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum GraphicsDeviceType
    {
        Direct3D11,
        Null,
        OpenGLES3,
        Metal,
        OpenGLCore,
        Direct3D12,
        Vulkan
    }

    public enum AmbientMode
    {
        Skybox,
        Trilight,
        Flat,
        Custom
    }

    /// <summary>
    /// Nine spherical-harmonic coefficients (bands 0 to 2) per colour channel, in the usual order
    /// (L00, L1-1, L10, L11, L2-2, L2-1, L20, L21, L22), with the real orthonormal basis.
    /// Evaluating gives the sum of coefficient × basis function in a direction.
    /// </summary>
    public struct SphericalHarmonicsL2
    {
        [System.Runtime.CompilerServices.InlineArray(27)]
        private struct Coefficients
        {
            private float _element;
        }

        private Coefficients _c;

        public float this[int rgb, int coefficient]
        {
            get
            {
                Check(rgb, coefficient);
                return _c[rgb * 9 + coefficient];
            }
            set
            {
                Check(rgb, coefficient);
                _c[rgb * 9 + coefficient] = value;
            }
        }

        private static void Check(int rgb, int coefficient)
        {
            if (rgb < 0 || rgb > 2 || coefficient < 0 || coefficient > 8)
            {
                throw new IndexOutOfRangeException("Invalid index " + rgb + ", " + coefficient);
            }
        }

        public void Clear()
        {
            _c = default;
        }

        /// <summary>Adds light of the same colour from every direction.</summary>
        public void AddAmbientLight(Color color)
        {
            _c[0] += color.r / Y00;
            _c[9] += color.g / Y00;
            _c[18] += color.b / Y00;
        }

        private const float Y00 = 0.2820948f;
        private const float Y1 = 0.4886025f;
        private const float Y2 = 1.0925484f;
        private const float Y20 = 0.3153916f;
        private const float Y22 = 0.5462742f;

        public void Evaluate(Vector3[] directions, Color[] results)
        {
            int count = Math.Min(directions.Length, results.Length);
            Span<float> basis = stackalloc float[9];
            for (int i = 0; i < count; i++)
            {
                Vector3 n = directions[i].normalized;
                basis[0] = Y00;
                basis[1] = Y1 * n.y;
                basis[2] = Y1 * n.z;
                basis[3] = Y1 * n.x;
                basis[4] = Y2 * n.x * n.y;
                basis[5] = Y2 * n.y * n.z;
                basis[6] = Y20 * (3f * n.z * n.z - 1f);
                basis[7] = Y2 * n.x * n.z;
                basis[8] = Y22 * (n.x * n.x - n.y * n.y);
                float r = 0f, g = 0f, b = 0f;
                for (int k = 0; k < 9; k++)
                {
                    r += _c[k] * basis[k];
                    g += _c[9 + k] * basis[k];
                    b += _c[18 + k] * basis[k];
                }
                results[i] = new Color(r, g, b, 1f);
            }
        }
    }
}
