/*
 * One row of the custom world list, on the row's "WorldSelector" child. It keeps the world's file,
 * name and thumbnail, and its buttons (bound in the Inspector) play, edit, rename, duplicate or
 * delete that file through the WorldCustomSelector above it. The row's context menu holds the
 * file actions and a name field for a rename or a copy (empty gives "<name>(Copy)"); opening it
 * closes the other rows' menus.
 */
using TMPro;
using UnityEngine;

namespace Braverex.Simulator.UI
{
    public class CustomWorldButton : MonoBehaviour
    {
        public string JsonPath;
        public string WorldName;
        public Sprite WorldSprite;

        public GameObject ContextMenu;
        public TMP_InputField NameInput;

        private WorldCustomSelector Selector => GetComponentInParent<WorldCustomSelector>();

        public void LoadWorld()
        {
            Selector.LoadCustomWorld(JsonPath);
        }

        public void EditWorld()
        {
            Selector.EditCustomWorld(JsonPath);
        }

        /// <summary>
        /// Opens this row's menu, or closes it when it is open.
        /// </summary>
        public void ToggleContextMenu()
        {
            bool open = !ContextMenu.activeSelf;
            Selector.ResetAllContexts();
            ToggleContextMenu(open);
        }

        public void ToggleContextMenu(bool state)
        {
            ContextMenu.SetActive(state);
        }

        public void RenameWorld()
        {
            Selector.RenameCustomWorld(JsonPath, NameInput.text);
        }

        public void DuplicateWorld()
        {
            Selector.DuplicateCustomWorld(JsonPath, NameInput.text);
        }

        public void DeleteWorld()
        {
            Selector.DeleteCustomWorld(JsonPath);
        }
    }
}
