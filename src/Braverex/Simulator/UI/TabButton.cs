/*
 * A tab of a TabGroup: clicking it selects it in its group, which shows its page.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Braverex.Simulator.UI
{
    public class TabButton : MonoBehaviour, IPointerClickHandler
    {
        public TabGroup Group;
        public GameObject Page;
        public Image Background;

        public void OnPointerClick(PointerEventData eventData)
        {
            Group.OnTabSelected(this);
        }
    }
}
