/*
 * Holds the text of the tooltip shown for the button it sits on, and the side of the button where
 * the tooltip goes. UIController rewrites the text when a button changes meaning, e.g. play and
 * pause. While the pointer is over the button, the scene's TooltipUpdater shows this tooltip.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Braverex.Simulator.UI
{
    public class ButtonTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        /// <summary>The side of the button where TooltipUpdater places the tooltip.</summary>
        public enum TooltipPosition
        {
            Bottom,
            Left,
            Right,
            Top
        }

        public string TextContent;

        public TooltipPosition Position;

        /// <summary>Gap between the button's edge and the tooltip, in the canvas's units.</summary>
        public float Separation;

        // The pointer enters the button: the shared tooltip shows this one.
        public void OnPointerEnter(PointerEventData eventData)
        {
            TooltipUpdater updater = FindAnyObjectByType<TooltipUpdater>();
            if (updater != null)
            {
                updater.CurrentUIObject = this;
            }
        }

        // The pointer leaves: the tooltip hides, unless another button has taken it meanwhile.
        public void OnPointerExit(PointerEventData eventData)
        {
            TooltipUpdater updater = FindAnyObjectByType<TooltipUpdater>();
            if (updater != null && updater.CurrentUIObject == this)
            {
                updater.CurrentUIObject = null;
            }
        }
    }
}
