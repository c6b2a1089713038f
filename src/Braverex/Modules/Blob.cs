/*
 * One coloured blob seen by blob tracking: its colour, its centre and size in the units of the
 * view it was found in, and the time of the frame it was last seen in. The tracking module keeps
 * one instance per colour and rewrites it on every scan, so instances compare by reference.
 */
using UnityEngine;

namespace Braverex.Modules
{
    public class Blob
    {
        private readonly BlobColor _color;
        private int _x;
        private int _y;
        private int _size;

        /// <summary>
        /// True when the centre and size are relative to the view (0 to 100 across it) rather
        /// than in pixels.
        /// </summary>
        private readonly bool _relative;

        /// <summary>
        /// True when the view the blob was found in is mirrored left to right.
        /// </summary>
        private readonly bool _mirrored;

        private long _frameTimestamp;

        /// <summary>
        /// The centre is rounded to whole units, as SetX and SetY take it.
        /// </summary>
        public Blob(BlobColor color, Vector2 center, int size, bool relative, bool mirrored, long frameTimestamp)
        {
            _color = color;
            _x = Mathf.RoundToInt(center.x);
            _y = Mathf.RoundToInt(center.y);
            _size = size;
            _relative = relative;
            _mirrored = mirrored;
            _frameTimestamp = frameTimestamp;
        }

        public BlobColor GetColor()
        {
            return _color;
        }

        public int GetX()
        {
            return _x;
        }

        public void SetX(int x)
        {
            _x = x;
        }

        public int GetY()
        {
            return _y;
        }

        public void SetY(int y)
        {
            _y = y;
        }

        /// <summary>
        /// The area of the blob's box: width 20 and height 10 give 200. A size of 0 means the blob
        /// is not in view.
        /// </summary>
        public int GetSize()
        {
            return _size;
        }

        public void SetSizeFromDimensions(float width, float height)
        {
            _size = Mathf.RoundToInt(width * height);
        }

        public long GetFrameTimestamp()
        {
            return _frameTimestamp;
        }

        public void SetFrameTimestamp(long frameTimestamp)
        {
            _frameTimestamp = frameTimestamp;
        }
    }
}
