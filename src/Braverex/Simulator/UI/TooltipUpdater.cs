/*
 * Each frame, a single shared tooltip is shown next to whatever ButtonTooltip is assigned to
 * CurrentUIObject, and it is hidden when that field is null. Start finds the tooltip's CanvasGroup
 * and text among this object's children and uses the CanvasGroup object's RectTransform as the one
 * to move. Update then copies the target's text and places the tooltip on the side named by the
 * target's Position, pushed out by its Separation.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Braverex.Simulator.UI
{
    public class TooltipUpdater : MonoBehaviour
    {
        private TextMeshProUGUI TooltipText;
        private CanvasGroup TooltipCanvasGroup;
        public ButtonTooltip CurrentUIObject;
        public RectTransform CurrentTransform;
        public RectTransform TooltipTransform;
        
        /// <summary>
        /// Remembers which target CurrentTransform was read from, so GetComponent runs only when
        /// the target changes.
        /// </summary>
        private ButtonTooltip _lastUIObject;

        // Initialization
        private void Start()
        {
            TooltipCanvasGroup = GetComponentInChildren<CanvasGroup>();
            TooltipText = GetComponentInChildren<TextMeshProUGUI>();

            if (TooltipCanvasGroup != null)
            {
                // TooltipTransform stays as set in the Inspector when no CanvasGroup child exists.
                TooltipTransform = TooltipCanvasGroup.gameObject.GetComponent<RectTransform>();
            }
        }

        // Update is called once per frame
        private void Update()
        {
            if (CurrentUIObject != null)
            {
                if (_lastUIObject != CurrentUIObject)
                {
                    _lastUIObject = CurrentUIObject;
                    CurrentTransform = CurrentUIObject.GetComponent<RectTransform>();
                }
                
                if (TooltipCanvasGroup != null && !TooltipCanvasGroup.gameObject.activeSelf)
                {
                    TooltipCanvasGroup.gameObject.SetActive(true);
                }

                if (TooltipText != null)
                {
                    TooltipText.text = CurrentUIObject.TextContent;
                }

                // Position updating
                if (CurrentTransform != null && TooltipTransform != null)
                {
                    Vector3 newPosition = Vector3.zero;
                    
                    switch (CurrentUIObject.Position)
                    {
                        case ButtonTooltip.TooltipPosition.Bottom:
                            // Top and Bottom offsets use only the target's half height plus
                            // Separation, without the tooltip's own size. Left and Right also add
                            // half the tooltip's width.
                            newPosition = new Vector3(0, (-CurrentUIObject.Separation) - CurrentTransform.rect.height / 2, 0);
                        break;
                        case ButtonTooltip.TooltipPosition.Left:
                            newPosition = new Vector3((-CurrentUIObject.Separation) - CurrentTransform.rect.width / 2 - TooltipTransform.rect.width / 2, 0, 0);
                        break;
                        case ButtonTooltip.TooltipPosition.Right:
                            // Worked example: Separation 10, target width 100 and tooltip width 60
                            // give x = 10 + 50 + 30 = 90 from the target's centre.
                            newPosition = new Vector3(CurrentUIObject.Separation + CurrentTransform.rect.width / 2 + TooltipTransform.rect.width / 2, 0, 0);
                        break;
                        case ButtonTooltip.TooltipPosition.Top:
                            newPosition = new Vector3(0, CurrentUIObject.Separation + CurrentTransform.rect.height / 2, 0);
                        break;
                    }

                    // Any other Position value leaves the offset at zero, which centres the
                    // tooltip on the target.
                    TooltipTransform.position = CurrentTransform.position + newPosition;
                }
            }
            else
            {
                // Clearing the cached target makes CurrentTransform be read again when a tooltip
                // is next assigned, even if it is the same one.
                _lastUIObject = null;
                CurrentTransform = null;
                if (TooltipCanvasGroup != null && TooltipCanvasGroup.gameObject.activeSelf)
                {
                    TooltipCanvasGroup.gameObject.SetActive(false);
                }
            }
        }
    }
}
