/*
 * Finds red, green, blue and custom-coloured objects by casting a grid of rays from the phone
 * camera, and turns each colour's hits into one blob with a size and centre in viewport units of 0
 * to 100. Startup stores the manager and remote control module and marks every blob hidden.
 * UpdateScan, called repeatedly after that, casts the rays, groups the hit points by material
 * colour and computes each blob's bounding box. It then reports blobs that are seen and blobs that
 * vanished, and updates the notification time shared through CanNotify and
 * UpdateLastNotificationTime.
 */
using Braverex.Manager;
using Braverex.Modules;
using Braverex.Simulator;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Modules
{
    public class BlobTrackingModule : ABlobTrackingModule
    {
        /// <summary>
        /// Each colour keeps one Blob instance for the module's lifetime, and UpdateScan rewrites
        /// its size, centre and timestamp in place on every scan.
        /// </summary>
        public Blob redBlob = new Blob(BlobColor.RED, new Vector2(0, 0), 0, true, false, 0);
        
        public Blob greenBlob = new Blob(BlobColor.GREEN, new Vector2(0, 0), 0, true, false, 0);
        
        public Blob blueBlob = new Blob(BlobColor.BLUE, new Vector2(0, 0), 0, true, false, 0);
        
        public Blob customBlob = new Blob(BlobColor.CUSTOM, new Vector2(0, 0), 0, true, false, 0);
        /// <summary>
        /// Holds each blob's visibility from the previous scan. Startup fills it, so UpdateScan
        /// throws on lookup if Startup has not run, and a second Startup throws on the duplicate
        /// keys.
        /// </summary>
        private Dictionary<Blob, bool> visibleBlob = new Dictionary<Blob, bool>();

        /// <summary>
        /// Rays skip the layers in this mask, because the raycast uses its bitwise complement.
        /// </summary>
        public LayerMask IgnoredLayers;
        public Camera SmartphoneCamera;
        public int distThresh = 1;
        public bool detectRed = true;
        public bool detectGreen = true;
        public bool detectBlue = true;
        public bool detectCustom = true;

        public bool debugRaycasts;
        public bool FlipPhoneCamera;
        
        /// <summary>
        /// Sets the ray grid density. UpdateScan casts only the first 80% of the columns and rows,
        /// so 50 gives 40 by 40 rays.
        /// </summary>
        [Range(1, 100)] public int xScanRes = 50; 
        [Range(1, 100)] public int yScanRes = 50; 
    
        /// <summary>
        /// These flags decide which colour buckets collect hits in UpdateScan. A disabled colour
        /// gathers no points, so a blob that was visible reports its disappearance on the next
        /// scan.
        /// </summary>
        public override void ConfigureDetection(bool detectRed, bool detectGreen, bool detectBlue, bool detectCustom)
        {
            this.detectRed = detectRed;
            this.detectGreen = detectGreen;
            this.detectBlue = detectBlue;
            this.detectCustom = detectCustom;
        }

        public override string GetModuleInfo()
        {
            return "Unity Blob Tracking Module";
        }

        public override string GetModuleVersion()
        {
            return "1.0.0";
        }

        public override void SetThreshold(int th, int min_area)
        {
        }

        public override void Shutdown()
        {
        }

        /// <summary>
        /// Must run once before UpdateScan: it stores the manager, fetches the remote control
        /// module from it and registers all four blobs as not visible.
        /// </summary>
        public override void Startup(BraverexManager manager)
        {
            m = manager;
            
            rcModule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));
            
            visibleBlob.Add(redBlob, false);
            visibleBlob.Add(blueBlob, false);
            visibleBlob.Add(greenBlob, false);
            visibleBlob.Add(customBlob, false);
        }

        public void UpdateScan()
        {
            RaycastHit hit;
    
            float angleStepX = 0; 
            float angleStepY = 0; 
            float fov = 0; 
            float verticalFov = 0; 
    
            if (xScanRes >= 1)
            {
                // This holds half the vertical field of view in radians, and the next line turns
                // it into the horizontal field of view through the aspect ratio. Example: 60
                // degrees vertical with aspect 0.5 gives 2 × atan(tan 30° × 0.5) ≈ 32.2 degrees.
                float halfFovRadians = SmartphoneCamera.fieldOfView * Mathf.Deg2Rad / 2; 
                float radFOV = 2 * Mathf.Atan(Mathf.Tan(halfFovRadians) * SmartphoneCamera.aspect);
                fov = (Mathf.Rad2Deg * radFOV);
                // Each step divides its own field of view (horizontal for columns, vertical for
                // rows) by the resolution minus one. With 60 degrees and 50, that is about 1.22
                // degrees per row.
                angleStepX = fov / (xScanRes - 1); 
            }
            if (yScanRes >= 1)
            {
                verticalFov = SmartphoneCamera.fieldOfView;
                angleStepY = SmartphoneCamera.fieldOfView / (yScanRes - 1); 
            }

            // Built fresh on every scan and keyed by the four blob fields, so no points carry over
            // between scans.
            Dictionary<Blob, List<Vector2>> points = new Dictionary<Blob, List<Vector2>>();
            points.Add(redBlob, new List<Vector2>());
            points.Add(blueBlob, new List<Vector2>());
            points.Add(greenBlob, new List<Vector2>());
            points.Add(customBlob, new List<Vector2>());

            // Columns start at +fov/2 and step down by angleStepX. The count is xScanRes minus a
            // fifth of it (integer division), with a minimum of one.
            for (int i = 0; i < Math.Max(1, (xScanRes - xScanRes / 5)); i++)
            {
                for (int j = 0; j < Math.Max(1, (yScanRes - yScanRes / 5)); j++)
                {
                    // Pitch about the camera's right axis is applied to forward first, then yaw
                    // about its up axis. Both axes come from the camera transform in world space.
                    Vector3 rayDir = 
                        Quaternion.AngleAxis(fov / 2 - angleStepX * i, SmartphoneCamera.transform.up) * 
                        Quaternion.AngleAxis(verticalFov / 2 - angleStepY * j, SmartphoneCamera.transform.right) *
                        SmartphoneCamera.transform.forward;
                    
                    // Hits are limited to the far clip plane, so only objects within the camera's
                    // render range count.
                    if (Physics.Raycast (SmartphoneCamera.transform.position, rayDir, out hit, SmartphoneCamera.farClipPlane, ~IgnoredLayers)) 
                    {
                        // Only tagged objects with a Renderer count, since the colour test reads
                        // their material.
                        if (hit.transform.gameObject.tag == "Interactable")
                        {
                            if (hit.transform.gameObject.GetComponent<Renderer>() != null)
                            {
                                Vector3 Viewpos = SmartphoneCamera.WorldToViewportPoint(hit.point);

                                // Viewport x stays left to right while y is inverted so that 0 is
                                // the top, and both are clamped and scaled to 0..100. Example:
                                // viewport (0.25, 0.8) becomes (25, 20), and with FlipPhoneCamera
                                // the x becomes 75.
                                Vector2 pos = new Vector2(
                                    Mathf.Clamp(Viewpos.x, 0, 1) * 100, 
                                    Mathf.Clamp(1 - Viewpos.y, 0, 1) * 100);

                                if (FlipPhoneCamera)
                                {
                                    pos.x = 100 - pos.x; 
                                }
                                
                                // Reads the shared material's _Color property. The colour tests
                                // below are independent ifs, so a colour inside several ranges
                                // adds the same point to several buckets.
                                Color objectColour = hit.transform.gameObject.GetComponent<Renderer>().sharedMaterial.GetColor("_Color");
                        
                                List<Vector2> blobPoints;
                                
                                if (BlobColor.RED.IsInColorRange(objectColour) && detectRed)
                                {
                                    // The lookup always succeeds because all four blobs were added
                                    // to points above.
                                    points.TryGetValue(redBlob, out blobPoints);
                                    
                                    blobPoints.Add(pos);
                                    if (debugRaycasts)
                                    {
                                        Debug.DrawLine(SmartphoneCamera.transform.position, hit.point, objectColour);
                                    }
                                }
                                if (BlobColor.BLUE.IsInColorRange(objectColour) && detectBlue)
                                {
                                    points.TryGetValue(blueBlob, out blobPoints);
                                    
                                    blobPoints.Add(pos);
                                    if (debugRaycasts)
                                    {
                                        Debug.DrawLine(SmartphoneCamera.transform.position, hit.point, objectColour);
                                    }
                                }
                                if (BlobColor.GREEN.IsInColorRange(objectColour) && detectGreen)
                                {
                                    points.TryGetValue(greenBlob, out blobPoints);

                                    blobPoints.Add(pos);
                                    if (debugRaycasts) { Debug.DrawLine(SmartphoneCamera.transform.position, hit.point, objectColour); }
                                }
                                if (BlobColor.CUSTOM.IsInColorRange(objectColour) && detectCustom)
                                {
                                    points.TryGetValue(customBlob, out blobPoints);
                                    
                                    blobPoints.Add(pos);
                                    if (debugRaycasts)
                                    {
                                        Debug.DrawLine(SmartphoneCamera.transform.position, hit.point, objectColour);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Set when at least one blob change should be reported, so the notification time is
            // updated once per scan rather than once per blob.
            var needsNotification = false;
            
            foreach (Blob blob in points.Keys)
            {
                Vector2 minBound = Vector2.positiveInfinity;
                Vector2 maxBound = Vector2.negativeInfinity;
            
                points.TryGetValue(blob, out var blobPoints);
                
                if (blobPoints.Count > 0)
                {
                    foreach (Vector2 value in blobPoints)
                    {
                        minBound = Vector2.Min(value, minBound);
                        maxBound = Vector2.Max(value, maxBound);
                    }

                    var bounds = new Vector4(minBound.x, minBound.y, maxBound.x, maxBound.y);

                    // Width and height are at least 1, so a single hit still gives a non-zero
                    // extent. Example: points spanning x 20..40 and y 10..30 give width 20, height
                    // 20 and centre (30, 20).
                    var width = Mathf.Max(1, maxBound.x - minBound.x);
                    var height = Mathf.Max(1, maxBound.y - minBound.y);
                    blob.SetSizeFromDimensions(width, height);
                    blob.SetX(Mathf.RoundToInt(width / 2 + bounds.x));
                    blob.SetY(Mathf.RoundToInt(height / 2 + bounds.y));
                    // The frame timestamp only advances on scans where this colour was seen.
                    blob.SetFrameTimestamp(BraverexSimTime.CurrentTimeMillis);
                }
                else
                {
                    // An empty bucket zeroes the blob, so the size check below treats it as not
                    // visible.
                    blob.SetSizeFromDimensions(0, 0);
                    blob.SetX(0);
                    blob.SetY(0);
                }

                // When visible, tracking is reported on every scan that sees the blob, while
                // needsNotification depends on CanNotify. When not visible, disappearance is
                // reported only on the visible-to-hidden change, so it fires once until the blob
                // is seen again.
                if (blob.GetSize() > 0)
                {
                    if (!visibleBlob[blob])
                    {
                        visibleBlob[blob] = true;
                    }

                    NotifyTrackingBlob(blob);
                    if (CanNotify())
                    {
                        needsNotification = true;
                    }
                }
                else 
                {
                    if (visibleBlob[blob])
                    {
                        visibleBlob[blob] = false;
                        blob.SetSizeFromDimensions(0, 0);
                        blob.SetX(0);
                        blob.SetY(0);

                        NotifyBlobDisappear(blob.GetColor());
                        needsNotification = true;
                    }
                }
            }

            if (needsNotification)
            {
                UpdateLastNotificationTime();
            }
        }
    }
}
