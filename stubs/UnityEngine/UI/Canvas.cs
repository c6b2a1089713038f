// Stand-in for Unity's UI: Canvas and CanvasGroup (namespace UnityEngine, as in Unity). They hold
// their settings; nothing is drawn.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2
    }

    /// <summary>The root of a UI tree. Disabling it hides the UI; its objects and scripts keep running.</summary>
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        [SerializeField]
        private RenderMode _renderMode = RenderMode.ScreenSpaceOverlay;

        [SerializeField]
        private int _sortingOrder;

        public RenderMode renderMode
        {
            get => _renderMode;
            set => _renderMode = value;
        }

        public int sortingOrder
        {
            get => _sortingOrder;
            set => _sortingOrder = value;
        }

        /// <summary>Unity brings canvas layouts up to date here; the stand-in has no layout to update.</summary>
        public static void ForceUpdateCanvases()
        {
        }
    }

    /// <summary>
    /// Settings shared by a UI subtree: its opacity, and whether its controls take input and
    /// pointer hits. Its interactable flag switches off every Selectable below it.
    /// </summary>
    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField]
        private float _alpha = 1f;

        [SerializeField]
        private bool _interactable = true;

        [SerializeField]
        private bool _blocksRaycasts = true;

        [SerializeField]
        private bool _ignoreParentGroups;

        public float alpha
        {
            get => _alpha;
            set => _alpha = System.Math.Clamp(value, 0f, 1f);
        }

        public bool interactable
        {
            get => _interactable;
            set => _interactable = value;
        }

        public bool blocksRaycasts
        {
            get => _blocksRaycasts;
            set => _blocksRaycasts = value;
        }

        public bool ignoreParentGroups
        {
            get => _ignoreParentGroups;
            set => _ignoreParentGroups = value;
        }

        /// <summary>
        /// Whether the enabled CanvasGroups on the object and above it let a control take input,
        /// looking no further up than a group that ignores its parents.
        /// </summary>
        internal static bool AllowsInteraction(Transform start)
        {
            for (Transform t = start; t != null; t = t.parent)
            {
                bool stop = false;
                foreach (CanvasGroup group in t.GetComponents<CanvasGroup>())
                {
                    if (!group.enabled)
                    {
                        continue;
                    }
                    if (!group._interactable)
                    {
                        return false;
                    }
                    stop |= group._ignoreParentGroups;
                }
                if (stop)
                {
                    return true;
                }
            }
            return true;
        }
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

        public static void MarkLayoutForRebuild(RectTransform rect)
        {
        }
    }

    /// <summary>Base of the layout groups; the stand-in holds their settings and arranges nothing.</summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : EventSystems.UIBehaviour
    {
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField]
        private float _spacing;

        [SerializeField]
        private bool _childForceExpandWidth = true;

        [SerializeField]
        private bool _childForceExpandHeight = true;

        [SerializeField]
        private bool _childControlWidth = true;

        [SerializeField]
        private bool _childControlHeight = true;

        public float spacing
        {
            get => _spacing;
            set => _spacing = value;
        }

        public bool childForceExpandWidth
        {
            get => _childForceExpandWidth;
            set => _childForceExpandWidth = value;
        }

        public bool childForceExpandHeight
        {
            get => _childForceExpandHeight;
            set => _childForceExpandHeight = value;
        }

        public bool childControlWidth
        {
            get => _childControlWidth;
            set => _childControlWidth = value;
        }

        public bool childControlHeight
        {
            get => _childControlHeight;
            set => _childControlHeight = value;
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }
}
