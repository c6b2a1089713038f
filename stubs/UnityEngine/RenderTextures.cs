// Stand-in for Unity: textures with real pixels (Texture2D, RenderTexture), Sprite, Graphics.Blit,
// GL.Clear and ImageConversion (JPEG and PNG through ImageSharp).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Experimental.Rendering;
using ISImage = SixLabors.ImageSharp.Image;
using ISImageFormat = SixLabors.ImageSharp.Formats.IImageFormat;
using ISJpegEncoder = SixLabors.ImageSharp.Formats.Jpeg.JpegEncoder;
using ISRgb24 = SixLabors.ImageSharp.PixelFormats.Rgb24;
using ISRgba32 = SixLabors.ImageSharp.PixelFormats.Rgba32;

namespace UnityEngine
{
    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1,
        Mirror = 2,
        MirrorOnce = 3
    }

    public enum TextureFormat
    {
        Alpha8,
        RGB24,
        RGBA32,
        ARGB32,
        RGBAHalf,
        RGBAFloat,
        R8
    }

    public enum RenderTextureFormat
    {
        ARGB32,
        Depth,
        ARGBHalf,
        Default,
        ARGBFloat,
        R8
    }

    /// <summary>
    /// Base of the textures. Pixels are kept as RGBA floats, row by row from the bottom row up
    /// (pixel (0, 0) is the bottom left, as in Unity).
    /// </summary>
    public class Texture : Object
    {
        internal int widthStandIn;
        internal int heightStandIn;
        internal float[] pixelsStandIn;

        /// <summary>Counts writes, so a camera can tell whether its last fill is still in place.</summary>
        [NonSerialized] internal long version;

        public FilterMode filterMode = FilterMode.Bilinear;
        public TextureWrapMode wrapMode = TextureWrapMode.Repeat;

        protected Texture()
        {
        }

        public int width => widthStandIn;

        public int height => heightStandIn;

        internal virtual bool HasAlphaStandIn => true;

        internal float[] AllocatePixelsStandIn()
        {
            int length = Math.Max(0, widthStandIn) * Math.Max(0, heightStandIn) * 4;
            if (pixelsStandIn == null || pixelsStandIn.Length != length)
            {
                pixelsStandIn = new float[length];
                if (!HasAlphaStandIn)
                {
                    for (int i = 3; i < length; i += 4)
                    {
                        pixelsStandIn[i] = 1f;
                    }
                }
            }
            return pixelsStandIn;
        }

        internal void FillStandIn(Color color)
        {
            float[] p = AllocatePixelsStandIn();
            float a = HasAlphaStandIn ? color.a : 1f;
            for (int i = 0; i < p.Length; i += 4)
            {
                p[i] = color.r;
                p[i + 1] = color.g;
                p[i + 2] = color.b;
                p[i + 3] = a;
            }
            version++;
        }

        private static int Wrap(int i, int size, TextureWrapMode mode)
        {
            if (i >= 0 && i < size)
            {
                return i;
            }
            switch (mode)
            {
                case TextureWrapMode.Repeat:
                    i %= size;
                    return i < 0 ? i + size : i;
                case TextureWrapMode.Mirror:
                    int period = size * 2;
                    i %= period;
                    if (i < 0)
                    {
                        i += period;
                    }
                    return i < size ? i : period - 1 - i;
                case TextureWrapMode.MirrorOnce:
                    if (i < 0)
                    {
                        i = -i - 1;
                    }
                    return Math.Min(i, size - 1);
                default:
                    return i < 0 ? 0 : size - 1;
            }
        }

        /// <summary>The pixel at (x, y), with the wrap mode applied to coordinates outside the texture.</summary>
        internal Color PixelStandIn(int x, int y)
        {
            if (pixelsStandIn == null || widthStandIn <= 0 || heightStandIn <= 0)
            {
                return new Color(0f, 0f, 0f, 0f);
            }
            x = Wrap(x, widthStandIn, wrapMode);
            y = Wrap(y, heightStandIn, wrapMode);
            int i = (y * widthStandIn + x) * 4;
            return new Color(pixelsStandIn[i], pixelsStandIn[i + 1], pixelsStandIn[i + 2], pixelsStandIn[i + 3]);
        }

        /// <summary>
        /// Samples at normalized (u, v) with the texture's filter and wrap modes, taking texel
        /// centres at (i + 0.5) / size as the GPU does.
        /// </summary>
        internal Color SampleStandIn(float u, float v)
        {
            float px = u * widthStandIn - 0.5f;
            float py = v * heightStandIn - 0.5f;
            if (filterMode == FilterMode.Point)
            {
                return PixelStandIn((int)Math.Floor(px + 0.5f), (int)Math.Floor(py + 0.5f));
            }
            int x0 = (int)Math.Floor(px);
            int y0 = (int)Math.Floor(py);
            float fx = Snap(px - x0, ref x0);
            float fy = Snap(py - y0, ref y0);
            Color c00 = PixelStandIn(x0, y0);
            if (fx == 0f && fy == 0f)
            {
                return c00;
            }
            Color c10 = PixelStandIn(x0 + 1, y0);
            Color c01 = PixelStandIn(x0, y0 + 1);
            Color c11 = PixelStandIn(x0 + 1, y0 + 1);
            Color bottom = Color.LerpUnclamped(c00, c10, fx);
            Color top = Color.LerpUnclamped(c01, c11, fx);
            return Color.LerpUnclamped(bottom, top, fy);
        }

        // Rounding error would otherwise blur a same-size copy by a hair.
        private static float Snap(float f, ref int i)
        {
            if (f < 1e-4f)
            {
                return 0f;
            }
            if (f > 1f - 1e-4f)
            {
                i++;
                return 0f;
            }
            return f;
        }
    }

    public class Texture2D : Texture
    {
        private TextureFormat _format;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// mipChain is ignored and no mip levels are kept, unlike Unity, which builds a mip chain
        /// when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            if (width <= 0 || height <= 0)
            {
                throw new ArgumentException("Texture dimensions must be positive: " + width + "x" + height);
            }
            widthStandIn = width;
            heightStandIn = height;
            _format = textureFormat;
            AllocatePixelsStandIn();
        }

        public TextureFormat format => _format;

        internal override bool HasAlphaStandIn => HasAlpha(_format);

        private static bool HasAlpha(TextureFormat format)
        {
            return format != TextureFormat.RGB24 && format != TextureFormat.R8;
        }

        private static bool IsByteFormat(TextureFormat format)
        {
            return format != TextureFormat.RGBAHalf && format != TextureFormat.RGBAFloat;
        }

        /// <summary>Stores a colour as this format would: 8-bit formats keep 256 levels, formats without alpha keep alpha 1.</summary>
        private void Store(int index, float r, float g, float b, float a)
        {
            float[] p = pixelsStandIn;
            switch (_format)
            {
                case TextureFormat.Alpha8:
                    r = g = b = 1f;
                    break;
                case TextureFormat.R8:
                    g = b = 0f;
                    a = 1f;
                    break;
                case TextureFormat.RGB24:
                    a = 1f;
                    break;
            }
            if (IsByteFormat(_format))
            {
                r = Quantize(r);
                g = Quantize(g);
                b = Quantize(b);
                a = Quantize(a);
            }
            p[index] = r;
            p[index + 1] = g;
            p[index + 2] = b;
            p[index + 3] = a;
        }

        private static float Quantize(float v)
        {
            return (float)Math.Round(Math.Clamp(v, 0f, 1f) * 255f) / 255f;
        }

        /// <summary>Resizes the texture to a new size and format, dropping its pixels.</summary>
        internal void ReinitializeStandIn(int width, int height, TextureFormat format)
        {
            widthStandIn = width;
            heightStandIn = height;
            _format = format;
            pixelsStandIn = null;
            AllocatePixelsStandIn();
            version++;
        }

        public Color GetPixel(int x, int y)
        {
            return PixelStandIn(x, y);
        }

        internal static byte ToByte(float v)
        {
            return (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f);
        }

        public void SetPixels(Color[] colors)
        {
            CheckLength(colors.Length);
            AllocatePixelsStandIn();
            for (int i = 0; i < colors.Length; i++)
            {
                Store(i * 4, colors[i].r, colors[i].g, colors[i].b, colors[i].a);
            }
            version++;
        }

        private void CheckLength(int length)
        {
            if (length != widthStandIn * heightStandIn)
            {
                throw new ArgumentException("Array size must be at least width*height");
            }
        }

        /// <summary>Nothing to upload here: the CPU pixels are the only copy.</summary>
        public void Apply()
        {
        }

        /// <summary>
        /// Copies the <paramref name="source"/> rectangle of <see cref="RenderTexture.active"/>
        /// (bottom-left origin) into this texture at (destX, destY). Parts outside either texture
        /// are skipped. With no active render texture the screen is read, which keeps no pixels
        /// here and reads as opaque black.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            // recalculateMipMaps has no effect here, because no mip levels are kept.
            RenderTexture src = RenderTexture.active;
            int sx0 = (int)source.x;
            int sy0 = (int)source.y;
            int w = (int)source.width;
            int h = (int)source.height;
            AllocatePixelsStandIn();
            for (int y = 0; y < h; y++)
            {
                int sy = sy0 + y;
                int dy = destY + y;
                if (dy < 0 || dy >= heightStandIn)
                {
                    continue;
                }
                for (int x = 0; x < w; x++)
                {
                    int sx = sx0 + x;
                    int dx = destX + x;
                    if (dx < 0 || dx >= widthStandIn)
                    {
                        continue;
                    }
                    int di = (dy * widthStandIn + dx) * 4;
                    if (src == null)
                    {
                        Store(di, 0f, 0f, 0f, 1f);
                        continue;
                    }
                    if (sx < 0 || sy < 0 || sx >= src.width || sy >= src.height)
                    {
                        continue;
                    }
                    float[] sp = src.pixelsStandIn;
                    if (sp == null)
                    {
                        Store(di, 0f, 0f, 0f, 0f);
                        continue;
                    }
                    int si = (sy * src.width + sx) * 4;
                    Store(di, sp[si], sp[si + 1], sp[si + 2], sp[si + 3]);
                }
            }
            version++;
        }
    }

    public struct RenderTextureDescriptor
    {
        public int width { get; set; }
        public int height { get; set; }
        public int depthBufferBits { get; set; }
        public GraphicsFormat graphicsFormat { get; set; }

        public RenderTextureDescriptor(int width, int height, GraphicsFormat colorFormat, int depthBufferBits)
        {
            this.width = width;
            this.height = height;
            this.depthBufferBits = depthBufferBits;
            graphicsFormat = colorFormat;
        }
    }

    /// <summary>
    /// A render target with real pixels. As in Unity, the pixels exist once the texture is
    /// created: by <see cref="Create"/>, by becoming <see cref="active"/>, by a camera rendering
    /// into it or by being a Blit destination. <see cref="Release"/> drops them.
    /// </summary>
    public class RenderTexture : Texture
    {
        private static readonly List<RenderTexture> TemporaryPool = new List<RenderTexture>();
        private static RenderTexture _active;

        private int _depth;
        private RenderTextureFormat _format;
        private GraphicsFormat _graphicsFormat;
        [NonSerialized] private bool _created;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            widthStandIn = width;
            heightStandIn = height;
            _depth = depth;
            _format = format;
            _graphicsFormat = ToGraphicsFormat(format);
            wrapMode = TextureWrapMode.Clamp;
        }

        public RenderTexture(int width, int height, int depth, GraphicsFormat format)
            : this(width, height, depth, ToRenderTextureFormat(format))
        {
            _graphicsFormat = format;
        }

        public RenderTexture(RenderTextureDescriptor desc)
            : this(desc.width, desc.height, desc.depthBufferBits, desc.graphicsFormat)
        {
        }

        public static RenderTexture active
        {
            get => _active != null ? _active : null;
            set
            {
                if (value != null)
                {
                    value.Create();
                }
                _active = value;
            }
        }

        public new int width
        {
            get => widthStandIn;
            set => Resize(value, heightStandIn);
        }

        public new int height
        {
            get => heightStandIn;
            set => Resize(widthStandIn, value);
        }

        public RenderTextureDescriptor descriptor =>
            new RenderTextureDescriptor(widthStandIn, heightStandIn, _graphicsFormat, _depth);

        /// <summary>
        /// A Depth texture keeps colour pixels here, with alpha fixed at 1, while Unity's holds
        /// only depth values.
        /// </summary>
        internal override bool HasAlphaStandIn => _format != RenderTextureFormat.R8 && _format != RenderTextureFormat.Depth;

        private void Resize(int newWidth, int newHeight)
        {
            if (newWidth == widthStandIn && newHeight == heightStandIn)
            {
                return;
            }
            widthStandIn = newWidth;
            heightStandIn = newHeight;
            // Here a texture that is already created is resized and cleared to transparent black;
            // Unity does not resize a created render texture and reports an error, so it has to be
            // released first.
            if (_created)
            {
                pixelsStandIn = null;
                AllocatePixelsStandIn();
            }
            version++;
        }

        /// <summary>Allocates the pixels (cleared to transparent black) if they are not there yet.</summary>
        public bool Create()
        {
            if (!_created)
            {
                pixelsStandIn = null;
                AllocatePixelsStandIn();
                _created = true;
                version++;
            }
            return true;
        }

        public void Release()
        {
            _created = false;
            pixelsStandIn = null;
            version++;
        }

        public bool IsCreated()
        {
            return _created && !destroyed;
        }

        public static RenderTexture GetTemporary(RenderTextureDescriptor desc)
        {
            for (int i = 0; i < TemporaryPool.Count; i++)
            {
                RenderTexture rt = TemporaryPool[i];
                if (rt == null)
                {
                    TemporaryPool.RemoveAt(i--);
                    continue;
                }
                if (rt.widthStandIn == desc.width && rt.heightStandIn == desc.height && rt._depth == desc.depthBufferBits
                    && rt._graphicsFormat == desc.graphicsFormat)
                {
                    TemporaryPool.RemoveAt(i);
                    return rt;
                }
            }
            RenderTexture created = new RenderTexture(desc);
            created.name = "TempBuffer " + created.GetInstanceID() + " " + desc.width + "x" + desc.height;
            created.Create();
            return created;
        }

        /// <summary>Returns a texture from GetTemporary to the pool; a later GetTemporary of the same description reuses it.</summary>
        public static void ReleaseTemporary(RenderTexture temp)
        {
            // Pooled textures stay in the pool until they are destroyed, unlike Unity, which frees
            // temporary textures that go unused for a few frames.
            if (temp != null && !TemporaryPool.Contains(temp))
            {
                TemporaryPool.Add(temp);
            }
        }

        internal static GraphicsFormat ToGraphicsFormat(RenderTextureFormat format)
        {
            switch (format)
            {
                case RenderTextureFormat.ARGBHalf:
                    return GraphicsFormat.R16G16B16A16_SFloat;
                case RenderTextureFormat.ARGBFloat:
                    return GraphicsFormat.R32G32B32A32_SFloat;
                case RenderTextureFormat.R8:
                    return GraphicsFormat.R8_UNorm;
                case RenderTextureFormat.Depth:
                    return GraphicsFormat.None;
                default:
                    return GraphicsFormat.R8G8B8A8_UNorm;
            }
        }

        internal static RenderTextureFormat ToRenderTextureFormat(GraphicsFormat format)
        {
            switch (format)
            {
                case GraphicsFormat.R16G16B16A16_SFloat:
                    return RenderTextureFormat.ARGBHalf;
                case GraphicsFormat.R32G32B32A32_SFloat:
                    return RenderTextureFormat.ARGBFloat;
                case GraphicsFormat.R8_UNorm:
                    return RenderTextureFormat.R8;
                case GraphicsFormat.None:
                    return RenderTextureFormat.Depth;
                default:
                    return RenderTextureFormat.ARGB32;
            }
        }
    }

    public class Sprite : Object
    {
        private Texture2D _texture;

        private Sprite()
        {
        }

        public Texture2D texture => _texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f);
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            if (texture == null)
            {
                Debug.LogError("Sprite.Create: the texture is null");
                return null;
            }
            // The rect, pivot and pixelsPerUnit are dropped, so the sprite keeps only its texture.
            // Unity's sprite covers just the rect and keeps its pivot and pixels per unit.
            return new Sprite { _texture = texture };
        }
    }

    public static class Graphics
    {
        /// <summary>
        /// Each destination pixel at normalized (u, v) takes the source sampled at
        /// (u, v) * scale + offset, with the source's filter and wrap modes. A scale of (-1, 1) with
        /// offset (1, 0) mirrors horizontally. A null destination is the screen, which keeps no
        /// pixels here. Afterwards the destination is the active render texture, as in Unity.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Vector2 scale, Vector2 offset)
        {
            if (dest == null || source == null)
            {
                RenderTexture.active = dest;
                return;
            }
            dest.Create();
            float[] dp = dest.AllocatePixelsStandIn();
            int dw = dest.width;
            int dh = dest.height;
            bool identity = scale.x == 1f && scale.y == 1f && offset.x == 0f && offset.y == 0f;
            if (identity && source.width == dw && source.height == dh && source.pixelsStandIn != null
                && source.pixelsStandIn.Length == dp.Length)
            {
                Array.Copy(source.pixelsStandIn, dp, dp.Length);
            }
            else
            {
                float[] result = new float[dp.Length];
                for (int y = 0; y < dh; y++)
                {
                    float v = (y + 0.5f) / dh * scale.y + offset.y;
                    for (int x = 0; x < dw; x++)
                    {
                        float u = (x + 0.5f) / dw * scale.x + offset.x;
                        Color c = source.SampleStandIn(u, v);
                        int i = (y * dw + x) * 4;
                        result[i] = c.r;
                        result[i + 1] = c.g;
                        result[i + 2] = c.b;
                        result[i + 3] = c.a;
                    }
                }
                Array.Copy(result, dp, dp.Length);
            }
            if (!dest.HasAlphaStandIn)
            {
                for (int i = 3; i < dp.Length; i += 4)
                {
                    dp[i] = 1f;
                }
            }
            dest.version++;
            RenderTexture.active = dest;
        }
    }

    public static class GL
    {
        /// <summary>Clears <see cref="RenderTexture.active"/> to the colour when clearColor is set (depth is not kept).</summary>
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f)
        {
            RenderTexture target = RenderTexture.active;
            if (clearColor && target != null)
            {
                target.FillStandIn(backgroundColor);
            }
        }
    }

    public static class ImageConversion
    {
        public static byte[] EncodeToPNG(this Texture2D tex)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                if (HasAlpha(tex))
                {
                    using (var image = ISImage.LoadPixelData<ISRgba32>(TopDownBytes(tex, 4), tex.width, tex.height))
                    {
                        SixLabors.ImageSharp.ImageExtensions.SaveAsPng(image, ms);
                    }
                }
                else
                {
                    using (var image = ISImage.LoadPixelData<ISRgb24>(TopDownBytes(tex, 3), tex.width, tex.height))
                    {
                        SixLabors.ImageSharp.ImageExtensions.SaveAsPng(image, ms);
                    }
                }
                return ms.ToArray();
            }
        }

        /// <param name="quality">1 to 100.</param>
        public static byte[] EncodeToJPG(this Texture2D tex, int quality)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (var image = ISImage.LoadPixelData<ISRgb24>(TopDownBytes(tex, 3), tex.width, tex.height))
                {
                    SixLabors.ImageSharp.ImageExtensions.SaveAsJpeg(image, ms, new ISJpegEncoder { Quality = Math.Clamp(quality, 1, 100) });
                }
                return ms.ToArray();
            }
        }

        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            return LoadImage(tex, data, false);
        }

        /// <summary>
        /// Replaces the texture's size and pixels with a PNG or JPEG image. A JPEG gives RGB24, other
        /// images ARGB32. Returns false, leaving the texture as it was, when the data is no image.
        /// </summary>
        public static bool LoadImage(this Texture2D tex, byte[] data, bool markNonReadable)
        {
            // markNonReadable is ignored and the texture stays readable. In Unity, passing true
            // drops the CPU copy, so GetPixel and the encoders would no longer work on it.
            if (tex == null || data == null || data.Length == 0)
            {
                return false;
            }
            try
            {
                // ImageSharp decodes formats other than PNG and JPEG, such as BMP or GIF, and any
                // of them loads here as ARGB32; Unity's LoadImage accepts only PNG and JPEG.
                using (var image = ISImage.Load<ISRgba32>(data, out ISImageFormat imageFormat))
                {
                    int w = image.Width;
                    int h = image.Height;
                    ISRgba32[] pixels = new ISRgba32[w * h];
                    image.CopyPixelDataTo(pixels);
                    bool jpeg = imageFormat != null && imageFormat.Name == "JPEG";
                    tex.ReinitializeStandIn(w, h, jpeg ? TextureFormat.RGB24 : TextureFormat.ARGB32);
                    float[] p = tex.pixelsStandIn;
                    for (int y = 0; y < h; y++)
                    {
                        int row = (h - 1 - y) * w;
                        for (int x = 0; x < w; x++)
                        {
                            ISRgba32 s = pixels[row + x];
                            int i = (y * w + x) * 4;
                            p[i] = s.R / 255f;
                            p[i + 1] = s.G / 255f;
                            p[i + 2] = s.B / 255f;
                            p[i + 3] = jpeg ? 1f : s.A / 255f;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool HasAlpha(Texture2D tex)
        {
            return tex.format != TextureFormat.RGB24 && tex.format != TextureFormat.R8;
        }

        /// <summary>The pixels as bytes per channel, top row first, as image files store them.</summary>
        private static byte[] TopDownBytes(Texture2D tex, int channels)
        {
            int w = tex.width;
            int h = tex.height;
            float[] p = tex.AllocatePixelsStandIn();
            byte[] bytes = new byte[w * h * channels];
            for (int y = 0; y < h; y++)
            {
                int src = y * w * 4;
                int dst = (h - 1 - y) * w * channels;
                for (int x = 0; x < w; x++)
                {
                    for (int c = 0; c < channels; c++)
                    {
                        bytes[dst + x * channels + c] = Texture2D.ToByte(p[src + x * 4 + c]);
                    }
                }
            }
            return bytes;
        }
    }
}

namespace UnityEngine.Experimental.Rendering
{
    public enum GraphicsFormat
    {
        None = 0,
        R8_UNorm,
        R8G8B8A8_UNorm,
        R16G16B16A16_SFloat,
        R32G32B32A32_SFloat
    }
}
