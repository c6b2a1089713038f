/*
 * Detects the scene's DetectableObjects in the phone camera's view, as a trained detector on the
 * phone would report them. Each scan (UpdateDetection) checks every active DetectableObject
 * against its own limits: distance from the camera, rotation relative to the camera, the share of
 * its collider that the camera sees, and its size in the image. Those that pass are reported with
 * their box in image pixels (centre, y from the top) and a confidence between their minimum and
 * maximum that grows with the visible share. A scan that finds nothing reports the empty status
 * once SetLostThreshold's number of empty scans in a row is reached.
 */
using Braverex.Manager;
using Braverex.Simulator;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Modules
{
    public class ObjectDetectionModule : AObjectDetectionModule
    {
        public Camera SmartphoneCamera;

        /// <summary>
        /// Empty scans in a row before the empty status is reported; 1 reports the first one.
        /// </summary>
        private int _lostThreshold = 1;
        private int _emptyScans;

        /// <summary>
        /// The collider's box is cut into 3 by 3 by 3 cells, and the camera is checked to see
        /// each cell's centre, which lies inside the box so a ray towards it meets the box first.
        /// </summary>
        private const int _SAMPLES_PER_AXIS = 3;

        public override string GetModuleInfo()
        {
            return "Unity Object Detection Module";
        }

        public override string GetModuleVersion()
        {
            return "1.0.0";
        }

        public override void SetLostThreshold(int threshold)
        {
            _lostThreshold = threshold;
        }

        public override void Startup(BraverexManager manager)
        {
            m = manager;
            rcModule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));
            _emptyScans = 0;
        }

        /// <summary>
        /// Stops the remote statuses; local listeners still get later scans' objects.
        /// </summary>
        public override void Shutdown()
        {
            rcModule = null;
        }

        /// <summary>
        /// The frame id of the statuses is the sim time of the scan in milliseconds.
        /// </summary>
        public void UpdateDetection()
        {
            List<DetectedObject> detectedObjects = new List<DetectedObject>();
            foreach (DetectableObject detectable in FindObjectsByType<DetectableObject>(FindObjectsSortMode.None))
            {
                DetectedObject detected = Detect(detectable);
                if (detected != null)
                {
                    detectedObjects.Add(detected);
                }
            }

            if (detectedObjects.Count > 0)
            {
                _emptyScans = 0;
            }
            else
            {
                _emptyScans++;
                if (_emptyScans < _lostThreshold) return;
            }

            NotifyObjectsDetected(detectedObjects, BraverexSimTime.CurrentTimeMillis.ToString());
        }

        /// <summary>
        /// Returns null when the object fails one of its limits. Distance is measured from the
        /// camera to the collider's centre in world units. Rotation is the object's rotation in
        /// the camera's frame as signed Euler angles, so (0, 0, 0) means turned as the camera is,
        /// and each axis must lie within MinDetectionRotation..MaxDetectionRotation. The size is
        /// the box of the collider's projected corners, clipped to the image, and both its sides
        /// must be at least MinSize pixels.
        /// </summary>
        private DetectedObject Detect(DetectableObject detectable)
        {
            Collider detectableCollider = detectable.DetectableCollider;
            if (detectableCollider == null || !detectableCollider.enabled) return null;

            Transform cameraTransform = SmartphoneCamera.transform;
            Bounds bounds = detectableCollider.bounds;

            float distance = Vector3.Distance(cameraTransform.position, bounds.center);
            if (distance > detectable.MaxDistance) return null;

            Vector3 rotation = (Quaternion.Inverse(cameraTransform.rotation) * detectable.transform.rotation).eulerAngles;
            rotation = new Vector3(Mathf.DeltaAngle(0, rotation.x), Mathf.DeltaAngle(0, rotation.y), Mathf.DeltaAngle(0, rotation.z));
            if (rotation.x < detectable.MinDetectionRotation.x || rotation.x > detectable.MaxDetectionRotation.x ||
                rotation.y < detectable.MinDetectionRotation.y || rotation.y > detectable.MaxDetectionRotation.y ||
                rotation.z < detectable.MinDetectionRotation.z || rotation.z > detectable.MaxDetectionRotation.z)
            {
                return null;
            }

            float visibleShare = VisibleShare(detectableCollider, bounds);
            if (visibleShare <= 0 || visibleShare < detectable.MinVisiblePercent) return null;

            // Viewport box of the corners in front of the camera, clipped to the view.
            Vector2 min = new Vector2(1, 1);
            Vector2 max = new Vector2(0, 0);
            for (int corner = 0; corner < 8; corner++)
            {
                Vector3 point = new Vector3(
                    (corner & 1) == 0 ? bounds.min.x : bounds.max.x,
                    (corner & 2) == 0 ? bounds.min.y : bounds.max.y,
                    (corner & 4) == 0 ? bounds.min.z : bounds.max.z);
                Vector3 viewport = SmartphoneCamera.WorldToViewportPoint(point);
                if (viewport.z <= 0) continue;
                Vector2 clipped = new Vector2(Mathf.Clamp01(viewport.x), Mathf.Clamp01(viewport.y));
                min = Vector2.Min(min, clipped);
                max = Vector2.Max(max, clipped);
            }

            int width = Mathf.RoundToInt((max.x - min.x) * SmartphoneCamera.pixelWidth);
            int height = Mathf.RoundToInt((max.y - min.y) * SmartphoneCamera.pixelHeight);
            if (width < detectable.MinSize || height < detectable.MinSize) return null;

            // Image rows count from the top, so the viewport's y is turned over.
            Vector2Int position = new Vector2Int(
                Mathf.RoundToInt((min.x + max.x) / 2 * SmartphoneCamera.pixelWidth),
                Mathf.RoundToInt((1 - (min.y + max.y) / 2) * SmartphoneCamera.pixelHeight));
            float confidence = Mathf.Lerp(detectable.minConfidence, detectable.maxConfidence, visibleShare);

            return new DetectedObject(detectable, position, new Vector2Int(width, height), Mathf.RoundToInt(distance), confidence);
        }

        /// <summary>
        /// The share of the cell centres of the collider's box that lie in the view, within the
        /// clip planes, with the collider the first thing a ray from the camera towards them hits.
        /// Example: an object half hidden behind a wall gives about 0.5.
        /// </summary>
        private float VisibleShare(Collider detectableCollider, Bounds bounds)
        {
            Vector3 origin = SmartphoneCamera.transform.position;
            int visible = 0;
            int total = 0;
            for (int i = 0; i < _SAMPLES_PER_AXIS; i++)
            {
                for (int j = 0; j < _SAMPLES_PER_AXIS; j++)
                {
                    for (int k = 0; k < _SAMPLES_PER_AXIS; k++)
                    {
                        total++;
                        Vector3 point = bounds.min + Vector3.Scale(bounds.size, new Vector3(i + 0.5f, j + 0.5f, k + 0.5f) / _SAMPLES_PER_AXIS);
                        Vector3 viewport = SmartphoneCamera.WorldToViewportPoint(point);
                        if (viewport.z < SmartphoneCamera.nearClipPlane || viewport.z > SmartphoneCamera.farClipPlane ||
                            viewport.x < 0 || viewport.x > 1 || viewport.y < 0 || viewport.y > 1)
                        {
                            continue;
                        }

                        if (Physics.Raycast(origin, point - origin, out RaycastHit hit, SmartphoneCamera.farClipPlane) &&
                            hit.collider == detectableCollider)
                        {
                            visible++;
                        }
                    }
                }
            }
            return (float)visible / total;
        }
    }
}
