// Stand-in for Unity: Resources, loading what the player registered under a path, or a blank
// placeholder for art that this repository does not carry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Paths are compared without regard to case, with '\' read as '/' and outer slashes ignored.
    /// <see cref="Load(string, Type)"/> returns the asset registered under the path when it is of
    /// the asked type (for a registered GameObject and a component type: that component of it).
    /// Otherwise an art type (Texture2D, Texture, Sprite, AudioClip, Material) gets a blank
    /// placeholder named by the path's last part, as Unity names assets ("Textures/Faces/angry"
    /// gives "angry"): a 2×2 transparent texture, a sprite over such a texture, a
    /// silent one-second clip, a plain white material. Placeholders are kept per path, so loading
    /// again gives the same object. Anything else that is not registered loads as null.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> Registered = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, List<Object>> Placeholders = new Dictionary<string, List<Object>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Makes <paramref name="asset"/> what loading <paramref name="path"/> gives (null removes it).</summary>
        public static void Register(string path, Object asset)
        {
            string key = Normalize(path);
            if (asset == null)
            {
                Registered.Remove(key);
                return;
            }
            Registered[key] = asset;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
            {
                return null;
            }
            string key = Normalize(path);
            if (Registered.TryGetValue(key, out Object asset))
            {
                Object matching = AsType(asset, systemTypeInstance);
                if (matching != null)
                {
                    return matching;
                }
            }
            if (Placeholders.TryGetValue(key, out List<Object> made))
            {
                made.RemoveAll(o => o == null);
                Object existing = made.FirstOrDefault(systemTypeInstance.IsInstanceOfType);
                if (existing != null)
                {
                    return existing;
                }
            }
            Object placeholder = CreatePlaceholder(key, systemTypeInstance);
            if (placeholder != null)
            {
                if (!Placeholders.TryGetValue(key, out made))
                {
                    made = new List<Object>();
                    Placeholders[key] = made;
                }
                made.Add(placeholder);
            }
            return placeholder;
        }

        /// <summary>Nothing is held that could be freed; placeholders stay so that paths keep their objects.</summary>
        public static void UnloadUnusedAssets()
        {
        }

        private static string Normalize(string path)
        {
            return path.Replace('\\', '/').Trim().Trim('/');
        }

        private static Object AsType(Object asset, Type type)
        {
            if (asset == null)
            {
                return null;
            }
            if (type.IsInstanceOfType(asset))
            {
                return asset;
            }
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type))
            {
                return go.GetComponent(type);
            }
            return null;
        }

        private static Object CreatePlaceholder(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                return new Texture2D(2, 2) { name = name };
            }
            if (type == typeof(Sprite))
            {
                Texture2D texture = new Texture2D(2, 2) { name = name };
                Sprite sprite = Sprite.Create(texture, new Rect(0f, 0f, 2f, 2f), new Vector2(0.5f, 0.5f));
                sprite.name = name;
                return sprite;
            }
            if (type == typeof(AudioClip))
            {
                return AudioClip.Create(name, 44100, 1, 44100, false);
            }
            if (type == typeof(Material))
            {
                return new Material(Shader.Find("Standard")) { name = name };
            }
            return null;
        }
    }
}
