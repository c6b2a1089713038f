/*
 * Builds the custom-world list from the JSON files in the user's Documents folder and starts the
 * scene changes for playing, editing, creating, renaming, copying or deleting those worlds.
 * LoadCustomWorldsButtons clears the old entries, then clones a hidden template row for each world
 * file that fits the selected robot type and editor version. Each clone's CustomWorldButton keeps
 * the file path, name and thumbnail sprite for later callbacks. Every scene change stores the
 * scroll position and the custom tab in BraverexSimContext so that Start can restore them on return.
 * Every file operation ends by rebuilding the whole list.
 */
using System;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json;
using Braverex.Simulator.Scenes;
using Braverex.Simulator.Scenes.Custom;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace Braverex.Simulator.UI
{
    public class WorldCustomSelector : MonoBehaviour
    {
        [SerializeField] public Sprite defaultWorldIcon;
        [SerializeField] public Sprite newWorldIcon;
        [SerializeField] public GameObject WorldSelectorTemplate;

        [SerializeField] public TabGroup WorldsTabGroup;
        [SerializeField] public TabButton WorldsTabButton;

        [SerializeField] public CustomWorldSelectorModalController ModalController;

        [SerializeField] public bool AllowEditWorlds;
        [SerializeField] public GameObject NewWorldButton;

        /// <summary>
        /// Selects the custom tab only if that was the last tab used, builds the list, and restores
        /// the saved scroll position only in that case.
        /// </summary>
        private void Start()
        {
            WorldsTabGroup.ResetTabs();
            if (BraverexSimContext.WorldSelectTab == BraverexSimContext.WorldTabs.CUSTOM)
                WorldsTabGroup.OnTabSelected(WorldsTabButton);

            LoadCustomWorldsButtons();

            // Toggling twice leaves activeSelf as it was, but it fires OnDisable and OnEnable so
            // the freshly cloned rows are laid out before the scrollbar value is set.
            if (BraverexSimContext.WorldSelectTab == BraverexSimContext.WorldTabs.CUSTOM)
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
        /// Removes every cloned row. The template row is skipped, so it is never destroyed and can
        /// be cloned again.
        /// </summary>
        private void ResetCustomWorldsButtons()
        {
            var renderImages = GetComponentsInChildren<CustomWorldButton>();
            for (var i = 0; i < renderImages.Length; i++)
            {
                if (renderImages[i] == null)
                {
                    continue;
                }
                
                if (renderImages[i].gameObject == null)
                {
                    continue;
                }
                
                // The row to remove is the button's parent, which is the cloned template root. A
                // button with no parent removes only itself.
                var parent = renderImages[i].gameObject.transform.parent != null
                    ? renderImages[i].gameObject.transform.parent.gameObject
                    : renderImages[i].gameObject;
                
                if (parent == WorldSelectorTemplate)
                {
                    continue;
                }
                
                // Only sprites made from thumbnails are owned by the row, so only those are
                // destroyed with their texture. The shared default and new-world icons are left
                // alone because other rows and the prefab use them.
                if (renderImages[i].WorldSprite != null &&
                    renderImages[i].WorldSprite != defaultWorldIcon &&
                    renderImages[i].WorldSprite != newWorldIcon)
                {
                    if (renderImages[i].WorldSprite.texture != null)
                    {
                        Destroy(renderImages[i].WorldSprite.texture);
                    }

                    Destroy(renderImages[i].WorldSprite);
                    renderImages[i].WorldSprite = null;
                }
                
                Destroy(parent);
            }
        }

        /// <summary>
        /// Frees the runtime thumbnail textures, which Unity does not release on its own.
        /// </summary>
        private void OnDestroy()
        {
            ResetCustomWorldsButtons();
        }

        /// <summary>
        /// Rebuilds every row from the files on disk, so the list always matches the folder after
        /// any rename, copy or delete.
        /// </summary>
        public void LoadCustomWorldsButtons()
        {
            ResetCustomWorldsButtons();

            // The template must be active while it is cloned so the clones start active. It is
            // hidden again at the end so that only the clones show.
            WorldSelectorTemplate.SetActive(true);

            var robotType = RobotTypeManager.GetSelectedRobotType();

            // A folder that does not exist yet lists no worlds. The folder is never created here.
            var directory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) +
                            "/BraverexSimPRO/CustomWorlds/";
            var dir = new DirectoryInfo(directory);
            foreach (var fi in dir.Exists ? dir.GetFiles() : new FileInfo[0])
            {
                if (fi.Extension == ".json")
                {
                    WorldData worldData;
                    try
                    {
                        worldData = JsonConvert.DeserializeObject<WorldData>(File.ReadAllText(fi.FullName));
                    }
                    catch (Exception exception)
                    {
                        Debug.LogWarning("Failed to read custom world file: " + exception.Message);
                        continue;
                    }

                    if (worldData == null)
                    {
                        continue;
                    }
                    // A null or empty Robots list makes the world available to every robot type.
                    // Otherwise the list must hold the selected type's enum name as a string.
                    if (worldData.Robots == null || worldData.Robots.Count <= 0 ||
                        worldData.Robots.Contains(robotType.ToString()))
                    {
                        // Files saved by a newer editor version are skipped and get no row.
                        if (worldData.Version <= CustomWorldManager.CURRENT_EDITOR_VERSION)
                        {
                            var worldName = Path.GetFileNameWithoutExtension(fi.Name);

                            var button = Instantiate(WorldSelectorTemplate, gameObject.transform);
                            Sprite worldSprite;

                            if (string.IsNullOrEmpty(worldData.Base64Thumbnail))
                            {
                                worldSprite = defaultWorldIcon;
                            }
                            else
                            {
                                try
                                {
                                    var imageBytes = Convert.FromBase64String(worldData.Base64Thumbnail);
                                    // The 2x2 size is only a placeholder because LoadImage resizes
                                    // the texture to the decoded image.
                                    var texture = new Texture2D(2, 2);
                                    texture.LoadImage(imageBytes);
                                    // Uses the whole texture with a centre pivot at 100 pixels per
                                    // unit.
                                    worldSprite = Sprite.Create(texture,
                                        new Rect(0f, 0f, texture.width, texture.height),
                                        new Vector2(0.5f, 0.5f), 100f);
                                }
                                catch (Exception exception)
                                {
                                    // Convert.FromBase64String throws on text that is not Base64.
                                    // Such a thumbnail falls back to the default icon, so one bad
                                    // file does not stop the rest of the list.
                                    Debug.LogWarning("Failed to decode custom world thumbnail: " +
                                                     exception.Message);
                                    worldSprite = defaultWorldIcon;
                                }
                            }

                            // These child paths must match the template's hierarchy, or Find
                            // returns null and the row setup throws.
                            button.transform.Find("WorldSelector/WorldImage").GetComponent<Image>().sprite =
                                worldSprite;
                            button.transform.Find("WorldSelector/WorldButton/WorldName").GetComponent<Text>().text =
                                worldName.ToUpper();
                            button.transform.Find("WorldSelector/WorldButton/WorldDescription")
                                .GetComponent<Text>().text = "";

                            // The context menu for rename, copy and delete shows only when editing
                            // is allowed.
                            button.transform.Find("WorldSelector/ContextButton").gameObject.SetActive(AllowEditWorlds);

                            var selectorButton = button.GetComponentInChildren<CustomWorldButton>();
                            // The full path is kept, not the display name, because the callbacks
                            // below work on the file directly.
                            selectorButton.JsonPath = fi.FullName;
                            selectorButton.WorldName = worldName;
                            selectorButton.WorldSprite = worldSprite;
                        }
                    }
                }
            }

            NewWorldButton.SetActive(AllowEditWorlds);

            WorldSelectorTemplate.SetActive(false);
        }

        /// <summary>
        /// Opens the editor on the "Base" template with LoadedCustomWorld cleared, so the editor
        /// has no file to open.
        /// </summary>
        public void EditNewWorld()
        {
            BraverexSimContext.EditorTemplate = "Base";
            BraverexSimContext.WorldSelectorScrollValue = gameObject.transform.parent.gameObject
                .GetComponent<ScrollRect>().verticalScrollbar.value;
            BraverexSimContext.WorldSelectTab = BraverexSimContext.WorldTabs.CUSTOM;
            BraverexSimContext.LoadedCustomWorld = "";
            SceneLoader.LoadScene(SceneLoader.WorldScene.CustomWorldEditor);
        }

        /// <summary>
        /// Stores the scroll position and the custom tab for the return to this menu, then plays
        /// the chosen file.
        /// </summary>
        public void LoadCustomWorld(string jsonFilePath)
        {
            BraverexSimContext.WorldSelectorScrollValue = gameObject.transform.parent.gameObject
                .GetComponent<ScrollRect>().verticalScrollbar.value;
            BraverexSimContext.WorldSelectTab = BraverexSimContext.WorldTabs.CUSTOM;
            BraverexSimContext.LoadedCustomWorld = jsonFilePath;
            SceneLoader.LoadScene(SceneLoader.WorldScene.CustomWorld);
        }

        /// <summary>
        /// Like LoadCustomWorld, but it opens the editor and also passes the world name taken from
        /// the file name.
        /// </summary>
        public void EditCustomWorld(string jsonFilePath)
        {
            BraverexSimContext.WorldSelectorScrollValue = gameObject.transform.parent.gameObject
                .GetComponent<ScrollRect>().verticalScrollbar.value;
            BraverexSimContext.WorldSelectTab = BraverexSimContext.WorldTabs.CUSTOM;
            BraverexSimContext.LoadedCustomWorld = jsonFilePath;
            BraverexSimContext.EditorWorldName = Path.GetFileNameWithoutExtension(jsonFilePath);
            SceneLoader.LoadScene(SceneLoader.WorldScene.CustomWorldEditor);
        }

        public void DeleteCustomWorld(string jsonFilePath)
        {
            File.Delete(jsonFilePath);
            LoadCustomWorldsButtons();
        }

        /// <summary>
        /// Renames the file inside its own folder and keeps the .json extension.
        /// </summary>
        public void RenameCustomWorld(string jsonFilePath, string newWorldName)
        {
            var fileInfo = new FileInfo(jsonFilePath);
            var sourceWorldName = Path.GetFileNameWithoutExtension(fileInfo.Name);
            // An empty new name adds "(Copy)" to the old name, so "Maze.json" becomes
            // "Maze(Copy).json". File.Move throws if that file already exists.
            var dstWorldName = newWorldName == "" ? sourceWorldName + "(Copy)" : newWorldName;
            var dstPath = fileInfo.Directory.FullName + "/" + dstWorldName + ".json";
            File.Move(jsonFilePath, dstPath);
            LoadCustomWorldsButtons();
        }

        /// <summary>
        /// Copies the file inside its own folder. An empty name gives the same "(Copy)" name as a
        /// rename, for example "Maze(Copy).json", and File.Copy throws if that file already exists
        /// because it does not overwrite.
        /// </summary>
        public void DuplicateCustomWorld(string jsonFilePath, string copiedWorldName)
        {
            var fileInfo = new FileInfo(jsonFilePath);
            var sourcePath = Path.GetFileNameWithoutExtension(fileInfo.Name);
            var destPath = copiedWorldName == "" ? sourcePath + "(Copy)" : copiedWorldName;
            var fileDestPath = fileInfo.Directory.FullName + "/" + destPath + ".json";
            File.Copy(jsonFilePath, fileDestPath);
            LoadCustomWorldsButtons();
        }

        /// <summary>
        /// Closes the context menu on every row, for example before a different row opens its own
        /// menu.
        /// </summary>
        public void ResetAllContexts()
        {
            foreach (var button in GetComponentsInChildren<CustomWorldButton>())
            {
                button.ToggleContextMenu(false);
            }
        }
    }
}
