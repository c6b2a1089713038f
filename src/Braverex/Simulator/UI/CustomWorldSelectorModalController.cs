/*
 * The pop-up panels of the world selection for a built-in world. The info panel shows the world's
 * name and its description, looked up by DescriptionId in the "Worlds" localization table. The
 * edit panel lists the world's editor templates, one button each (clones of TemplateButton, whose
 * child "Text" shows the name); choosing one opens the world editor on that template with no file,
 * under the world's name. Each toggle closes its panel when it is open for the same world, and
 * otherwise fills it for the given world and opens it.
 */
using System.Collections.Generic;
using Braverex.Simulator.Scenes;
using UnityEngine;
using UnityEngine.Localization.Settings;
using UnityEngine.UI;

namespace Braverex.Simulator.UI
{
    public class CustomWorldSelectorModalController : MonoBehaviour
    {
        public GameObject StandardWorldInfoModal;
        public Text InfoTitle;
        public Text InfoDescription;

        public GameObject StandardWorldEditModal;
        public GameObject TemplateButton;

        private string _infoWorld;
        private string _editWorld;
        private readonly List<GameObject> _templateButtons = new List<GameObject>();

        public void ToggleStandardWorldInfo(World world)
        {
            if (StandardWorldInfoModal.activeSelf && _infoWorld == world.WorldName)
            {
                StandardWorldInfoModal.SetActive(false);
                return;
            }

            _infoWorld = world.WorldName;
            InfoTitle.text = world.WorldName.ToUpper();
            InfoDescription.text = LocalizationSettings.StringDatabase.GetLocalizedString("Worlds", world.DescriptionId);
            StandardWorldInfoModal.SetActive(true);
        }

        public void ToggleStandardWorldEdit(World world)
        {
            if (StandardWorldEditModal.activeSelf && _editWorld == world.WorldName)
            {
                StandardWorldEditModal.SetActive(false);
                return;
            }

            _editWorld = world.WorldName;
            foreach (GameObject old in _templateButtons)
            {
                Destroy(old);
            }
            _templateButtons.Clear();

            TemplateButton.SetActive(true);
            foreach (string template in world.Templates)
            {
                GameObject button = Instantiate(TemplateButton, TemplateButton.transform.parent);
                button.transform.Find("Text").GetComponent<Text>().text = template;
                button.GetComponent<Button>().AddEventListener(template, EditTemplate);
                _templateButtons.Add(button);
            }
            TemplateButton.SetActive(false);
            StandardWorldEditModal.SetActive(true);
        }

        private void EditTemplate(string template)
        {
            BraverexSimContext.WorldSelectTab = BraverexSimContext.WorldTabs.STANDARD;
            BraverexSimContext.EditorTemplate = template;
            BraverexSimContext.EditorWorldName = _editWorld;
            BraverexSimContext.LoadedCustomWorld = "";
            SceneLoader.LoadScene(SceneLoader.WorldScene.CustomWorldEditor);
        }
    }
}
