/*
 * Builds the list of built-in worlds from the serialized AllWorlds array, once in Start. It leaves
 * out worlds that are disabled or that the selected robot type marks as incompatible. Each row is
 * a clone of a template, with an icon, a name, an optional edit button and an optional info
 * button, all wired to callbacks that take the world. The template is destroyed afterwards, so the
 * list cannot be rebuilt later.
 */
using System.Collections.Generic;
using Braverex.Simulator.Scenes;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;
using ButtonExtension = Braverex.Simulator.Scenes.WorldButtonExtension;

namespace Braverex.Simulator.UI
{
    public class WorldSelector: MonoBehaviour
    {
        /// <summary>
        /// Every built-in world, in the order it is shown. Disabled entries are kept in the array
        /// but never displayed.
        /// </summary>
        [SerializeField] private World[] AllWorlds;
        
        [SerializeField] public Sprite defaultWorldIcon;
        [SerializeField] public GameObject WorldSelectorTemplate;
        
        [SerializeField] public TabGroup WorldsTabGroup;
        [SerializeField] public TabButton WorldsTabButton;
        
        [SerializeField] public CustomWorldSelectorModalController ModalController;
        
        [SerializeField] public bool AllowEditWorlds;

        /// <summary>
        /// Unlike the custom list, this one is built only once, and the scroll position is restored
        /// only when the standard tab was the last tab used.
        /// </summary>
        private void Start()
        {
            WorldsTabGroup.ResetTabs();
            if (BraverexSimContext.WorldSelectTab == BraverexSimContext.WorldTabs.STANDARD)
                WorldsTabGroup.OnTabSelected(WorldsTabButton);
            
            List<World> filteredWorlds = new List<World>();
            RobotTypePreferences robotPreferences = RobotTypeManager.GetSelectedRobotPreferences();
            
            foreach (World world in AllWorlds)
            {
                // Marks a world as disabled when the robot preferences list its scene as
                // incompatible, so the display loop below skips it.
                World finalWorld = world;

                if (robotPreferences.IncompatibleWorldScenes.Contains(world.Scene))
                {
                    finalWorld.Enabled = false;
                }
                
                filteredWorlds.Add(finalWorld);
            }

            // The template must be active while it is cloned so the clones start active.
            WorldSelectorTemplate.SetActive(true);
            
            foreach (World world in filteredWorlds)
            {
                // A world that was disabled in the array, or by robot compatibility, gets no row.
                if (world.Enabled)
                {
                    var button = Instantiate(WorldSelectorTemplate, gameObject.transform);
                    if (world.Icon != null)
                    {
                        button.transform.Find("WorldSelector/WorldImage").GetComponent<Image>().sprite = world.Icon;    
                    }
                    else
                    {
                        button.transform.Find("WorldSelector/WorldImage").GetComponent<Image>().sprite = defaultWorldIcon;
                    }
                    
                    // The edit button shows only for worlds that have templates, and only when
                    // editing is allowed.
                    if (world.Templates.Count > 0 && AllowEditWorlds)
                    {
                        button.transform.Find("StandardEdit").gameObject.SetActive(true);
                        button.transform.Find("StandardEdit").GetComponent<Button>().AddEventListener(world, EditStandardWorldClicked);
                    }
                    else
                    {
                        button.transform.Find("StandardEdit").gameObject.SetActive(false);
                    }
                    
                    // The info button shows only when there is a description id. Otherwise it
                    // keeps whatever active state the template gave it.
                    if (world.DescriptionId != "")
                    {
                        button.transform.Find("StandardInfo").gameObject.SetActive(true);
                        button.transform.Find("StandardInfo").GetComponent<Button>().AddEventListener(world, StandardWorldInfoClicked);
                    }
                    
                    button.transform.Find("WorldSelector/WorldButton/WorldName").GetComponent<Text>().text = world.WorldName.ToUpper();
                    button.transform.Find("WorldSelector/WorldButton").GetComponent<Button>().AddEventListener(world, WorldClicked);
                }
            }
            
            // After the rows are built the template is no longer needed, so it is removed.
            if (WorldSelectorTemplate != null)
            {
                Destroy(WorldSelectorTemplate);
                WorldSelectorTemplate = null;
            }
            
            if (BraverexSimContext.WorldSelectTab == BraverexSimContext.WorldTabs.STANDARD)
            {
                // Reload the list of worlds
                gameObject.SetActive(!gameObject.activeSelf);
                gameObject.SetActive(!gameObject.activeSelf);

                // Keep Scroll Position
                gameObject.transform.parent.gameObject.GetComponent<ScrollRect>().verticalScrollbar.value =
                    BraverexSimContext.WorldSelectorScrollValue;
            }
        }

        /// <summary>
        /// Saves the scroll position and the standard tab so the menu comes back as it was, then
        /// loads the world's scene.
        /// </summary>
        public void WorldClicked(World world)
        {
            BraverexSimContext.WorldSelectorScrollValue = gameObject.transform.parent.gameObject
                .GetComponent<ScrollRect>().verticalScrollbar.value;
            BraverexSimContext.WorldSelectTab = BraverexSimContext.WorldTabs.STANDARD;
            SceneLoader.LoadScene(world.Scene);
        }

        /// <summary>
        /// Edit and info requests go to the shared modal controller, which gets the whole world
        /// entry.
        /// </summary>
        private void EditStandardWorldClicked(World world)
        {
            ModalController.ToggleStandardWorldEdit(world);
        }

        private void StandardWorldInfoClicked(World world)
        {
            ModalController.ToggleStandardWorldInfo(world);
        }
    }
}
