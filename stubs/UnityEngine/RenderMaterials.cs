// Stand-in for Unity: Shader, Material and MaterialPropertyBlock, which hold colours and textures
// by property name.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Named shader properties of one material or property block.</summary>
    internal sealed class ShaderPropertiesStandIn
    {
        internal enum Kind
        {
            Color,
            Texture
        }

        internal struct Entry
        {
            public string name;
            public Kind kind;
            public Color color;
            public Texture texture;
            public Vector2 scale;
        }

        // A list rather than a dictionary, so Instantiate's field copy carries the entries over.
        public List<Entry> entries = new List<Entry>();

        private int IndexOf(string name, Kind kind)
        {
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].kind == kind && entries[i].name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        public bool TryGet(string name, Kind kind, out Entry entry)
        {
            int i = IndexOf(name, kind);
            entry = i >= 0 ? entries[i] : default;
            return i >= 0;
        }

        public void Set(Entry entry)
        {
            int i = IndexOf(entry.name, entry.kind);
            if (i >= 0)
            {
                entries[i] = entry;
            }
            else
            {
                entries.Add(entry);
            }
        }

        public Entry GetOrNew(string name, Kind kind)
        {
            if (TryGet(name, kind, out Entry e))
            {
                return e;
            }
            return new Entry { name = name, kind = kind, scale = new Vector2(1f, 1f) };
        }

        public void SetColor(string name, Color value)
        {
            Entry e = GetOrNew(name, Kind.Color);
            e.color = value;
            Set(e);
        }

        public Color GetColor(string name)
        {
            return TryGet(name, Kind.Color, out Entry e) ? e.color : new Color(0f, 0f, 0f, 0f);
        }

        public void SetTexture(string name, Texture value)
        {
            Entry e = GetOrNew(name, Kind.Texture);
            e.texture = value;
            Set(e);
        }

        public Texture GetTexture(string name)
        {
            return TryGet(name, Kind.Texture, out Entry e) ? e.texture : null;
        }

        public void CopyFrom(ShaderPropertiesStandIn other)
        {
            entries = new List<Entry>(other.entries);
        }
    }

    public sealed class Shader : Object
    {
        private static readonly Dictionary<string, Shader> Found = new Dictionary<string, Shader>();

        private Shader()
        {
        }

        /// <summary>A shader of that name: every name is found here, and the same name gives the same shader.</summary>
        public static Shader Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            // Unity returns null for a name that matches no shader; here a missing name gets a new
            // shader, so a lookup never fails.
            if (!Found.TryGetValue(name, out Shader shader) || shader == null)
            {
                shader = new Shader { name = name };
                Found[name] = shader;
            }
            return shader;
        }
    }

    public class Material : Object
    {
        private Shader _shader;
        private ShaderPropertiesStandIn _properties = new ShaderPropertiesStandIn();
        private List<string> _keywords = new List<string>();

        private Material()
        {
        }

        /// <summary>A new material starts with a white _Color, like the default surface shader.</summary>
        public Material(Shader shader)
        {
            _shader = shader;
            name = "";
            // The white _Color is set whatever the shader is; in Unity a new material takes its
            // starting values from the shader's own property defaults.
            _properties.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
        }

        /// <summary>A copy of the source's shader, properties and keywords, under the same name.</summary>
        public Material(Material source)
        {
            _shader = source._shader;
            name = source.name;
            _properties.CopyFrom(source._properties);
            _keywords = new List<string>(source._keywords);
        }

        public Color color
        {
            get => GetColor("_Color");
            set => SetColor("_Color", value);
        }

        public Texture mainTexture
        {
            get => GetTexture("_MainTex");
            set => SetTexture("_MainTex", value);
        }

        public Vector2 mainTextureScale
        {
            get => _properties.GetOrNew("_MainTex", ShaderPropertiesStandIn.Kind.Texture).scale;
            set
            {
                ShaderPropertiesStandIn.Entry e = _properties.GetOrNew("_MainTex", ShaderPropertiesStandIn.Kind.Texture);
                e.scale = value;
                _properties.Set(e);
            }
        }

        public void SetColor(string name, Color value)
        {
            _properties.SetColor(name, value);
        }

        /// <summary>A property never set reads as transparent black.</summary>
        public Color GetColor(string name)
        {
            return _properties.GetColor(name);
        }

        public void SetTexture(string name, Texture value)
        {
            _properties.SetTexture(name, value);
        }

        public Texture GetTexture(string name)
        {
            return _properties.GetTexture(name);
        }

    }

    /// <summary>Per-renderer overrides; a renderer keeps a copy of the block given to SetPropertyBlock.</summary>
    public sealed class MaterialPropertyBlock
    {
        internal ShaderPropertiesStandIn properties = new ShaderPropertiesStandIn();

        public bool isEmpty => properties.entries.Count == 0;

        public void Clear()
        {
            properties.entries.Clear();
        }

        public void SetColor(string name, Color value)
        {
            properties.SetColor(name, value);
        }

        public Color GetColor(string name)
        {
            return properties.GetColor(name);
        }
    }
}
