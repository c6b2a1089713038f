/*
 * Holds one detection result: the DetectableObject found, plus its integer position, size,
 * distance and a confidence. AObjectDetectionModule turns the position, size and confidence into
 * status fields. The parameterless constructor sets all numbers to zero and leaves no object.
 */
using System;
using UnityEngine;

namespace Braverex.Modules
{
    [Serializable]
    public class DetectedObject
    {
        public DetectableObject ObjectInfo;

        public Vector2Int Position;

        public Vector2Int Size;

        public int Distance;

        public float Confidence;

        public DetectedObject()
        {
            this.ObjectInfo = null;
            this.Position = new Vector2Int(0, 0);
            this.Size = new Vector2Int(0, 0);
            this.Distance = 0;
            this.Confidence = 0;
        }

        public DetectedObject(DetectableObject objectInfo, Vector2Int position, Vector2Int size, int distance, float confidence)
        {
            this.ObjectInfo = objectInfo;
            this.Position = position;
            this.Size = size;
            this.Distance = distance;
            this.Confidence = confidence;
        }

        /// <summary>
        /// Two results are equal when their ObjectInfo game objects share a name, even as different
        /// instances; otherwise reference equality decides.
        /// </summary>
        override public bool Equals(System.Object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            if (((DetectedObject)obj).ObjectInfo != null && ObjectInfo != null &&
                ((DetectedObject)obj).ObjectInfo.gameObject.name == ObjectInfo.gameObject.name)
            {
                return true;
            }

            return base.Equals(obj);
        }

        override public int GetHashCode()
        {
            return ObjectInfo != null ? ObjectInfo.gameObject.name.GetHashCode() : base.GetHashCode();
        }
    }
}
