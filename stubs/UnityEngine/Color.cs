// Stand-in for Unity: colours (Color, Color32) and HTML colour parsing (ColorUtility).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Color also has +, - and / operators, a Color-by-Color product, grayscale, linear and
    /// gamma, and HSVToRGB; this stub has none of them, and its only arithmetic is multiplying by a
    /// float.
    /// </summary>
    [Serializable]
    public struct Color : IEquatable<Color>, IFormattable
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = 1f;
        }

        public static Color red => new Color(1f, 0f, 0f, 1f);
        public static Color green => new Color(0f, 1f, 0f, 1f);
        public static Color blue => new Color(0f, 0f, 1f, 1f);
        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color black => new Color(0f, 0f, 0f, 1f);
        public static Color yellow => new Color(1f, 0.92156863f, 0.015686275f, 1f);
        public static Color cyan => new Color(0f, 1f, 1f, 1f);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1f);

        public float maxColorComponent => Math.Max(Math.Max(r, g), b);

        public static Color Lerp(Color a, Color b, float t)
        {
            return LerpUnclamped(a, b, Mathf.Clamp01(t));
        }

        public static Color LerpUnclamped(Color a, Color b, float t)
        {
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public static void RGBToHSV(Color rgbColor, out float H, out float S, out float V)
        {
            float max = Math.Max(rgbColor.r, Math.Max(rgbColor.g, rgbColor.b));
            float min = Math.Min(rgbColor.r, Math.Min(rgbColor.g, rgbColor.b));
            float delta = max - min;
            V = max;
            S = max > 0f ? delta / max : 0f;
            if (delta <= 0f)
            {
                H = 0f;
                return;
            }
            float h;
            if (max == rgbColor.r)
            {
                h = (rgbColor.g - rgbColor.b) / delta;
            }
            else if (max == rgbColor.g)
            {
                h = 2f + (rgbColor.b - rgbColor.r) / delta;
            }
            else
            {
                h = 4f + (rgbColor.r - rgbColor.g) / delta;
            }
            h /= 6f;
            if (h < 0f)
            {
                h += 1f;
            }
            H = h;
        }

        public static Color operator *(Color a, float b) => new Color(a.r * b, a.g * b, a.b * b, a.a * b);

        public static bool operator ==(Color lhs, Color rhs) => (Vector4)lhs == (Vector4)rhs;
        public static bool operator !=(Color lhs, Color rhs) => !(lhs == rhs);

        public static implicit operator Vector4(Color c) => new Vector4(c.r, c.g, c.b, c.a);

        public bool Equals(Color other) => r == other.r && g == other.g && b == other.b && a == other.a;
        public override bool Equals(object other) => other is Color c && Equals(c);
        public override int GetHashCode() => ((Vector4)this).GetHashCode();

        public override string ToString() => ToString(null, null);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            if (string.IsNullOrEmpty(format))
            {
                format = "F3";
            }
            if (formatProvider == null)
            {
                formatProvider = CultureInfo.InvariantCulture.NumberFormat;
            }
            return "RGBA(" + r.ToString(format, formatProvider) + ", " + g.ToString(format, formatProvider) + ", "
                + b.ToString(format, formatProvider) + ", " + a.ToString(format, formatProvider) + ")";
        }
    }

    /// <summary>
    /// Here a Color32 converts only to Color, while Unity's Color32 can also be made implicitly
    /// from a Color and has Lerp and LerpUnclamped.
    /// </summary>
    [Serializable]
    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    /// <summary>
    /// Unity's ColorUtility also formats colours with ToHtmlStringRGB and ToHtmlStringRGBA; this
    /// one can only parse them.
    /// </summary>
    public static class ColorUtility
    {
        private static readonly Dictionary<string, uint> NamedColors = new Dictionary<string, uint>(StringComparer.OrdinalIgnoreCase)
        {
            { "red", 0xFF0000FF },
            { "cyan", 0x00FFFFFF },
            { "blue", 0x0000FFFF },
            { "darkblue", 0x0000A0FF },
            { "lightblue", 0xADD8E6FF },
            { "purple", 0x800080FF },
            { "yellow", 0xFFFF00FF },
            { "lime", 0x00FF00FF },
            { "fuchsia", 0xFF00FFFF },
            { "white", 0xFFFFFFFF },
            { "silver", 0xC0C0C0FF },
            { "grey", 0x808080FF },
            { "black", 0x000000FF },
            { "orange", 0xFFA500FF },
            { "brown", 0xA52A2AFF },
            { "maroon", 0x800000FF },
            { "green", 0x008000FF },
            { "olive", 0x808000FF },
            { "navy", 0x000080FF },
            { "teal", 0x008080FF },
            { "aqua", 0x00FFFFFF },
            { "magenta", 0xFF00FFFF },
        };

        /// Parses "#RGB", "#RRGGBB", "#RGBA", "#RRGGBBAA" or a colour name (case-insensitive).
        /// On failure returns false and leaves color as (0, 0, 0, 0).
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color(0f, 0f, 0f, 0f);
            if (string.IsNullOrEmpty(htmlString))
            {
                return false;
            }
            uint rgba;
            if (htmlString[0] == '#')
            {
                string hex = htmlString.Substring(1);
                if (!IsHex(hex))
                {
                    return false;
                }
                if (hex.Length == 3 || hex.Length == 4)
                {
                    string expanded = "";
                    foreach (char c in hex)
                    {
                        expanded += new string(c, 2);
                    }
                    hex = expanded;
                }
                if (hex.Length == 6)
                {
                    hex += "FF";
                }
                if (hex.Length != 8)
                {
                    return false;
                }
                rgba = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            else if (!NamedColors.TryGetValue(htmlString, out rgba))
            {
                return false;
            }
            color = new Color32((byte)(rgba >> 24), (byte)(rgba >> 16), (byte)(rgba >> 8), (byte)rgba);
            return true;
        }

        private static bool IsHex(string s)
        {
            if (s.Length == 0)
            {
                return false;
            }
            foreach (char c in s)
            {
                bool ok = (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
                if (!ok)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
