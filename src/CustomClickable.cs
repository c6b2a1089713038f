/*
 * Takes pointer clicks from the EventSystem and forwards each one to one of three
 * inspector-assigned UnityEvents, chosen by the mouse button. Clicks with any other button invoke
 * nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class CustomClickable : MonoBehaviour, IPointerClickHandler
{
    public UnityEvent OnLeftClick;
    public UnityEvent OnMiddleClick;
    public UnityEvent OnRightClick;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
        {
            OnLeftClick.Invoke();
        }
        else if (eventData.button == PointerEventData.InputButton.Middle)
        {
            OnMiddleClick.Invoke();
        }
        else if (eventData.button == PointerEventData.InputButton.Right)
        {
            OnRightClick.Invoke();
        }
    }
}
