// Stand-in for Unity: Camera with real projection math, Ray, and the per-frame rendering, which
// only fills each target texture with the camera's background colour (no geometry is drawn).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        private Vector3 _origin;
        private Vector3 _direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            _origin = origin;
            _direction = direction.normalized;
        }

        public Vector3 origin
        {
            get => _origin;
            set => _origin = value;
        }

        /// <summary>Always unit length, as in Unity.</summary>
        public Vector3 direction
        {
            get => _direction;
            set => _direction = value.normalized;
        }
    }

    /// <summary>
    /// A camera looks along its transform's forward (+Z) axis, with +X right and +Y up on screen.
    /// Viewport coordinates run from (0, 0) at the bottom left to (1, 1) at the top right; their z
    /// is the distance in front of the camera along its forward axis, in world units. The
    /// transform's scale is ignored. Without a target texture the camera covers the screen
    /// (<see cref="Screen.width"/> × <see cref="Screen.height"/>).
    /// </summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);

        private RenderTexture _targetTexture;
        private float _aspect = -1f;

        // What the last fill wrote, so an unchanged camera does not refill its texture each frame.
        [NonSerialized] private RenderTexture _filledTexture;
        [NonSerialized] private long _filledVersion = -1;
        [NonSerialized] private Color _filledColor;

        /// <summary>The first enabled camera tagged MainCamera in the loaded scenes, or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera camera in EngineLoop.AllComponents<Camera>())
                {
                    if (camera != null && camera.enabled && camera.CompareTag("MainCamera"))
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        public RenderTexture targetTexture
        {
            get => _targetTexture;
            set
            {
                _targetTexture = value;
                _filledTexture = null;
            }
        }

        public int pixelWidth => _targetTexture != null ? _targetTexture.width : Screen.width;

        public int pixelHeight => _targetTexture != null ? _targetTexture.height : Screen.height;

        /// <summary>Width over height: the pixel size's ratio until set, then the set value.</summary>
        public float aspect
        {
            get => _aspect > 0f ? _aspect : (float)pixelWidth / Math.Max(1, pixelHeight);
            set => _aspect = value;
        }

        // --- Projection -------------------------------------------------------------------------

        private Vector3 ToLocal(Vector3 world)
        {
            return Quaternion.Inverse(transform.rotation) * (world - transform.position);
        }

        private Vector3 ToWorld(Vector3 local)
        {
            return transform.position + transform.rotation * local;
        }

        /// <summary>Half the view's height at one unit of distance (perspective).</summary>
        private float TanHalfFov => Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = ToLocal(position);
            float halfHeight = orthographic ? orthographicSize : local.z * TanHalfFov;
            float halfWidth = halfHeight * aspect;
            return new Vector3(0.5f + 0.5f * local.x / halfWidth, 0.5f + 0.5f * local.y / halfHeight, local.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographic ? orthographicSize : position.z * TanHalfFov;
            float halfWidth = halfHeight * aspect;
            Vector3 local = new Vector3((position.x * 2f - 1f) * halfWidth, (position.y * 2f - 1f) * halfHeight, position.z);
            return ToWorld(local);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }

        /// <summary>
        /// A ray from the near clip plane through the viewport point: away from the camera's
        /// position in perspective, along the forward axis in orthographic mode.
        /// </summary>
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 direction = orthographic ? transform.rotation * Vector3.forward : origin - transform.position;
            return new Ray(origin, direction);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }

        // --- Rendering --------------------------------------------------------------------------

        /// <summary>
        /// Renders the camera once: its target texture is filled with the background colour. A
        /// camera without a target texture renders to the screen, which keeps no pixels here.
        /// </summary>
        public void Render()
        {
            RenderTexture target = _targetTexture;
            if (target == null)
            {
                return;
            }
            if (ReferenceEquals(target, _filledTexture) && target.version == _filledVersion
                && target.IsCreated() && _filledColor == backgroundColor)
            {
                return;
            }
            target.Create();
            target.FillStandIn(backgroundColor);
            _filledTexture = target;
            _filledVersion = target.version;
            _filledColor = backgroundColor;
        }

        /// <summary>Called by the frame loop after LateUpdate: renders every enabled camera with a target texture, by depth.</summary>
        internal static void RenderAllStandIn()
        {
            List<Camera> cameras = null;
            foreach (Camera camera in EngineLoop.AllComponents<Camera>())
            {
                if (camera != null && camera.enabled && camera._targetTexture != null)
                {
                    (cameras ??= new List<Camera>()).Add(camera);
                }
            }
            if (cameras == null)
            {
                return;
            }
            foreach (Camera camera in cameras.OrderBy(c => c.depth))
            {
                camera.Render();
            }
        }
    }
}
