/*
 * The colours that blob tracking looks for, and the test of a material colour against each
 * colour's range. A range is a band of hues on Unity's 0 to 1 hue circle, plus a minimum
 * saturation and brightness shared by all colours, so greys, white and black match none. RED
 * wraps around hue 0, GREEN and BLUE sit around a third and two thirds of the circle, and CUSTOM
 * is yellow.
 */
using UnityEngine;

namespace Braverex.Modules
{
    public enum BlobColor
    {
        RED,
        GREEN,
        BLUE,
        CUSTOM
    }

    public static class BlobColorExtensions
    {
        /// <summary>
        /// Lowest and highest hue of each colour, in BlobColor order. A lowest hue above the
        /// highest means the band wraps around 0, as red's does.
        /// </summary>
        private static readonly float[] _minHue = { 0.95f, 0.25f, 0.55f, 0.12f };
        private static readonly float[] _maxHue = { 0.05f, 0.45f, 0.72f, 0.20f };

        private const float _MIN_SATURATION = 0.5f;
        private const float _MIN_VALUE = 0.3f;

        /// <summary>
        /// Example: (1, 0, 0) and (0.8, 0.1, 0.1) are RED; (0.5, 0.5, 0.5) is no colour, having no
        /// saturation; (1, 0.8, 0) is CUSTOM.
        /// </summary>
        public static bool IsInColorRange(this BlobColor blobColor, Color color)
        {
            Color.RGBToHSV(color, out float hue, out float saturation, out float value);
            if (saturation < _MIN_SATURATION || value < _MIN_VALUE)
            {
                return false;
            }

            float min = _minHue[(int)blobColor];
            float max = _maxHue[(int)blobColor];
            if (min <= max)
            {
                return hue >= min && hue <= max;
            }
            return hue >= min || hue <= max;
        }
    }
}
