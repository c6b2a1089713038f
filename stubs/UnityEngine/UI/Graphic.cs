// Stand-in for Unity's UI: Graphic and the drawable UI components (Image, RawImage, Text). They
// hold their state; nothing is drawn, but a RawImage showing a render texture creates it as a
// first use would.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>Base of the drawable UI components: a colour and whether it takes pointer hits.</summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField]
        private Color _color = Color.white;

        [SerializeField]
        private bool _raycastTarget = true;

        public virtual Color color
        {
            get => _color;
            set => _color = value;
        }

        public virtual bool raycastTarget
        {
            get => _raycastTarget;
            set => _raycastTarget = value;
        }

        public RectTransform rectTransform => GetComponent<RectTransform>();
    }

    public abstract class MaskableGraphic : Graphic
    {
        [SerializeField]
        private bool _maskable = true;

        public bool maskable
        {
            get => _maskable;
            set => _maskable = value;
        }
    }

    /// <summary>Shows a sprite; the fill amount is kept between 0 and 1.</summary>
    public class Image : MaskableGraphic
    {
        public enum Type
        {
            Simple = 0,
            Sliced = 1,
            Tiled = 2,
            Filled = 3
        }

        [SerializeField]
        private Sprite _sprite;

        [SerializeField]
        private Type _type = Type.Simple;

        [SerializeField]
        private float _fillAmount = 1f;

        public Sprite sprite
        {
            get => _sprite;
            set => _sprite = value;
        }

        public Type type
        {
            get => _type;
            set => _type = value;
        }

        public float fillAmount
        {
            get => _fillAmount;
            set => _fillAmount = System.Math.Clamp(value, 0f, 1f);
        }
    }

    /// <summary>Shows a texture; uvRect is the part of the texture shown, (0, 0, 1, 1) by default.</summary>
    public class RawImage : MaskableGraphic
    {
        [SerializeField]
        private Texture _texture;

        [SerializeField]
        private Rect _uvRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture
        {
            get => _texture;
            set => _texture = value;
        }

        public Rect uvRect
        {
            get => _uvRect;
            set => _uvRect = value;
        }

        public Texture mainTexture => _texture;

        /// <summary>
        /// Called by the frame loop after the cameras: an enabled RawImage on an active object
        /// draws its texture, which creates a render texture not yet created, as Unity creates one
        /// on its first use.
        /// </summary>
        internal static void DrawAllStandIn()
        {
            foreach (RawImage image in EngineLoop.AllComponents<RawImage>())
            {
                if (image != null && image.enabled && image.gameObject.activeInHierarchy && image._texture is RenderTexture rt && !rt.IsCreated())
                {
                    rt.Create();
                }
            }
        }
    }

    /// <summary>A legacy UI label. Setting null text stores an empty string.</summary>
    public class Text : MaskableGraphic
    {
        [SerializeField]
        private string _text = "";

        [SerializeField]
        private int _fontSize = 14;

        public virtual string text
        {
            get => _text;
            set => _text = value ?? "";
        }

        public int fontSize
        {
            get => _fontSize;
            set => _fontSize = value;
        }
    }
}
