// Stand-in for the runtime preview package: previews are blank textures of the asked size,
// filled with the background colour.
using UnityEngine;

public static class RuntimePreviewGenerator
{
    public static bool OrthographicMode { get; set; }

    public static float Padding { get; set; }

    public static Color BackgroundColor { get; set; } = new Color(0.3f, 0.3f, 0.3f, 1f);

    public static float RenderSupersampling { get; set; } = 1f;

    /// <summary>
    /// Besides the model's name and the size, every argument is ignored, and OrthographicMode,
    /// Padding and RenderSupersampling never change the result, whereas the package renders the
    /// model with them.
    /// </summary>
    public static Texture2D GenerateModelPreview(Transform model, int width = 64, int height = 64, bool shouldCloneModel = false, bool shouldIgnoreParticleSystems = true)
    {
        return Blank(model != null ? model.name : "", width, height);
    }

    public static Texture2D GenerateMaterialPreview(Material material, PrimitiveType previewPrimitive, int width = 64, int height = 64)
    {
        return Blank(material != null ? material.name : "", width, height);
    }

    private static Texture2D Blank(string name, int width, int height)
    {
        Texture2D texture = new Texture2D(Mathf.Max(1, width), Mathf.Max(1, height), TextureFormat.RGBA32, false) { name = name + "_preview" };
        Color[] pixels = new Color[texture.width * texture.height];
        for (int i = 0; i < pixels.Length; i++)
        {
            pixels[i] = BackgroundColor;
        }
        texture.SetPixels(pixels);
        texture.Apply();
        return texture;
    }
}
