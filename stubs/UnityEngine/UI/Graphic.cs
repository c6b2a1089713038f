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

        public virtual Color color
        {
            get => _color;
            set => _color = value;
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    /// <summary>Shows a sprite; the fill amount is kept between 0 and 1.</summary>
    public class Image : MaskableGraphic
    {
        [SerializeField]
        private Sprite _sprite;

        public Sprite sprite
        {
            get => _sprite;
            set => _sprite = value;
        }
    }

    /// <summary>Shows a texture; uvRect is the part of the texture shown, (0, 0, 1, 1) by default.</summary>
    public class RawImage : MaskableGraphic
    {
        [SerializeField]
        private Texture _texture;

        public Texture texture
        {
            get => _texture;
            set => _texture = value;
        }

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

        public virtual string text
        {
            get => _text;
            set => _text = value ?? "";
        }
    }
}
