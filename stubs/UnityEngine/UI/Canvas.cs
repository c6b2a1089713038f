// Stand-in for Unity's UI: Canvas and CanvasGroup (namespace UnityEngine, as in Unity). They hold
// their settings; nothing is drawn.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0
    }

    /// <summary>The root of a UI tree. Disabling it hides the UI; its objects and scripts keep running.</summary>
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        [SerializeField]
        private RenderMode _renderMode = RenderMode.ScreenSpaceOverlay;

        public RenderMode renderMode
        {
            get => _renderMode;
            set => _renderMode = value;
        }

        /// <summary>Unity brings canvas layouts up to date here; the stand-in has no layout to update.</summary>
        public static void ForceUpdateCanvases()
        {
        }
    }

    /// <summary>Settings shared by a UI subtree; the stand-in's has none that the scripts use.</summary>
    public sealed class CanvasGroup : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Unity recomputes the sizes and positions of a UI subtree here. The stand-in keeps the
    /// sizes that were set and lays nothing out.
    /// </summary>
    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
        }
    }

    /// <summary>Base of the layout groups; the stand-in arranges nothing.</summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : EventSystems.UIBehaviour
    {
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }
}
