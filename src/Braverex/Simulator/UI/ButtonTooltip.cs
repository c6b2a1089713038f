/*
 * Holds the text of the tooltip shown for the button it sits on. UIController rewrites it when a
 * button changes meaning, e.g. play and pause.
 */
using UnityEngine;

namespace Braverex.Simulator.UI
{
    public class ButtonTooltip : MonoBehaviour
    {
        public string TextContent;
    }
}
