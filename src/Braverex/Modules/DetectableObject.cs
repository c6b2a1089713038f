/*
 * Inspector settings for an object that can be detected: a name, its collider, an allowed rotation
 * range, minimum visible share and size, maximum distance, and a confidence range of 0 to 1.
 */
using UnityEngine;

namespace Braverex.Modules
{
    public class DetectableObject : MonoBehaviour
    {
        public string Name;

        public Vector3 MinDetectionRotation;

        public Vector3 MaxDetectionRotation;

        public Collider DetectableCollider;

        [Range(0, 1)]
        public float MinVisiblePercent;

        public int MinSize;
        public int MaxDistance;

        [Range(0, 1)]
        public float minConfidence;

        [Range(0, 1)]
        public float maxConfidence;
    }
}
