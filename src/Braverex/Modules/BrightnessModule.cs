/*
 * Estimates the light reaching the phone's sensor without rendering anything. Ambient light from
 * the render settings is added to the direct light of each active directional, point and spot
 * light, weighted by distance, cone angle, angle of incidence and optional raycast shadowing. The
 * total becomes a 0..255 reading, and a response curve turns that reading into lux.
 * ABrightnessModule keeps the local listeners and posts AMBIENTLIGHT statuses to the remote
 * control module, throttled by a period chosen from its frequency mode.
 * BrightnessModule.UpdateBrightness runs the chain and notifies only when the value has moved.
 * Startup must run first so that the remote module, the curve and the sensor transform are set.
 */
using System.Collections.Generic;
using Braverex.Manager;
using Braverex.Modules;
using Braverex.Modules.Commands;
using UnityEngine;

namespace Braverex.Modules
{
    /**
     * Abstract Brightness Module that functions with Remote Handling.
     */
    public abstract class ABrightnessModule : ASensingModule, IBrightnessModule
    {
        private static readonly string _AMBIENTLIGHT_STATUS = "AMBIENTLIGHT";
            
        private static long _SLOW_REMOTE_NOTIFICATION_PERIOD = 1000; // 1000 ms
        private static long _MID_REMOTE_NOTIFICATION_PERIOD = 500; // 500 ms
        private static long _FAST_REMOTE_NOTIFICATION_PERIOD = 250; // 250 ms
        private static long _MAX_REMOTE_NOTIFICATION_PERIOD = 50; // 50 ms

        private HashSet<IBrightnessListener> _listeners;
        
        protected IRemoteControlModule rcModule;
        protected BraverexManager m;

        public abstract void Startup(BraverexManager manager);
        public abstract void Shutdown();
        public abstract string GetModuleInfo();
        public abstract string GetModuleVersion();
        public abstract float ReadBrightnessValue();
        public abstract void SetHasChangedAmount(int amount);

        /// <summary>
        /// The base starts with the 50 ms period. At this point rcModule is still null, so this
        /// call changes nothing and the real period is chosen on each notification.
        /// </summary>
        public ABrightnessModule() : base(_MAX_REMOTE_NOTIFICATION_PERIOD)
        {
            _listeners = new HashSet<IBrightnessListener>();
            UpdateNotificationPeriod();
        }

        /**
         *	Updates the notification period for the Brightness Module Status Values.
         */
        private void UpdateNotificationPeriod()
        {
            // Without a remote module, the period keeps whatever value it last had.
            if (rcModule != null)
            {
                // Update the remote notification period based on the remote control module's frequency mode
                switch (rcModule.GetFrequencyMode())
                {
                    case FrequencyMode.LOW:
                        RemoteNotificationPeriod = _SLOW_REMOTE_NOTIFICATION_PERIOD;
                        break;
                    case FrequencyMode.NORMAL:
                        RemoteNotificationPeriod = _MID_REMOTE_NOTIFICATION_PERIOD;
                        break;
                    case FrequencyMode.HIGH:
                        RemoteNotificationPeriod = _FAST_REMOTE_NOTIFICATION_PERIOD;
                        break;
                    case FrequencyMode.MAX:
                        RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD;
                        break;
                    // Unknown modes fall back to the fastest period, 50 ms.
                    default:
                        RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD;
                        break;
                }
            }
        }

        /**
         *	Simulation Listener Registration
         */
        public void Suscribe(IBrightnessListener listener)
        {
            // The HashSet ignores repeated registrations, so each listener is called once per
            // notification.
            _listeners.Add(listener);
        }

        public void Unsuscribe(IBrightnessListener listener)
        {
            if (_listeners.Contains(listener))
            {
                _listeners.Remove(listener);
            }
        }

        /**
         * 	Notifies all participants when brightness changes.
         */
        protected void NotifyBrightness(float value, bool forceNotification)
        {
            // The period is re-read on every notification, so a change of frequency mode applies
            // from the next value on.
            UpdateNotificationPeriod();

            // Notify local listeners first (ui, simulator, logers, etc.)
            foreach (IBrightnessListener listener in _listeners)
            {
                listener.OnBrightness(value);
            }

            // If remote usage was established, send a remote notification (if enabled)
            if (rcModule != null && (CanNotify() || forceNotification == true))
            {
                Status message = new Status(_AMBIENTLIGHT_STATUS);
                // Example: 312.6 lux is posted as the string "313".
                message.PutContents("level", Mathf.RoundToInt(value).ToString());
                rcModule.PostStatus(message);
                UpdateLastNotificationTime();
            }
        }
        
        /// <summary>
        /// The default does nothing. BrightnessModule overrides it so that the next reading is
        /// reported even if unchanged.
        /// </summary>
        public virtual void ResetStatusReporting()
        {
        }
    }

    /**
     * Brightness Module that computes the light reaching the sensor analytically from the scene lights.
     */
    public class BrightnessModule : ABrightnessModule
    {
        private const string _TAG = "AnalyticBrightness";
        /// <summary>
        /// This is in seconds of fixed time and is how often GetSceneLights rescans the scene.
        /// </summary>
        private const float LIGHT_CACHE_INTERVAL = 0.5f;

        [Header("Robot References")]
        public GameObject Smartphone;
        [Tooltip("Legacy camera reference retained for backward compatibility with existing robot prefabs (disabled automatically).")]
        public Camera LightSensorCam;
        [Tooltip("Preview texture for UI display in non-headless sessions.")]
        public RenderTexture LightSensorTexture;

        [Header("Lux Calibration")]
        public AnimationCurve LuxResponseCurve;

        [Header("Analytic Illumination Settings")]
        [Tooltip("Transform representing the sensor position and normal. If not assigned, auto-detected from LightSensorCam, smartphone_lightSensor, or Smartphone.")]
        public Transform SensorTransform;
        [Tooltip("Layers that can occlude light sources from reaching the sensor.")]
        public LayerMask OcclusionLayers = ~((1 << 2) | (1 << 7) | (1 << 9) | (1 << 10) | (1 << 11));
        [Tooltip("Whether obstacle occlusion (shadow casting) is checked for direct light sources.")]
        public bool EnableOcclusion = true;
        [Tooltip("Multiplier for directional light intensity.")]
        public float DirectionalLightMultiplier = 1f;
        [Tooltip("Multiplier for point and spot light intensity.")]
        public float PointLightMultiplier = 1f;
        [Tooltip("Multiplier for ambient lighting.")]
        public float AmbientMultiplier = 1f;

        public float LastBrightnessRawValue;
        public float LastBrightnessValue;

        private bool _firstBrightnessReported;
        private bool _createdRuntimeTexture;
        private int _changedValue = 100;

        private Light[] _cachedSceneLights;
        /// <summary>
        /// The cache is also empty at first, so the first lookup always scans.
        /// </summary>
        private float _lastLightCacheTime = -10f;

        /// <summary>
        /// These one-element buffers are reused for every ambient probe evaluation. They are static
        /// and therefore shared by all instances, which is why CalculateAmbientLight locks on them.
        /// </summary>
        private static readonly Vector3[] _sphericalHarmonicsDir = new Vector3[1];
        private static readonly Color[] _sphericalHarmonicsColor = new Color[1];

        private void Awake()
        {
            // The camera is switched off so it never renders, because brightness is computed
            // analytically.
            if (LightSensorCam != null)
            {
                LightSensorCam.enabled = false;
                LightSensorCam.targetTexture = null;
            }
        }

        public override void Startup(BraverexManager manager)
        {
            m = manager;
            if (m != null)
            {
                rcModule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));
            }

            if (LuxResponseCurve == null || LuxResponseCurve.length == 0)
            {
                LuxResponseCurve = GetDefaultLuxCurve();
            }

            // The sensor is resolved before the first reading so GetSensorPositionAndNormal has a
            // transform to use.
            ResolveSensorTransform();

            if (LightSensorCam != null)
            {
                LightSensorCam.enabled = false;
                LightSensorCam.targetTexture = null;
            }

            // Preview texture only when there is a graphics device to show it
            if (!Application.isBatchMode
                && SystemInfo.graphicsDeviceType != UnityEngine.Rendering.GraphicsDeviceType.Null
                && LightSensorTexture == null)
            {
                // This is a 16x16 target with a 16-bit depth buffer. The flag records that this
                // module owns the texture, so cleanup destroys only a texture created here.
                LightSensorTexture = new RenderTexture(16, 16, 16, UnityEngine.Experimental.Rendering.GraphicsFormat.R8G8B8A8_UNorm);
                _createdRuntimeTexture = true;
            }
        }

        public override void ResetStatusReporting()
        {
            // Clearing the flag makes UpdateBrightness report its next value even if it matches
            // the last one.
            _firstBrightnessReported = false;
        }

        public override string GetModuleInfo()
        {
            return "Analytic Brightness Module";
        }

        public override string GetModuleVersion()
        {
            return "2.0.0";
        }

        public void UpdateBrightness()
        {
            float rawValue = ReadBrightnessValue();
            float lux = SensorValueToLux(rawValue);

            // A value is reported on the first reading or when it differs by more than 0.001 lux
            // from the last reported value. The stored values are updated only here, so slow drift
            // adds up until it crosses that threshold.
            if (!_firstBrightnessReported || Mathf.Abs(lux - LastBrightnessValue) > 0.001f)
            {
                _firstBrightnessReported = true;
                // Passing false lets the remote throttle skip this value, though local listeners
                // still receive it.
                NotifyBrightness(lux, false);
                LastBrightnessValue = lux;
                LastBrightnessRawValue = rawValue;
            }
        }

        public override void Shutdown()
        {
            // Shutdown and OnDestroy both clean up. The second call finds LightSensorTexture null
            // and does nothing.
            CleanupTextures();
        }

        private void OnDestroy()
        {
            CleanupTextures();
        }

        private void CleanupTextures()
        {
            // The camera is detached first so it no longer targets a texture that is about to be
            // released.
            if (LightSensorCam != null && LightSensorCam.targetTexture == LightSensorTexture)
            {
                LightSensorCam.targetTexture = null;
            }

            if (LightSensorTexture != null)
            {
                // Release frees the GPU memory. An assigned texture is only released, while one
                // created here is also destroyed: with Destroy in play mode and DestroyImmediate
                // in edit mode, where deferred destruction is not allowed.
                LightSensorTexture.Release();
                if (_createdRuntimeTexture)
                {
                    if (Application.isPlaying)
                    {
                        Object.Destroy(LightSensorTexture);
                    }
                    else
                    {
                        Object.DestroyImmediate(LightSensorTexture);
                    }
                    _createdRuntimeTexture = false;
                }
                LightSensorTexture = null;
            }
        }

        public override float ReadBrightnessValue()
        {
            // The camera is switched off again in case something enabled it.
            if (LightSensorCam != null && LightSensorCam.enabled)
            {
                LightSensorCam.enabled = false;
            }
            return CalculateAnalyticBrightness();
        }

        /**
         *	Sums ambient light and the direct contribution of every active scene light on the sensor.
         *	Returns a value in the range 0..255.
         */
        private float CalculateAnalyticBrightness()
        {
            Vector3 sensorPosition;
            Vector3 sensorNormal;
            GetSensorPositionAndNormal(out sensorPosition, out sensorNormal);

            Color ambient = CalculateAmbientLight(sensorNormal) * AmbientMultiplier;
            float red = ambient.r;
            float green = ambient.g;
            float blue = ambient.b;

            Light[] lights = GetSceneLights();
            // The ray origin is moved 5 mm along the normal so the occlusion raycast does not
            // start inside the surface the sensor sits on.
            Vector3 rayOrigin = sensorPosition + sensorNormal * 0.005f;

            for (int i = 0; i < lights.Length; i++)
            {
                Light light = lights[i];
                // Disabled, inactive or zero-intensity lights add nothing.
                if (light == null || !light.enabled || !light.gameObject.activeInHierarchy || light.intensity <= 0f)
                {
                    continue;
                }

                Vector3 dirToLight;
                float distance;
                float attenuation = 1f;

                if (light.type == LightType.Directional)
                {
                    // A directional light shines along its forward axis, so the direction toward
                    // it is the reverse. An unbounded distance makes the occlusion ray unbounded
                    // too, and distance falloff does not apply.
                    dirToLight = -light.transform.forward;
                    distance = float.MaxValue;
                    attenuation = DirectionalLightMultiplier;
                }
                else
                {
                    // Only point and spot lights continue here; any other light type is ignored.
                    if (light.type != LightType.Point && light.type != LightType.Spot)
                    {
                        continue;
                    }

                    Vector3 toLight = light.transform.position - sensorPosition;
                    distance = toLight.magnitude;
                    // Lights beyond their range are skipped. So is a light sitting on the sensor,
                    // which would otherwise cause a division by zero below.
                    if (distance > light.range || distance <= 0.0001f)
                    {
                        continue;
                    }

                    dirToLight = toLight / distance;
                    float normalizedDistance = distance / light.range;
                    // Example: range 10 at distance 5 gives a normalized distance of 0.5 and a
                    // falloff of 0.75. The attenuation is 0.5625 / 25 = 0.0225, times the
                    // multiplier. The divisor never drops below 1, so lights closer than 1 m do
                    // not blow up.
                    float falloff = Mathf.Clamp01(1f - normalizedDistance * normalizedDistance);
                    attenuation = falloff * falloff / Mathf.Max(distance * distance, 1f) * PointLightMultiplier;

                    if (light.type == LightType.Spot)
                    {
                        // The angle is measured between the spot's forward axis and the direction
                        // from the light to the sensor. Outside the outer half-angle, the sensor
                        // gets nothing.
                        float angle = Vector3.Angle(-dirToLight, light.transform.forward);
                        float outerHalfAngle = light.spotAngle * 0.5f;
                        if (angle > outerHalfAngle)
                        {
                            continue;
                        }
                        // If no inner angle is set, 70 percent of the outer half-angle is used.
                        // Example: spotAngle 60 with inner 0 gives half-angles of 30 and 21, so a
                        // sensor at 25 degrees keeps (30 - 25) / 9, about 0.56, of the
                        // attenuation. The 0.001 floor avoids dividing by zero when the inner and
                        // outer angles are equal.
                        float innerHalfAngle = light.innerSpotAngle > 0f ? light.innerSpotAngle * 0.5f : outerHalfAngle * 0.7f;
                        attenuation *= Mathf.Clamp01((outerHalfAngle - angle) / Mathf.Max(0.001f, outerHalfAngle - innerHalfAngle));
                    }
                }

                // This is the cosine of the incidence angle. Lights behind the sensor face are
                // dropped here, before any raycast is spent on them.
                float incidence = Mathf.Max(0f, Vector3.Dot(sensorNormal, dirToLight));
                if (incidence <= 0f)
                {
                    continue;
                }

                if (EnableOcclusion && CheckOcclusion(rayOrigin, dirToLight, distance))
                {
                    continue;
                }

                // Contributions add per channel and may push a channel past 1.
                float contribution = light.intensity * attenuation * incidence;
                red += light.color.r * contribution;
                green += light.color.g * contribution;
                blue += light.color.b * contribution;
            }

            // The brightest channel is scaled to 0..255. Example: channels (0.3, 0.5, 0.2) give
            // 127.5, and any channel at 1 or above saturates at 255.
            float brightness = Mathf.Clamp(Mathf.Max(red, Mathf.Max(green, blue)) * 255f, 0f, 255f);
            // The preview gets each channel clamped separately to 0..1.
            UpdatePreviewTexture(new Color(Mathf.Clamp01(red), Mathf.Clamp01(green), Mathf.Clamp01(blue)));
            return brightness;
        }

        private Color CalculateAmbientLight(Vector3 normal)
        {
            Color ambient = Color.black;

            if (RenderSettings.ambientMode == UnityEngine.Rendering.AmbientMode.Skybox)
            {
                // The lock guards the static buffers shared between instances.
                lock (_sphericalHarmonicsDir)
                {
                    _sphericalHarmonicsDir[0] = normal;
                    // The ambient probe is evaluated in the direction of the sensor normal.
                    RenderSettings.ambientProbe.Evaluate(_sphericalHarmonicsDir, _sphericalHarmonicsColor);
                    ambient = _sphericalHarmonicsColor[0] * RenderSettings.ambientIntensity;
                }
            }
            else if (RenderSettings.ambientMode == UnityEngine.Rendering.AmbientMode.Trilight)
            {
                // For upward normals the colour blends from the equator colour to the sky colour,
                // and for downward normals toward the ground colour. Example: upFactor 0.5 gives
                // halfway between equator and sky.
                float upFactor = Vector3.Dot(normal, Vector3.up);
                Color gradient = upFactor > 0f
                    ? Color.Lerp(RenderSettings.ambientEquatorColor, RenderSettings.ambientSkyColor, upFactor)
                    : Color.Lerp(RenderSettings.ambientEquatorColor, RenderSettings.ambientGroundColor, -upFactor);
                ambient = gradient * RenderSettings.ambientIntensity;
            }
            else
            {
                // Any other mode uses the single flat ambient colour.
                ambient = RenderSettings.ambientLight * RenderSettings.ambientIntensity;
            }

            // Fall back to the sky color when the probe gives no light
            if (ambient.maxColorComponent < 0.0001f && RenderSettings.ambientSkyColor.maxColorComponent > 0.0001f)
            {
                ambient = RenderSettings.ambientSkyColor * RenderSettings.ambientIntensity;
            }

            return ambient;
        }

        private bool CheckOcclusion(Vector3 origin, Vector3 dirToLight, float maxDistance)
        {
            RaycastHit hit;
            // For finite distances the ray stops 1 cm short so the light's own collider does not
            // count as a blocker. Directional lights, whose distance is float.MaxValue, cast an
            // unbounded ray.
            float rayLength = maxDistance < 10000f ? maxDistance - 0.01f : float.MaxValue;

            if (!Physics.Raycast(origin, dirToLight, out hit, rayLength, OcclusionLayers, QueryTriggerInteraction.Ignore))
            {
                return false;
            }

            // A hit on anything outside this robot's hierarchy and not tagged BraverexAgent means
            // the light is blocked.
            if (hit.transform.root != transform.root && !hit.transform.CompareTag("BraverexAgent"))
            {
                return true;
            }

            // The ray hit the robot itself: continue it just beyond the hit point
            Vector3 resumeOrigin = hit.point + dirToLight * 0.08f;
            float remaining = rayLength - Vector3.Distance(origin, resumeOrigin);
            // At least 2 cm of ray must remain for the second cast to count.
            return remaining > 0.02f
                && Physics.Raycast(resumeOrigin, dirToLight, out hit, remaining, OcclusionLayers, QueryTriggerInteraction.Ignore)
                && hit.transform.root != transform.root
                && !hit.transform.CompareTag("BraverexAgent");
        }

        private Light[] GetSceneLights()
        {
            // Scanning the scene is costly, so the list is refreshed at most every 0.5 s of fixed
            // time. Lights added in between show up with that delay, and destroyed ones come back
            // as null and are skipped by the loop.
            if (_cachedSceneLights == null || Time.fixedTime - _lastLightCacheTime > LIGHT_CACHE_INTERVAL)
            {
                _cachedSceneLights = Object.FindObjectsByType<Light>(FindObjectsSortMode.None);
                _lastLightCacheTime = Time.fixedTime;
            }
            return _cachedSceneLights;
        }

        /// <summary>
        /// The sensor is chosen in this order: an explicitly assigned transform, then the legacy
        /// camera, then a smartphone_lightSensor direct child of Smartphone or of this object.
        /// After that, any descendant named smartphone_lightSensor or lightSensor_cam is tried,
        /// including inactive ones. As a last resort the Smartphone transform is used, or this
        /// object's own transform.
        /// </summary>
        private void ResolveSensorTransform()
        {
            if (SensorTransform != null)
            {
                return;
            }

            if (LightSensorCam != null)
            {
                SensorTransform = LightSensorCam.transform;
                return;
            }

            Transform sensor = null;
            if (Smartphone != null)
            {
                sensor = Smartphone.transform.Find("smartphone_lightSensor");
            }
            if (sensor == null)
            {
                sensor = transform.Find("smartphone_lightSensor");
            }
            if (sensor == null)
            {
                foreach (Transform child in GetComponentsInChildren<Transform>(true))
                {
                    if (child.name == "smartphone_lightSensor" || child.name == "lightSensor_cam")
                    {
                        sensor = child;
                        break;
                    }
                }
            }

            if (sensor != null)
            {
                SensorTransform = sensor;
            }
            else
            {
                SensorTransform = Smartphone != null ? Smartphone.transform : transform;
            }
        }

        private void GetSensorPositionAndNormal(out Vector3 pos, out Vector3 normal)
        {
            // A missing sensor transform is resolved here, so readings work even if Startup has
            // not resolved one.
            if (SensorTransform == null)
            {
                ResolveSensorTransform();
            }

            pos = SensorTransform.position;

            // For the legacy camera, the normal is taken as the camera's forward (viewing) axis.
            if (LightSensorCam != null && SensorTransform == LightSensorCam.transform)
            {
                normal = SensorTransform.forward;
                return;
            }
            // A named sensor child faces along its up axis. Otherwise the forward axis of the
            // Smartphone or of this object is used.
            if (SensorTransform.name.Contains("smartphone_lightSensor"))
            {
                normal = SensorTransform.up;
                return;
            }
            if (Smartphone != null)
            {
                normal = Smartphone.transform.forward;
                return;
            }
            normal = transform.forward;
        }

        private void UpdatePreviewTexture(Color color)
        {
            if (LightSensorTexture == null || !LightSensorTexture.IsCreated())
            {
                return;
            }

            // The active render target is saved and restored so other rendering is not redirected
            // into the preview.
            RenderTexture previous = RenderTexture.active;
            RenderTexture.active = LightSensorTexture;
            // The preview's colour and depth are cleared to the summed light colour.
            GL.Clear(true, true, color);
            RenderTexture.active = previous;
        }

        private float SensorValueToLux(float sensorVal)
        {
            if (LuxResponseCurve == null || LuxResponseCurve.length == 0)
            {
                LuxResponseCurve = GetDefaultLuxCurve();
            }
            // The curve scales the raw reading by a factor that depends on how bright it is.
            // Example: raw 51 gives 0.2 on the curve, so 51 * 0.6 = 30.6 lux. Raw 255 gives 255 *
            // 9.9 = 2524.5 lux.
            float normalized = sensorVal / 255f;
            return sensorVal * LuxResponseCurve.Evaluate(normalized);
        }

        public override void SetHasChangedAmount(int amount)
        {
            _changedValue = amount;
        }

        private static AnimationCurve GetDefaultLuxCurve()
        {
            return new AnimationCurve(new Keyframe[]
            {
                new Keyframe(0f, 0f),
                new Keyframe(0.1f, 0.75f),
                new Keyframe(0.2f, 0.6f),
                new Keyframe(0.3f, 0.5f),
                new Keyframe(0.6f, 0.6f),
                new Keyframe(0.7f, 0.7f),
                new Keyframe(0.8f, 0.94f),
                new Keyframe(0.91f, 1.17f),
                new Keyframe(0.95f, 2.23f),
                new Keyframe(1f, 9.9f)
            });
        }
    }
}
