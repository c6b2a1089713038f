/*
 * A row of tabs that show one page at a time. Selecting a tab shows its page, hides the other
 * tabs' pages and colours the tab as active; ResetTabs colours every other tab as idle and leaves
 * the selection and the pages as they are, so several lists can share the group.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.UI
{
    public class TabGroup : MonoBehaviour
    {
        public List<TabButton> TabButtons = new List<TabButton>();
        public Color IdleColor = Color.gray;
        public Color ActiveColor = Color.white;

        /// <summary>
        /// The tab last selected; null until one is.
        /// </summary>
        public TabButton SelectedTab;

        public void ResetTabs()
        {
            foreach (TabButton tab in TabButtons)
            {
                if (tab != SelectedTab && tab.Background != null)
                {
                    tab.Background.color = IdleColor;
                }
            }
        }

        public void OnTabSelected(TabButton button)
        {
            SelectedTab = button;
            ResetTabs();
            if (button.Background != null)
            {
                button.Background.color = ActiveColor;
            }

            foreach (TabButton tab in TabButtons)
            {
                if (tab.Page != null)
                {
                    tab.Page.SetActive(tab == button);
                }
            }
        }
    }
}
