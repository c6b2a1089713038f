/*
 * Runs the world editor screen. It builds palettes of preview-image buttons for placeable prefabs
 * and for materials. It also turns mouse and keyboard input into a three-state machine (IDLE,
 * PLACING, EDITING) and fills a properties panel for the placed object that is selected. Palette
 * buttons call GrabObject, which hands a prefab to the placer cursor. Scene clicks go through
 * SelectObject to the edit cursor and then to ShowObjectProperties, whose inputs call the
 * Change/Set methods that forward each edit to the world manager. Every such edit sets
 * PendingSaveChanges, and only SaveWorld and SaveWorldAs clear it. Preview textures and sprites
 * made here are owned by their buttons and are destroyed with them.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using Braverex.Simulator.Scenes.Objects;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Globalization;

namespace Braverex.Simulator.Scenes.Custom.Editor
{
    /// <summary>
    /// Implements ICursorListener and subscribes itself to the edit cursor in Start, so the
    /// OnObject callbacks below can keep the panel's transform fields current.
    /// </summary>
    public class EditorUIController : MonoBehaviour, ICursorListener
    {
        /// <summary>
        /// Maps material name to its palette button. PopulateMaterialsPalette fills it, and
        /// UpdateMaterialPaletteButtons reads it to show or hide easter-egg entries. Two materials
        /// with the same name leave only the last button registered.
        /// </summary>
        private Dictionary<string, GameObject> materialButtons = new Dictionary<string, GameObject>();

        /// <summary>
        /// The live controller, set in Awake; a second copy destroys its own GameObject instead of
        /// replacing this one.
        /// </summary>
        public static EditorUIController instance;

        public CustomWorldManager WorldManager;
        public ObjectEditCursor EditCursor;
        public ObjectPlacerCursor ObjectCursor;

        /// <summary>
        /// These lists are taken by reference from the world manager each time the object palette
        /// is rebuilt, not copied.
        /// </summary>
        private List<GameObject> TerrainPrefabs;
        private List<GameObject> SpawnerPrefabs;
        private List<GameObject> ZonePrefabs;
        private List<GameObject> ObjectPrefabs;
        private List<CustomWorldManager.MaterialPrefab> MaterialPrefabs;

        public GameObject ObjectPalette;
        public GameObject ObjectProperties;
        public GameObject SpawnerZoneProperties;
        public GameObject ButtonsLayout;

        public TextMeshProUGUI CurrentWorldName;

        /// <summary>
        /// IDLE means nothing is held or selected, PLACING means the placer cursor holds a prefab,
        /// and EDITING means the edit cursor has a placed object selected. Update moves between
        /// them only through ChangeState.
        /// </summary>
        public enum EditorUIState
        {
            IDLE,
            PLACING,
            EDITING,
        }
        public EditorUIState CurrentUIState = EditorUIState.IDLE;

        private float lTemp = 0;
        /// <summary>
        /// Time.time of the last right-button press. It is compared on release to tell a quick
        /// click from a hold and is reset to 0 after each release.
        /// </summary>
        private float rTemp = 0;

        /// <summary>
        /// Set by every world change made through this controller and read each frame to enable the
        /// save button; only the save methods clear it.
        /// </summary>
        public bool PendingSaveChanges = false;

        /// <summary>
        /// Keeps a single controller. Awake runs before any Start, so the duplicate is gone before
        /// it builds palettes or subscribes to the cursor.
        /// </summary>
        private void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
                return;
            }
            instance = this;
        }

        /// <summary>
        /// Builds both palettes before subscribing to the edit cursor, and starts with the
        /// properties panel hidden, so no panel is shown until something is selected.
        /// </summary>
        private void Start()
        {
            CurrentUIState = EditorUIState.IDLE;
            PopulateObjectPalette();
            PopulateMaterialsPalette();
            CurrentWorldName.text = BraverexSimContext.EditorWorldName;
            ObjectProperties.SetActive(false);
            EditCursor.Subscribe(this);
            SpawnerZoneProperties.GetComponentInChildren<SpawnerZoneUIController>(true).Initialize();
        }

        /// <summary>
        /// Public entry point that rebuilds the object palette against the world's current robot
        /// list; earlier sections and their textures are destroyed during the rebuild.
        /// </summary>
        public void ReloadObjectPalette()
        {
            PopulateObjectPalette();
        }

        /// <summary>
        /// Rebuilds the palette from scratch. The hidden SectionTemplate child is cloned into a
        /// "Terrain" section, holding terrain and zone prefabs, and an "Objects" section, holding
        /// spawner and world-object prefabs. The template is then hidden again and moved to the end
        /// of the list.
        /// </summary>
        private void PopulateObjectPalette()
        {
            // Set this settings to avoid the shadows in the screenshot
            RuntimePreviewGenerator.OrthographicMode = true;
            // The 0.1 padding leaves a margin around each model preview; the material palette uses
            // 0 instead.
            RuntimePreviewGenerator.Padding = 0.1f;
            RuntimePreviewGenerator.BackgroundColor = new Color(1f, 1f, 1f, 0f);
            RuntimePreviewGenerator.RenderSupersampling = 2f;
            // The section template is found by name and must exist under ObjectPalette, or
            // .gameObject throws.
            GameObject ObjectSection = ObjectPalette.transform.Find("SectionTemplate").gameObject;
            // The template stays enabled while sections are cloned so the clones start active.
            // Every other child of the palette is a section from an earlier build and is destroyed
            // with its preview textures. Destroy is deferred to the end of the frame, so the loop
            // still visits each child.
            ObjectSection.SetActive(true);

            // Destroy previous UI buttons
            foreach (Transform child in ObjectPalette.transform)
                if (child.gameObject.name != ObjectSection.name) DestroyButtonAndTexture(child.gameObject);

            // Ask the backend for all the different types of prefabs
            TerrainPrefabs = WorldManager.m_TerrainPrefabs;
            // Every list must be non-null, because the code below reads .Count on each one without
            // a check.
            SpawnerPrefabs = WorldManager.m_RobotSpawnerPrefabs;
            ZonePrefabs = WorldManager.m_SpecialZonePrefabs;
            ObjectPrefabs = WorldManager.m_WorldObjectPrefabs;

            // Create terrain buttons
            var terrainSection = Instantiate(ObjectSection, ObjectPalette.transform);
            terrainSection.transform.Find("SectionTitle").gameObject
                .GetComponent<TextMeshProUGUI>().text = "Terrain";
            // Each section has its own "Objects" grid and "ObjectTemplate" button, so buttons are
            // cloned inside the section they belong to.
            var objectgrid = terrainSection.transform.Find("Objects").gameObject;
            var objectTemplate = objectgrid.transform.Find("ObjectTemplate").gameObject;
            // Check available robots
            List<BraverexSimContext.RobotTypes> worldRobots = WorldManager.GetWorldRobots().Select(x => (BraverexSimContext.RobotTypes)Enum.Parse(typeof(BraverexSimContext.RobotTypes), x)).ToList();
            // worldRobots is built by Enum.Parse from the names the world lists, and a name that
            // is not a RobotTypes member throws and stops the rebuild. An empty world list is
            // replaced by every known robot type.
            List<BraverexSimContext.RobotTypes> availableRobots = RobotTypeManager.GetAllRobotTypes();
            // This means the scene can 'handle' all robots
            if (worldRobots.Count == 0) worldRobots = availableRobots;
            // Show only the terrain compatible with the current robots in the scene
            if (TerrainPrefabs.Count > 0)
            {

                // A prefab is shown when its RobotsAvailableTo list is empty or shares at least
                // one type with worldRobots. For example, a prefab for [A] in a world listing [B,
                // C] is left out. The same prefab in a world listing nothing is shown, because
                // worldRobots then holds every type.
                foreach (GameObject prefab in TerrainPrefabs)
                {
                    // Every terrain, zone and object prefab must carry CustomWorldObjectData on
                    // its root, or the filter check throws.
                    CustomWorldObjectData worldObjectData = prefab.GetComponent<CustomWorldObjectData>();
                    // If there's no robots specified that means any robot is able to place it
                    if (worldObjectData.RobotsAvailableTo.Count == 0 || worldObjectData.RobotsAvailableTo.Intersect(worldRobots).Count() > 0)
                    {
                        var button = Instantiate(objectTemplate, objectgrid.transform);
                        var buttonIcon = button.transform.Find("Texture").gameObject.GetComponent<UnityEngine.UI.Image>();
                        // The preview is 40x40 pixels. The sprite covers the whole texture with a
                        // centred pivot at 100 pixels per unit. Each button owns its texture and
                        // sprite, which DestroyButtonAndTexture releases.
                        Texture2D previewTexture = RuntimePreviewGenerator.GenerateModelPreview(prefab.transform, 40, 40, false, true);
                        Sprite prefabPreview = Sprite.Create(previewTexture, new Rect(0, 0, previewTexture.width, previewTexture.height), new Vector2(0.5f, 0.5f), 100.0f);
                        buttonIcon.sprite = prefabPreview;
                        // Registers GrabObject with this prefab as its argument, so clicking the
                        // button starts placing it.
                        button.GetComponent<UnityEngine.UI.Button>().AddEventListener(prefab, GrabObject);
                        button.GetComponent<Braverex.Simulator.UI.ButtonTooltip>().TextContent = worldObjectData.EditorName;
                    }
                }
            }

            // Show only the zones compatible with the current robots in the scene
            if (ZonePrefabs.Count > 0)
            {
                // Zones go into the same grid as terrain, so both appear under the "Terrain"
                // title.
                foreach (GameObject prefab in ZonePrefabs)
                {
                    CustomWorldObjectData worldObjectData = prefab.GetComponent<CustomWorldObjectData>();

                    // If there's no robots specified that means any robot is able to place it
                    if (worldObjectData.RobotsAvailableTo.Count == 0 || worldObjectData.RobotsAvailableTo.Intersect(worldRobots).Count() > 0)
                    {
                        var button = Instantiate(objectTemplate, objectgrid.transform);
                        var buttonIcon = button.transform.Find("Texture").gameObject.GetComponent<UnityEngine.UI.Image>();
                        Texture2D previewTexture = RuntimePreviewGenerator.GenerateModelPreview(prefab.transform, 40, 40, false, true);
                        Sprite prefabPreview = Sprite.Create(previewTexture, new Rect(0, 0, previewTexture.width, previewTexture.height), new Vector2(0.5f, 0.5f), 100.0f);
                        buttonIcon.sprite = prefabPreview;
                        button.GetComponent<UnityEngine.UI.Button>().AddEventListener(prefab, GrabObject);
                        button.GetComponent<Braverex.Simulator.UI.ButtonTooltip>().TextContent = worldObjectData.EditorName;

                    }
                }
            }
            // Hides the terrain section's template after cloning so it is not shown as an extra
            // button; clones made while it was active stay active.
            objectTemplate.SetActive(false);

            // Create objects buttons
            var objectsSection = Instantiate(ObjectSection, ObjectPalette.transform);
            // The second section comes from the same SectionTemplate, so it starts with an empty
            // grid and its own ObjectTemplate.
            objectsSection.transform.Find("SectionTitle").gameObject
                .GetComponent<TextMeshProUGUI>().text = "Objects";
            objectgrid = objectsSection.transform.Find("Objects").gameObject;
            objectTemplate = objectgrid.transform.Find("ObjectTemplate").gameObject;
            // Enables this section's own template so the spawner and object clones made from it
            // start active.
            objectTemplate.SetActive(true);
            // Create Robot spawner buttons
            if (SpawnerPrefabs.Count > 0)
            {
                // Spawners skip the robot filter: every spawner prefab gets a button whatever
                // robots the world lists.
                foreach (GameObject prefab in SpawnerPrefabs)
                {
                    var button = Instantiate(objectTemplate, objectgrid.transform);
                    var buttonIcon = button.transform.Find("Texture").gameObject.GetComponent<UnityEngine.UI.Image>();
                    Texture2D previewTexture = RuntimePreviewGenerator.GenerateModelPreview(prefab.transform, 40, 40, false, true);
                    Sprite prefabPreview = Sprite.Create(previewTexture, new Rect(0, 0, previewTexture.width, previewTexture.height), new Vector2(0.5f, 0.5f), 100.0f);
                    buttonIcon.sprite = prefabPreview;
                    button.GetComponent<UnityEngine.UI.Button>().AddEventListener(prefab, GrabObject);
                    CustomWorldObjectData worldObjectData = prefab.GetComponent<CustomWorldObjectData>();
                    button.GetComponent<Braverex.Simulator.UI.ButtonTooltip>().TextContent = worldObjectData.EditorName;
                }
            }

            // Show only the objects compatible with the current robots in the scene
            if (ObjectPrefabs.Count > 0)
            {
                foreach (GameObject prefab in ObjectPrefabs)
                {
                    CustomWorldObjectData worldObjectData = prefab.GetComponent<CustomWorldObjectData>();

                    // If there's no robots specified that means any robot is able to place it
                    if (worldObjectData.RobotsAvailableTo.Count == 0 || worldObjectData.RobotsAvailableTo.Intersect(worldRobots).Count() > 0)
                    {
                        var button = Instantiate(objectTemplate, objectgrid.transform);
                        var buttonIcon = button.transform.Find("Texture").gameObject.GetComponent<UnityEngine.UI.Image>();
                        Texture2D previewTexture = RuntimePreviewGenerator.GenerateModelPreview(prefab.transform, 40, 40, false, true);
                        Sprite prefabPreview = Sprite.Create(previewTexture, new Rect(0, 0, previewTexture.width, previewTexture.height), new Vector2(0.5f, 0.5f), 100.0f);
                        buttonIcon.sprite = prefabPreview;
                        button.GetComponent<UnityEngine.UI.Button>().AddEventListener(prefab, GrabObject);
                        button.GetComponent<Braverex.Simulator.UI.ButtonTooltip>().TextContent = worldObjectData.EditorName;
                    }
                }
            }

            // Hides the objects section's template after the last clone, as was done for the
            // terrain section.
            objectTemplate.SetActive(false);

            ObjectSection.SetActive(false);
            // Keeps the disabled template as the last child, so the two generated sections come
            // first in the palette.
            ObjectSection.transform.SetAsLastSibling();

            // Force recreate layout for the scroll
            Canvas.ForceUpdateCanvases();
            // Switching the parent HorizontalLayoutGroup off and on after ForceUpdateCanvases
            // makes it lay out again, so the scroll area sizes to the new buttons this frame.
            ObjectPalette.transform.parent.GetComponent<HorizontalLayoutGroup>().enabled = false;
            ObjectPalette.transform.parent.GetComponent<HorizontalLayoutGroup>().enabled = true;
        }

        /// <summary>
        /// Builds one button per world-manager material, each with a sphere preview, and records it
        /// in materialButtons. Start runs it once; ShowObjectProperties only toggles these buttons'
        /// visibility.
        /// </summary>
        private void PopulateMaterialsPalette()
        {
            // Set this settings to avoid the shadows in the screenshot
            RuntimePreviewGenerator.OrthographicMode = true;
            // Zero padding lets the preview sphere fill the icon.
            RuntimePreviewGenerator.Padding = 0f;
            RuntimePreviewGenerator.BackgroundColor = new Color(1f, 1f, 1f, 0f);
            RuntimePreviewGenerator.RenderSupersampling = 2f;

            // The material grid lives inside the properties panel under MaterialData, not in the
            // object palette.
            var objectData = ObjectProperties.transform.Find("MaterialData").gameObject;
            // Ask the backend for all the different types of prefabs

            MaterialPrefabs = WorldManager.m_MaterialPrefabs;

            // With no materials, nothing is cleared, so any existing buttons and dictionary
            // entries stay as they were.
            if (MaterialPrefabs.Count > 0)
            {
                var materialsGrid = objectData.transform.Find("Materials").gameObject;
                var materialsTemplate = materialsGrid.transform.Find("ObjectTemplate").gameObject;
                // Destroy previous UI buttons
                foreach (Transform child in materialsGrid.transform)
                    if (child.gameObject != materialsTemplate) DestroyButtonAndTexture(child.gameObject);
                // Clear the registry of material buttons before populating
                materialButtons.Clear();

                // The dictionary is emptied just before this loop, so afterwards it names only the
                // buttons made in this pass.
                foreach (CustomWorldManager.MaterialPrefab prefab in MaterialPrefabs)
                {
                    var button = Instantiate(materialsTemplate, materialsGrid.transform);
                    button.name = prefab.name;
                    var buttonIcon = button.transform.Find("Texture").gameObject.GetComponent<UnityEngine.UI.Image>();
                    // The material is rendered on a sphere primitive into a 40x40 texture owned by
                    // this button.
                    Texture2D previewTexture = RuntimePreviewGenerator.GenerateMaterialPreview(prefab.prefab, PrimitiveType.Sphere, 40, 40);
                    Sprite prefabPreview = Sprite.Create(previewTexture, new Rect(0, 0, previewTexture.width, previewTexture.height), new Vector2(0.5f, 0.5f), 100.0f);
                    buttonIcon.sprite = prefabPreview;
                    // A click passes this MaterialPrefab to SetObjectMaterial, which applies it to
                    // the selected object.
                    button.GetComponent<UnityEngine.UI.Button>().AddEventListener(prefab, SetObjectMaterial);
                    button.GetComponent<Braverex.Simulator.UI.ButtonTooltip>().TextContent = prefab.name;
                    // Register the button in the dictionary for future reference
                    materialButtons[prefab.name] = button;
                }

                // The template is hidden only after all clones exist, so every clone starts
                // active.
                materialsTemplate.SetActive(false);
            }
        }

        /// <summary>
        /// Releases every generated section and material button together with their preview
        /// textures and sprites when the controller goes away.
        /// </summary>
        private void OnDestroy()
        {
            // Destroy all buttons and texture for the object palette
            if (ObjectPalette != null)
            {
                foreach (Transform sectionTransform in ObjectPalette.transform)
                {
                    // This loop destroys every section under the palette, the disabled
                    // SectionTemplate included.
                    if (sectionTransform != null) DestroyButtonAndTexture(sectionTransform.gameObject);
                }
            }

            // Destroy all MaterialPrefab buttons (now instantiated under Materials container)
            if (ObjectProperties != null)
            {
                // Looks up the material grid by path and skips it silently when it is absent,
                // because the scene may be tearing down.
                var materialMaterials = ObjectProperties.transform.Find("MaterialData/Materials");
                if (materialMaterials != null)
                {
                    foreach (Transform child in materialMaterials)
                    {
                        if (child != null) DestroyButtonAndTexture(child.gameObject);
                    }
                }
            }

            // Clean up the remaining preview textures
            CleanupPaletteTextures(ObjectPalette);
            // Images handled above already had their sprite set to null, so these sweeps skip them
            // even though their Destroy has not run yet.
            CleanupPaletteTextures(ObjectProperties);

            // Clear the material buttons dictionary to avoid dangling references
            if (materialButtons != null)
            {
                materialButtons.Clear();
            }
        }

        /// <summary>
        /// Frees what the palette builders made for one button: the sprite texture first, then the
        /// sprite, then the object. Null input is ignored, and inactive child images are included.
        /// </summary>
        private void DestroyButtonAndTexture(GameObject buttonObj)
        {
            if (buttonObj == null) return;

            // Try to find the Image component in the button itself or its children
            Image[] images = buttonObj.GetComponentsInChildren<Image>(includeInactive: true);
            foreach (Image image in images)
            {
                if (image != null && image.sprite != null)
                {
                    // Destroy the texture first
                    if (image.sprite.texture != null)
                    {
                        // The texture is reached through the sprite, so it has to be destroyed
                        // while the sprite is still there.
                        Destroy(image.sprite.texture);
                    }

                    // Then destroy the sprite
                    Destroy(image.sprite);
                    // Clearing the reference stops a later sweep from destroying the same sprite
                    // again.
                    image.sprite = null;
                }
            }

            // Finally, destroy the button object
            Destroy(buttonObj);
        }

        /// <summary>
        /// Per-frame input handling: it classifies the right-button release, refreshes the toolbar
        /// buttons, checks Ctrl shortcuts, and then runs the branch for the current state.
        /// </summary>
        private void Update()
        {
            bool isSingleClick = false;
            bool isHold = false;

            if (Input.GetMouseButtonDown(1))
            {
                // The press time is stored so the release can be timed.
                rTemp = Time.time;
            }
            // A release within 0.2 s of the press counts as a single click. For example, a press
            // at 10.00 s and a release at 10.15 s gives 0.15, so it is a click.
            if (Input.GetMouseButtonUp(1) && (Time.time - rTemp) < 0.2)
            {
                isSingleClick = true;
                rTemp = 0;
            }

            if (Input.GetMouseButtonUp(1) && (Time.time - rTemp) >= 0.2)
            {
                isHold = true;
                rTemp = 0;
            }

            // Runs every frame, so the undo, redo and save buttons follow the history and
            // PendingSaveChanges without any event wiring.
            UpdateUIButtonsStatus();

            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
            {
                // Ctrl+Z, Ctrl+Y and Ctrl+S are checked before the state switch, so they work in
                // every state.
                if (Input.GetKeyDown(KeyCode.Z))
                {
                    Undo();
                }
            }

            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
            {
                if (Input.GetKeyDown(KeyCode.Y))
                {
                    Redo();
                }
            }

            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
            {
                if (Input.GetKeyDown(KeyCode.S))
                {
                    SaveWorld();
                }
            }

            switch (CurrentUIState)
            {
                case EditorUIState.IDLE:
                    // IsPointerOverGameObject drops clicks that land on UI, so pressing a panel
                    // button never selects a scene object behind it.
                    if (Input.GetMouseButtonDown(0) && !EventSystem.current.IsPointerOverGameObject())
                    {
                        if (SelectObject())
                        {
                            ChangeState(EditorUIState.EDITING);
                        }
                    }

                    break;
                case EditorUIState.PLACING:
                    if (Input.GetMouseButtonDown(0) && !EventSystem.current.IsPointerOverGameObject())
                    {
                        // Each grab places a single object and returns to IDLE; placing another
                        // needs a new palette click.
                        ObjectCursor.PlaceObject();
                        this.PendingSaveChanges = true;
                        ChangeState(EditorUIState.IDLE);
                    }
                    // A quick right click cancels placing and drops the held prefab.
                    if (isSingleClick)
                    {
                        ObjectCursor.UngrabObject();
                        ChangeState(EditorUIState.IDLE);
                    }
                    break;
                case EditorUIState.EDITING:


                    if (Input.GetMouseButtonDown(0) && !EventSystem.current.IsPointerOverGameObject())
                    {
                        // A new hit switches the selection, and clicking the same object again
                        // keeps editing without rebuilding the panel.
                        if (SelectObject())
                        {
                            ChangeState(EditorUIState.EDITING);
                        }
                        // Clicked outside an object
                        else
                        {
                            // A click on empty space or on something that cannot be edited ends
                            // editing and hides the panel.
                            EditCursor.StopEditObject();
                            HideObjectProperties();
                            ChangeState(EditorUIState.IDLE);
                        }
                    }

                    if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
                    {
                        if (Input.GetKeyDown(KeyCode.D))
                        {

                            // Ctrl+D duplicates by passing the selected scene object itself to
                            // GrabObject as the prefab. Because the state is still EDITING,
                            // GrabObject closes editing again, switches to IDLE, and then grabs
                            // and moves to PLACING.
                            GameObject prefab = EditCursor.SelectedObject;
                            EditCursor.StopEditObject();
                            HideObjectProperties();
                            GrabObject(prefab);
                            ChangeState(EditorUIState.PLACING);
                        }
                    }

                    // A quick right click over the scene deselects; over UI it is ignored.
                    if (isSingleClick && !EventSystem.current.IsPointerOverGameObject())
                    {
                        EditCursor.StopEditObject();
                        HideObjectProperties();
                        ChangeState(EditorUIState.IDLE);
                    }

                    if (Input.GetKeyDown(KeyCode.Delete))
                    {
                        // Delete removes the selected object through the edit cursor and returns
                        // to IDLE with the panel hidden.
                        EditCursor.DeleteObject();
                        HideObjectProperties();
                        ChangeState(EditorUIState.IDLE);
                    }
                    break;
            }
        }

        /// <summary>
        /// Before stepping back, it drops any held prefab, ends editing and hides the panel, so no
        /// grab or selection carries over across the step. It also marks the world as changed.
        /// </summary>
        public void Undo()
        {
            if (WorldManager.GetCurrentStateIndex() < WorldManager.GetStateCount() - 1)
            {
                ObjectCursor.UngrabObject();
                EditCursor.StopEditObject();
                HideObjectProperties();
                WorldManager.Undo();
                this.PendingSaveChanges = true;
            }
        }

        public void Redo()
        {
            // Runs only when the history index is above 0, the same index at which
            // UpdateUIButtonsStatus disables the redo button. Like Undo, it clears both cursors
            // first and marks the world as changed.
            if (WorldManager.GetCurrentStateIndex() > 0)
            {
                ObjectCursor.UngrabObject();
                EditCursor.StopEditObject();
                HideObjectProperties();
                WorldManager.Redo();
                this.PendingSaveChanges = true;
            }
        }

        /// <summary>
        /// Looks up the three toolbar buttons by name every call. For example, with 3 stored
        /// states, index 0 disables redo and index 2 disables undo, while index 1 enables both.
        /// </summary>
        public void UpdateUIButtonsStatus()
        {
            Button redoBtn = ButtonsLayout.transform.Find("RedoBtn").gameObject.GetComponent<Button>();
            Button undoBtn = ButtonsLayout.transform.Find("UndoBtn").gameObject.GetComponent<Button>();
            Button saveBtn = ButtonsLayout.transform.Find("SaveBtn").gameObject.GetComponent<Button>();

            if (WorldManager.GetCurrentStateIndex() == 0)
            {
                redoBtn.interactable = false;
            }
            else
            {
                redoBtn.interactable = true;
            }

            if (WorldManager.GetCurrentStateIndex() == WorldManager.GetStateCount() - 1)
            {
                undoBtn.interactable = false;
            }
            else
            {
                undoBtn.interactable = true;
            }

            // The save button is enabled exactly while there are unsaved changes.
            saveBtn.interactable = PendingSaveChanges;
        }

        /// <summary>
        /// Only stores the new state. Cursor and panel cleanup is left to the callers, which is why
        /// each transition in Update pairs this call with its own cleanup.
        /// </summary>
        public void ChangeState(EditorUIState state)
        {
            CurrentUIState = state;
        }

        /// <summary>
        /// Returns true when the click should leave the editor in EDITING: a new object was
        /// selected, the current object was hit again, or the edit cursor itself was hit. A miss,
        /// or a hit that resolves to no editable object, returns false.
        /// </summary>
        public bool SelectObject()
        {
            bool found = false;
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Each layer index sets one bit, so the ray tests only colliders on the Default and
            // WheelControllerIgnore layers; the raycast call also ignores triggers.
            int layerMask = (1 << LayerMask.NameToLayer("Default"));
            layerMask |= (1 << LayerMask.NameToLayer("WheelControllerIgnore"));
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, layerMask, QueryTriggerInteraction.Ignore))
            {
                // A hit on the edit cursor's own geometry keeps the current selection, so dragging
                // the cursor does not deselect.
                if (!hit.collider.GetComponentInParent<ObjectEditCursor>())
                {
                    GameObject selectedGameObject = null;

                    // First we try to get the reference from the collider's ColliderRootReference component
                    ColliderRootReference colliderRef = hit.collider.gameObject.GetComponent<ColliderRootReference>();
                    // A ColliderRootReference on the hit collider names the object to select
                    // directly and wins over searching upward for CustomWorldObjectData.
                    if (colliderRef != null && colliderRef.RootObject != null)
                    {
                        selectedGameObject = colliderRef.RootObject;
                    }
                    else // Else we get the object's data from the CustomWorldObjectData itself
                    {
                        // Otherwise the nearest CustomWorldObjectData found upward from the
                        // collider marks the editable object's root.
                        CustomWorldObjectData worldObjectData = hit.collider.gameObject.GetComponentInParent<CustomWorldObjectData>();
                        if (worldObjectData != null)
                        {
                            selectedGameObject = worldObjectData.gameObject;
                        }
                    }

                    if (selectedGameObject != null)
                    {
                        // Only increase selection if the object isn't previously selected
                        if (EditCursor.SelectedObject != selectedGameObject)
                        {
                            // The previous selection is released before the new one starts, so
                            // only one object is edited at a time.
                            EditCursor.StopEditObject();
                            EditCursor.EditObject(selectedGameObject);
                            ShowObjectProperties(selectedGameObject);
                            found = true;
                        }
                        // Don't change the state if the user clicks several times the same object, rather than change the state, keep editing the object
                        else
                        {
                            // The same object clicked again counts as found, without rebuilding
                            // the panel.
                            found = true;
                        }
                    }
                }
                // Clicking on the edit cursor itself keeps the current selection
                else
                {
                    found = true;
                }
            }

            return found;
        }

        /// <summary>
        /// Starts placing a copy of the given prefab. From EDITING it first ends editing and falls
        /// through to the IDLE branch. In PLACING both checks fail and the click is ignored. The
        /// prefab must carry CustomWorldObjectData on its root.
        /// </summary>
        public void GrabObject(GameObject prefab)
        {
            if (this.CurrentUIState == EditorUIState.EDITING)
            {
                EditCursor.StopEditObject();
                HideObjectProperties();
                ChangeState(EditorUIState.IDLE);
            }

            if (this.CurrentUIState == EditorUIState.IDLE)
            {
                CustomWorldObjectData worldObjectData = prefab.GetComponent<CustomWorldObjectData>();
                // The placer cursor gets the data's ObjectName together with the prefab.
                ObjectCursor.GrabObject(worldObjectData.ObjectName, prefab);
                ChangeState(EditorUIState.PLACING);
            }
        }

        /// <summary>
        /// Hides the panel but leaves its contents, which ShowObjectProperties rebuilds on the next
        /// selection.
        /// </summary>
        public void HideObjectProperties()
        {
            ObjectProperties.SetActive(false);
        }

        /// <summary>
        /// Copies the selected object's position and scale into the six input fields and is called
        /// whenever the cursor reports a move or scale.
        /// </summary>
        private void UpdateTransformProperties()
        {
            GameObject transformData = ObjectProperties.transform.Find("TransformData").gameObject;
            GameObject posInputTransform = transformData.transform.Find("TransformInput/Position").gameObject;
            GameObject scaleInputTransform = transformData.transform.Find("TransformInput/Scale").gameObject;

            // Transform
            TMP_InputField posX = posInputTransform.transform.Find("PositionInputs/PosX").GetComponent<TMP_InputField>();
            TMP_InputField posY = posInputTransform.transform.Find("PositionInputs/PosY").GetComponent<TMP_InputField>();
            TMP_InputField posZ = posInputTransform.transform.Find("PositionInputs/PosZ").GetComponent<TMP_InputField>();
            // The position fields show EditCursor.GetSelectedCellPosition rather than the
            // transform's raw position.
            Vector3 objectPos = EditCursor.GetSelectedCellPosition();
            // Invariant culture writes 1.5 as "1.5" on every locale, which matches the invariant
            // parsing in ChangePositionData and ChangeScaleData.
            posX.text = objectPos.x.ToString(CultureInfo.InvariantCulture);
            posY.text = objectPos.y.ToString(CultureInfo.InvariantCulture);
            posZ.text = objectPos.z.ToString(CultureInfo.InvariantCulture);

            // Scale
            TMP_InputField scaleX = scaleInputTransform.transform.Find("ScaleInputs/ScaleX").GetComponent<TMP_InputField>();
            TMP_InputField scaleY = scaleInputTransform.transform.Find("ScaleInputs/ScaleY").GetComponent<TMP_InputField>();
            TMP_InputField scaleZ = scaleInputTransform.transform.Find("ScaleInputs/ScaleZ").GetComponent<TMP_InputField>();
            Vector3 objectScale = EditCursor.GetSelectedScale();
            scaleX.text = objectScale.x.ToString(CultureInfo.InvariantCulture);
            scaleY.text = objectScale.y.ToString(CultureInfo.InvariantCulture);
            scaleZ.text = objectScale.z.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rebuilds the panel for the given object. Every section is hidden first, and each one is
        /// re-enabled only when the object has the matching component or flag. Any enabled section
        /// sets showZones, and when none applies the panel ends up hidden. The object must carry
        /// CustomWorldObjectData on itself or a child.
        /// </summary>
        public void ShowObjectProperties(GameObject gobject)
        {
            ObjectProperties.SetActive(true);
            CustomWorldObjectData data = gobject.GetComponentInChildren<CustomWorldObjectData>();
            GameObject nameData = ObjectProperties.transform.Find("NameData").gameObject;
            GameObject qrData = ObjectProperties.transform.Find("QRData").gameObject;
            GameObject tagData = ObjectProperties.transform.Find("TagData").gameObject;
            GameObject materialData = ObjectProperties.transform.Find("MaterialData").gameObject;
            GameObject signData = ObjectProperties.transform.Find("SignData").gameObject;
            GameObject loadZoneData = ObjectProperties.transform.Find("LoadZoneData").gameObject;
            GameObject finalPositionZoneData = ObjectProperties.transform.Find("FinalPositionData").gameObject;
            GameObject spawnerZoneData = ObjectProperties.transform.Find("SpawnerZoneData").gameObject;
            GameObject transformData = ObjectProperties.transform.Find("TransformData").gameObject;
            GameObject spawnerData = ObjectProperties.transform.Find("SpawnerData").gameObject;
            GameObject posInputTransform = transformData.transform.Find("TransformInput/Position").gameObject;
            GameObject scaleInputTransform = transformData.transform.Find("TransformInput/Scale").gameObject;
            GameObject pedestrianData = ObjectProperties.transform.Find("PedestrianData").gameObject;

            // Starting from all sections hidden stops sections left over from the previous
            // selection from staying visible.
            nameData.SetActive(false);
            materialData.SetActive(false);
            qrData.SetActive(false);
            tagData.SetActive(false);
            signData.SetActive(false);
            loadZoneData.SetActive(false);
            finalPositionZoneData.SetActive(false);
            spawnerZoneData.SetActive(false);
            transformData.SetActive(false);
            spawnerData.SetActive(false);
            posInputTransform.SetActive(false);
            scaleInputTransform.SetActive(false);
            pedestrianData.SetActive(false);
            // Materials UI only for terrain
            if (gobject.tag == "CustomWorldTerrain")
            {
                // Terrain, identified by its tag, always gets the material section, even when
                // CanPaint is false.
                materialData.SetActive(true);
                UpdateMaterialPaletteButtons(gobject, data);
            }

            // Component checks are made once up front; RoadSignData is looked up on the root only,
            // the others anywhere in the children.
            bool qrInfo = gobject.GetComponentInChildren<QRInfo>() != null;
            bool tagInfo = gobject.GetComponentInChildren<Tag>() != null;
            bool roadSignData = gobject.GetComponent<RoadSignData>() != null;
            bool loadZoneInfo = gobject.GetComponentInChildren<LoadUnloadZone>() != null;
            bool finalPositionZoneInfo = gobject.GetComponentInChildren<FinalPositionZone>() != null;
            bool spawnerZoneInfo = gobject.GetComponentInChildren<ObjectSpawnZone>() != null;
            bool spawnerInfo = gobject.GetComponentInChildren<BraverexSpawner>() != null;

            bool showZones = false;
            if (data.Type == CustomWorldManager.ObjectType.INTERACTABLE)
            {
                nameData.SetActive(true);
                TMP_InputField nameInput = nameData.transform.Find("NameInput/Name/Name").GetComponent<TMP_InputField>();
                string name = data.ObjectName;
                // A non-empty InstanceName replaces the default ObjectName in the field; null and
                // empty both fall back to ObjectName.
                if (data.InstanceName != null && data.InstanceName != "")
                {
                    name = data.InstanceName;
                }
                nameInput.text = name;
                showZones = true;
            }

            // The transform section appears when either flag is set, and inside it only the
            // position or scale row that the object allows.
            if (data.CanMove || data.CanScale)
            {
                transformData.SetActive(true);
                UpdateTransformProperties();

                if (data.CanMove)
                {
                    posInputTransform.SetActive(true);
                }
                if (data.CanScale)
                {
                    scaleInputTransform.SetActive(true);
                }

                showZones = true;
            }

            if (data.CanPaint)
            {
                materialData.SetActive(true);
                // The material palette is filtered for this object, so easter-egg materials appear
                // only where they are allowed.
                UpdateMaterialPaletteButtons(gobject, data);
                showZones = true;
            }

            // Road signs suppress the standalone QR and tag sections, because the sign section has
            // its own plate controls.
            if (qrInfo && !roadSignData)
            {
                qrData.SetActive(true);
                TMP_InputField qrDataInput = qrData.transform.Find("QRTextInput/Input/QRText").GetComponent<TMP_InputField>();
                qrDataInput.text = gobject.GetComponentInChildren<QRInfo>().IdString;
                // Old listeners are removed before adding new ones, so selecting objects
                // repeatedly does not stack handlers. Both ending an edit and leaving the field
                // commit the text through SetQRData.
                qrDataInput.onEndEdit.RemoveAllListeners();
                qrDataInput.onDeselect.RemoveAllListeners();
                qrDataInput.onEndEdit.AddListener(SetQRData);
                qrDataInput.onDeselect.AddListener(SetQRData);
                showZones = true;
            }

            if (tagInfo && !roadSignData)
            {
                tagData.SetActive(true);
                Tag tagObj = gobject.GetComponentInChildren<Tag>();
                int id = tagObj.GetId();
                GameObject selectedTag = tagData.transform.Find("ValueSelect/IdSelector/SelectedTag").gameObject;
                RawImage IDImage = selectedTag.transform.Find("IDTexture").gameObject.GetComponent<RawImage>();
                // For example, a tag whose id is 7 shows "ID: 7" next to its face texture.
                selectedTag.transform.Find("IDText").gameObject.GetComponent<TextMeshProUGUI>().text = string.Format("ID: {0}", id);
                IDImage.texture = tagObj.GetFaceMaterial().mainTexture;
                showZones = true;
            }

            if (roadSignData)
            {
                signData.SetActive(true);
                // Only the object named "SIGNWARNING" gets plate buttons rotated by 180 degrees.
                bool rotatePlates = data.ObjectName == "SIGNWARNING";
                PopulateSignsPalette(rotatePlates);
                RoadSignData roadSignScript = gobject.GetComponentInChildren<RoadSignData>();
                Toggle qrToggle = signData.transform.Find("PlateTypeToggle/QRToggle").gameObject.GetComponent<Toggle>();
                Toggle tagToggle = signData.transform.Find("PlateTypeToggle/TagToggle").gameObject.GetComponent<Toggle>();
                if (roadSignScript.PlateType == RoadSignData.SignPlateType.QR) qrToggle.isOn = true;
                if (roadSignScript.PlateType == RoadSignData.SignPlateType.TAG) tagToggle.isOn = true;
                // Setting the toggles and calling ChangeSignPlateType re-applies the sign's plate
                // type and records its property. As a result, selecting a sign also sets
                // PendingSaveChanges.
                ChangeSignPlateType();
                showZones = true;
            }

            if (loadZoneInfo)
            {
                loadZoneData.SetActive(true);
                LoadUnloadZone loadZone = gobject.GetComponentInChildren<LoadUnloadZone>();
                Toggle loadToggle = loadZoneData.transform.Find("LoadZoneToggles/LoadToggle").gameObject.GetComponent<Toggle>();
                Toggle unloadToggle = loadZoneData.transform.Find("LoadZoneToggles/UnloadToggle").gameObject.GetComponent<Toggle>();

                // SetIsOnWithoutNotify shows the stored flags without firing the toggles'
                // handlers, so displaying a zone does not count as an edit.
                loadToggle.SetIsOnWithoutNotify(loadZone.LoadZone);
                unloadToggle.SetIsOnWithoutNotify(loadZone.UnloadZone);
                showZones = true;
            }

            if (finalPositionZoneInfo)
            {
                finalPositionZoneData.SetActive(true);
                FinalPositionZone loadZone = gobject.GetComponentInChildren<FinalPositionZone>();
                finalPositionZoneData.transform.Find("FinalPositionZoneToggles/LoadToggle").GetComponent<Toggle>().SetIsOnWithoutNotify(loadZone.LoadZone);
                finalPositionZoneData.transform.Find("FinalPositionZoneToggles/UnloadToggle").GetComponent<Toggle>().SetIsOnWithoutNotify(loadZone.UnloadZone);
                showZones = true;
            }

            if (spawnerZoneInfo)
            {
                spawnerZoneData.SetActive(true);
                ObjectSpawnZone loadZone = gobject.GetComponentInChildren<ObjectSpawnZone>();
                // The spawn-zone section is handed the selected zone and drives its own fields.
                spawnerZoneData.GetComponent<SpawnerZoneUIController>().SetSpawnZoneController(loadZone);

                showZones = true;
            }

            if (spawnerInfo)
            {
                spawnerData.SetActive(true);
                BraverexSpawner spawner = gobject.GetComponentInChildren<BraverexSpawner>();

                // SpawnerOptions is read from the root object and must be there, because
                // options.UseFixedRobot is read below without a null check.
                SpawnerOptions options = gobject.GetComponent<SpawnerOptions>();
                var robotSelectDropdown = spawnerData.transform.Find("RobotSelector/RobotDropdown").gameObject.GetComponent<TMP_Dropdown>();
                robotSelectDropdown.ClearOptions();
                List<string> robotOptions = new List<string>
                {
                    { "Default Robot" }
                };

                // Index 0 is always "Default Robot", followed by the base names of the world's
                // robots, or of every robot type when the world lists none.
                if (WorldManager.GetWorldRobots().Count > 0)
                {
                    foreach (string robotType in WorldManager.GetWorldRobots())
                    {
                        RobotTypePreferences preferences = RobotTypeManager.GetRobotPreferences(Enum.Parse<BraverexSimContext.RobotTypes>(robotType));
                        robotOptions.Add(preferences.RobotBaseName);
                    }
                }
                else
                {
                    foreach (BraverexSimContext.RobotTypes robotType in RobotTypeManager.GetAllRobotTypes())
                    {
                        RobotTypePreferences preferences = RobotTypeManager.GetRobotPreferences(robotType);
                        robotOptions.Add(preferences.RobotBaseName);
                    }
                }

                robotSelectDropdown.AddOptions(robotOptions);

                if (!options.UseFixedRobot)
                    robotSelectDropdown.value = 0;
                else
                {
                    int optionIndex = 0;
                    // Searches for the option whose base name resolves to the saved robot type.
                    // For example, options [Default Robot, A, B] with saved type B give index 2,
                    // and with no match the index stays 0.
                    for (int i = 1; i < robotSelectDropdown.options.Count; i++)
                        if (RobotTypeManager.GetRobotPreferences(robotSelectDropdown.options[i].text).RobotType == options.SelectedRobot)
                            optionIndex = i;
                    robotSelectDropdown.value = optionIndex;
                }
                // Rebuilds the module toggles for the chosen option. This also writes the options
                // back and sets PendingSaveChanges.
                SelectSpawnerRobot();
            }


            ObjectProperties.SetActive(showZones);
            // Forces the layout to recompute now, so the panel's size matches the sections just
            // toggled within this frame.
            LayoutRebuilder.ForceRebuildLayoutImmediate(ObjectProperties.GetComponent<RectTransform>());
        }

        /// <summary>
        /// Applies the dropdown choice to the selected spawner's SpawnerOptions and rebuilds one
        /// module group per robot it can spawn. The edit cursor must have a spawner selected,
        /// because SpawnerOptions is read from it unchecked.
        /// </summary>
        public void SelectSpawnerRobot()
        {
            GameObject spawnerData = ObjectProperties.transform.Find("SpawnerData").gameObject;
            var robotSelectDropdown = spawnerData.transform.Find("RobotSelector/RobotDropdown").gameObject.GetComponent<TMP_Dropdown>();
            GameObject selectedRobotModules = spawnerData.transform.Find("SelectedRobotModules").gameObject;
            var selectedModulesTemplate = selectedRobotModules.transform.Find("RobotModulesTemplate").gameObject;
            SpawnerOptions selectedOptions = EditCursor.SelectedObject.GetComponent<SpawnerOptions>();
            selectedModulesTemplate.SetActive(true);

            List<string> selectedRobots = new List<string>();

            // Option 0 clears the fixed robot and lists module groups for every world robot, or
            // for every type when the world lists none. Any other option fixes that single robot.
            if (robotSelectDropdown.value == 0)
            {
                selectedOptions.UseFixedRobot = false;
                selectedOptions.SelectedRobot = BraverexSimContext.RobotTypes.Default;

                selectedRobots = WorldManager.GetWorldRobots();
                if (selectedRobots.Count == 0)
                {
                    foreach (BraverexSimContext.RobotTypes robotType in RobotTypeManager.GetAllRobotTypes())
                    {
                        selectedRobots.Add(robotType.ToString());
                    }
                }
            }
            else
            {
                // Option text is resolved back to preferences by base name, so each dropdown label
                // has to match a RobotBaseName.
                RobotTypePreferences preferences = RobotTypeManager.GetRobotPreferences(robotSelectDropdown.options[robotSelectDropdown.value].text);
                selectedOptions.UseFixedRobot = true;
                selectedOptions.SelectedRobot = preferences.RobotType;
                selectedRobots.Add(preferences.RobotType.ToString());
            }
            // The world manager is told about the new options before the module groups are
            // redrawn.
            ChangeSpawnerData();

            foreach (Transform child in selectedRobotModules.transform)
            {
                if (child.gameObject.name != "RobotModulesTemplate")
                {
                    // Groups from the previous selection are destroyed, except the template they
                    // are cloned from.
                    Destroy(child.gameObject);
                }
            }
            foreach (string robotType in selectedRobots)
            {
                // For example, with Default chosen and world robots A and B, where A has two
                // optional modules and B has none, the result is A's group with two toggles and
                // B's group hidden.
                var modules = Instantiate(selectedModulesTemplate, selectedRobotModules.transform);
                RobotTypePreferences robotPreferences = RobotTypeManager.GetRobotPreferences(Enum.Parse<BraverexSimContext.RobotTypes>(robotType));
                List<BraverexSimContext.ModuleEnum> modulesList = robotPreferences.OptionalEditorModules;
                TMP_Text modulesDescription = modules.transform.Find("RobotName/RobotNameText").gameObject.GetComponent<TMP_Text>();
                modules.name = robotPreferences.RobotBaseName + "Modules";
                modulesDescription.text = robotPreferences.RobotBaseName + " Modules";

                GameObject modulesContainer = modules.transform.Find("ModuleCheckboxes").gameObject;
                var moduleToggle = modulesContainer.transform.Find("ToggleTemplate").gameObject;
                moduleToggle.SetActive(true);

                foreach (BraverexSimContext.ModuleEnum module in modulesList)
                {
                    var newToggle = Instantiate(moduleToggle, modulesContainer.transform);
                    // A toggle starts on only when the module is active and UseOptionalModules is
                    // set, so turning that flag off shows every module as off.
                    bool isActive = (selectedOptions.IsModuleActive(module) && selectedOptions.UseOptionalModules);
                    newToggle.GetComponentInChildren<ToggleModuleConfig>().SelectedSpawnerOptions = selectedOptions;
                    newToggle.GetComponentInChildren<ToggleModuleConfig>().Module.moduleName = module;
                    newToggle.GetComponentInChildren<ToggleModuleConfig>().Module.loadModule = isActive;
                    // The toggle is set without notification, so building the list does not count
                    // as an edit.
                    newToggle.GetComponentInChildren<Toggle>().SetIsOnWithoutNotify(isActive);
                    newToggle.GetComponentInChildren<TMP_Text>().text = module.ToString();
                }

                moduleToggle.SetActive(false);

                if (modulesList.Count == 0)
                {
                    modules.SetActive(false);
                }
            }

            // The template is hidden after cloning so it never shows as an extra group.
            selectedModulesTemplate.SetActive(false);
        }

        public void OnObjectPlaced(string name, GameObject gobject)
        {

        }

        public void OnObjectMoved(GameObject gobject, bool final)
        {
            // Keeps the position fields in step with the cursor, both during a drag and when the
            // move is final.
            UpdateTransformProperties();
            this.PendingSaveChanges = true;
        }

        public void OnObjectRotated(GameObject gobject)
        {
            this.PendingSaveChanges = true;
        }

        public void OnObjectScaled(GameObject gobject, bool final)
        {
            // Scale changes refresh the same fields that moves do.
            UpdateTransformProperties();
            this.PendingSaveChanges = true;
        }

        public void OnObjectDeleted(GameObject gobject)
        {
            this.PendingSaveChanges = true;
        }

        /******* UI elements functions **********/
        public void ChangeSpawnerData()
        {
            // Hands the whole selected object to the world manager rather than individual fields,
            // and marks the world as changed.
            WorldManager.ChangeSpawnerData(EditCursor.SelectedObject);
            this.PendingSaveChanges = true;
        }

        public void ChangeNameData()
        {
            GameObject nameData = ObjectProperties.transform.Find("NameData").gameObject;
            GameObject nameInputObj = nameData.transform.Find("NameInput/Name").gameObject;
            // Reads the name field from the panel path and commits it through SetObjectName.
            TMP_InputField nameInput = nameInputObj.transform.Find("Name").GetComponent<TMP_InputField>();

            SetObjectName(nameInput.text);
        }

        public void ChangePositionData()
        {
            GameObject transformData = ObjectProperties.transform.Find("TransformData").gameObject;
            GameObject posInputTransform = transformData.transform.Find("TransformInput/Position").gameObject;
            // Transform
            TMP_InputField posX = posInputTransform.transform.Find("PositionInputs/PosX").GetComponent<TMP_InputField>();
            TMP_InputField posY = posInputTransform.transform.Find("PositionInputs/PosY").GetComponent<TMP_InputField>();
            TMP_InputField posZ = posInputTransform.transform.Find("PositionInputs/PosZ").GetComponent<TMP_InputField>();
            // Parsing uses the invariant culture to match UpdateTransformProperties. Empty or
            // non-numeric text makes float.Parse throw, and the object then keeps its position.
            Vector3 objectPos = new Vector3(
                float.Parse(posX.text, CultureInfo.InvariantCulture.NumberFormat),
                float.Parse(posY.text, CultureInfo.InvariantCulture.NumberFormat),
                float.Parse(posZ.text, CultureInfo.InvariantCulture.NumberFormat));
            EditCursor.SetSelectedPosition(objectPos);
        }

        public void ChangeScaleData()
        {
            GameObject transformData = ObjectProperties.transform.Find("TransformData").gameObject;
            GameObject scaleInputTransform = transformData.transform.Find("TransformInput/Scale").gameObject;
            // Scale
            TMP_InputField scaleX = scaleInputTransform.transform.Find("ScaleInputs/ScaleX").GetComponent<TMP_InputField>();
            TMP_InputField scaleY = scaleInputTransform.transform.Find("ScaleInputs/ScaleY").GetComponent<TMP_InputField>();
            TMP_InputField scaleZ = scaleInputTransform.transform.Find("ScaleInputs/ScaleZ").GetComponent<TMP_InputField>();
            // Parsed the same way as position, and the same non-numeric input throws before
            // SetSelectedScale is reached.
            Vector3 objectScale = new Vector3(
                float.Parse(scaleX.text, CultureInfo.InvariantCulture.NumberFormat),
                float.Parse(scaleY.text, CultureInfo.InvariantCulture.NumberFormat),
                float.Parse(scaleZ.text, CultureInfo.InvariantCulture.NumberFormat));
            EditCursor.SetSelectedScale(objectScale);
        }

        public void SetObjectName(string name)
        {
            // The new name is stored on the object's data and also sent to the world manager, so
            // the panel and the saved world agree.
            EditCursor.SelectedObject.GetComponent<CustomWorldObjectData>().InstanceName = name;
            WorldManager.ChangeObjectName(EditCursor.SelectedObject, name);
            this.PendingSaveChanges = true;
        }

        public void SetObjectProperty(string property)
        {
            // The property string goes to the world manager as given, for the selected object.
            WorldManager.ChangeObjectProperty(EditCursor.SelectedObject, property);
            this.PendingSaveChanges = true;
        }

        public void SetQRData(string qrData)
        {
            // The QR string is written onto the object's QRInfo first and then stored as its
            // property.
            QRInfo qrInfo = EditCursor.SelectedObject.GetComponentInChildren<QRInfo>();
            qrInfo.IdString = qrData;
            WorldManager.ChangeObjectProperty(EditCursor.SelectedObject, qrInfo.IdString);
            this.PendingSaveChanges = true;
        }

        public void ChangeArucoValue(int increment)
        {
            Tag tagInfo = EditCursor.SelectedObject.GetComponentInChildren<Tag>();

            // The id is clamped to 0 through GetTotalArucoIds minus 1. For example, with 50 ids,
            // 49 plus 1 stays 49 and 0 minus 1 stays 0.
            int maxValue = tagInfo.GetTotalArucoIds() - 1;
            int newVal = System.Math.Clamp(tagInfo.GetId() + increment, 0, maxValue);

            tagInfo.SetId(newVal);
            GameObject selectedTag = ObjectProperties.transform.Find("TagData/ValueSelect/IdSelector/SelectedTag").gameObject;
            RawImage IDImage = selectedTag.transform.Find("IDTexture").gameObject.GetComponent<RawImage>();
            // The label and face texture are refreshed from the tag after SetId, so they show the
            // clamped value.
            selectedTag.transform.Find("IDText").gameObject.GetComponent<TextMeshProUGUI>().text = string.Format("ID: {0}", tagInfo.GetId());
            IDImage.texture = tagInfo.GetFaceMaterial().mainTexture;
            WorldManager.ChangeObjectProperty(EditCursor.SelectedObject, tagInfo.GetId().ToString());
            this.PendingSaveChanges = true;
        }

        /// <summary>
        /// Returns true for objects with ObjectName "CUP" or EditorName "Paper Cup", for objects
        /// whose EasterEggMaterials list "JAZZ", and for GameObjects whose name starts with
        /// "VasoCarton" or "CUP" in any case, such as "cup(Clone)". Any such object may use every
        /// easter-egg material.
        /// </summary>
        private bool IsVasoCarton(GameObject gobject, CustomWorldObjectData data)
        {
            if (data != null)
            {
                if (data.ObjectName == "CUP" || data.EditorName == "Paper Cup")
                {
                    return true;
                }

                // Also treat any object explicitly configured with the JAZZ easter egg as a VasoCarton
                if (data.EasterEggMaterials != null && data.EasterEggMaterials.Contains("JAZZ"))
                {
                    return true;
                }
            }

            if (gobject != null)
            {
                string goName = gobject.name;
                if (goName.StartsWith("VasoCarton", StringComparison.OrdinalIgnoreCase) ||
                    goName.StartsWith("CUP", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsEasterEggMaterial(CustomWorldManager.MaterialPrefab materialPrefab)
        {
            // A material counts as an easter egg by its flag or by the name "JAZZ" in any case.
            return materialPrefab.isEasterEgg ||
                   string.Equals(materialPrefab.name, "JAZZ", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shows or hides each material button for the given object: ordinary materials are always
        /// shown, and easter-egg ones only where IsVasoCarton holds or the object lists that
        /// material by name.
        /// </summary>
        private void UpdateMaterialPaletteButtons(GameObject gobject, CustomWorldObjectData data)
        {
            // Nothing is done before the material palette exists or when it has no buttons.
            if (MaterialPrefabs == null || materialButtons == null || materialButtons.Count == 0)
            {
                return;
            }

            bool isVasoCarton = IsVasoCarton(gobject, data);

            foreach (var material in MaterialPrefabs)
            {
                if (materialButtons.TryGetValue(material.name, out GameObject button) && button != null)
                {
                    if (IsEasterEggMaterial(material))
                    {
                        // For example, an object listing only "GOLD" in EasterEggMaterials, and
                        // failing the IsVasoCarton checks, sees GOLD but no other easter-egg
                        // material.
                        bool canUse = isVasoCarton ||
                                      (data != null && data.EasterEggMaterials != null && data.EasterEggMaterials.Contains(material.name));

                        button.SetActive(canUse);
                    }
                    else
                    {
                        // Ensure non-easter-egg materials are always visible
                        button.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Paints the selected object with the material. It does nothing when nothing is selected
        /// or the object's data does not allow painting.
        /// </summary>
        public void SetObjectMaterial(CustomWorldManager.MaterialPrefab prefab)
        {
            GameObject selected = EditCursor.SelectedObject;
            if (selected == null)
            {
                return;
            }

            CustomWorldObjectData data = selected.GetComponentInChildren<CustomWorldObjectData>();
            if (data != null && data.CanPaint)
            {
                // Enforce easter egg rule: only VasoCartons or objects that explicitly permit the material
                if (IsEasterEggMaterial(prefab))
                {
                    // Repeats the visibility rule from UpdateMaterialPaletteButtons, so the
                    // restriction holds even when this public method is reached without the
                    // palette.
                    bool isVasoCarton = IsVasoCarton(selected, data);
                    bool canUseMaterial = isVasoCarton ||
                                          (data.EasterEggMaterials != null && data.EasterEggMaterials.Contains(prefab.name));

                    if (!canUseMaterial)
                    {
                        return;
                    }
                }

                // Only the renderers listed in PaintableRenderers change; other renderers on the
                // object keep their materials.
                foreach (Renderer renderer in data.PaintableRenderers)
                {
                    renderer.material = prefab.prefab;
                }
                // The world manager is given the MaterialPrefab itself, and the world is marked as
                // changed.
                WorldManager.ChangeObjectMaterial(selected, prefab);
                this.PendingSaveChanges = true;
            }
        }

        /// <summary>
        /// Copies the two toggles onto the selected LoadUnloadZone, lets it recompute its type, and
        /// stores that type string as the object's property. It is skipped when the selection has
        /// no such zone.
        /// </summary>
        public void UpdateLoadZoneMaterial()
        {
            GameObject loadZoneData = ObjectProperties.transform.Find("LoadZoneData").gameObject;
            Toggle loadToggle = loadZoneData.transform.Find("LoadZoneToggles/LoadToggle").gameObject.GetComponent<Toggle>();
            Toggle unloadToggle = loadZoneData.transform.Find("LoadZoneToggles/UnloadToggle").gameObject.GetComponent<Toggle>();

            LoadUnloadZone loadZone = EditCursor.SelectedObject.GetComponentInChildren<LoadUnloadZone>();
            if (loadZone != null)
            {
                loadZone.LoadZone = loadToggle.isOn;
                loadZone.UnloadZone = unloadToggle.isOn;
                loadZone.SetZoneType();
                WorldManager.ChangeObjectProperty(EditCursor.SelectedObject, loadZone.GetZoneType());
                this.PendingSaveChanges = true;
            }
        }

        public void UpdateFinalPositionZoneMaterial()
        {
            GameObject loadZoneData = ObjectProperties.transform.Find("FinalPositionData").gameObject;
            Toggle loadToggle = loadZoneData.transform.Find("FinalPositionZoneToggles/LoadToggle").gameObject.GetComponent<Toggle>();
            Toggle unloadToggle = loadZoneData.transform.Find("FinalPositionZoneToggles/UnloadToggle").gameObject.GetComponent<Toggle>();

            FinalPositionZone loadZone = EditCursor.SelectedObject.GetComponentInChildren<FinalPositionZone>();
            if (loadZone != null)
            {
                // Copies the toggles onto the zone, lets it recompute its type and stores the
                // result as the object's property, marking the world as changed.
                loadZone.LoadZone = loadToggle.isOn;
                loadZone.UnloadZone = unloadToggle.isOn;
                loadZone.SetZoneType();
                WorldManager.ChangeObjectProperty(EditCursor.SelectedObject, loadZone.GetZoneType());
                this.PendingSaveChanges = true;
            }
        }

        public void ChangeSignPlate(RoadSignData.SignInfo signInfo)
        {
            RoadSignData roadSignScript = EditCursor.SelectedObject.GetComponentInChildren<RoadSignData>();
            if (roadSignScript != null)
            {
                roadSignScript.SetPlate(signInfo.Type);
                // Stores plate and type joined by an underscore; a plate STOP of type QR becomes
                // "STOP_QR".
                WorldManager.ChangeObjectProperty(EditCursor.SelectedObject, string.Format("{0}_{1}", roadSignScript.Plate, roadSignScript.PlateType));
                this.PendingSaveChanges = true;
            }
        }

        /// <summary>
        /// Applies the panel's plate-type toggles to the selected sign and stores the same
        /// plate_type string as ChangeSignPlate.
        /// </summary>
        public void ChangeSignPlateType()
        {
            GameObject loadZoneData = ObjectProperties.transform.Find("SignData").gameObject;
            Toggle qrToggle = loadZoneData.transform.Find("PlateTypeToggle/QRToggle").gameObject.GetComponent<Toggle>();
            Toggle tagToggle = loadZoneData.transform.Find("PlateTypeToggle/TagToggle").gameObject.GetComponent<Toggle>();

            RoadSignData roadSignScript = EditCursor.SelectedObject.GetComponentInChildren<RoadSignData>();
            if (roadSignScript != null)
            {
                // When both toggles are on, ToggleQR runs and then ToggleTag, so the tag is
                // applied last. With neither on, the sign is left alone but its property is still
                // written.
                if (qrToggle.isOn) roadSignScript.ToggleQR();
                if (tagToggle.isOn) roadSignScript.ToggleTag();
                WorldManager.ChangeObjectProperty(EditCursor.SelectedObject, string.Format("{0}_{1}", roadSignScript.Plate, roadSignScript.PlateType));
                this.PendingSaveChanges = true;
            }
        }

        /// <summary>
        /// Rebuilds the plate buttons from the selected sign's Signs list, after removing all but
        /// the template.
        /// </summary>
        private void PopulateSignsPalette(bool rotatePlates)
        {
            GameObject signData = ObjectProperties.transform.Find("SignData").gameObject;
            GameObject signsSection = signData.transform.Find("Plates").gameObject;

            RoadSignData road_sign_obj_data = EditCursor.SelectedObject.GetComponentInChildren<RoadSignData>();

            // Destroy previous UI buttons
            foreach (Transform child in signsSection.transform)
            {
                if (child.gameObject.name != "ObjectTemplate")
                {
                    Destroy(child.gameObject);
                }
            }

            if (road_sign_obj_data != null)
            {
                List<RoadSignData.SignInfo> signs = road_sign_obj_data.Signs;
                var objectTemplate = signsSection.transform.Find("ObjectTemplate").gameObject;
                objectTemplate.SetActive(true);
                // A sign with one plate or none gets no buttons, because there is nothing to
                // choose between.
                if (signs.Count > 1)
                {
                    foreach (RoadSignData.SignInfo sign in signs)
                    {
                        var button = Instantiate(objectTemplate, signsSection.transform);
                        button.name = sign.Type.ToString() + "-BUTTON";
                        // These buttons show the sign's own texture in a RawImage, so no sprite or
                        // texture is created here.
                        var buttonIcon = button.transform.Find("Texture").gameObject.GetComponent<RawImage>();
                        buttonIcon.texture = sign.SignTexture;
                        button.GetComponent<UnityEngine.UI.Button>().AddEventListener(sign, ChangeSignPlate);
                        // Plates for "SIGNWARNING" are shown turned by 180 degrees, as
                        // ShowObjectProperties requests.
                        if (rotatePlates) button.GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 180);
                        button.GetComponent<Braverex.Simulator.UI.ButtonTooltip>().TextContent = sign.Type.ToString();
                    }
                }
                objectTemplate.SetActive(false);
            }
        }

        /// <summary>
        /// Writes the world and clears PendingSaveChanges, which disables the save button on the
        /// next frame.
        /// </summary>
        public void SaveWorld()
        {
            WorldManager.SaveWorld();
            this.PendingSaveChanges = false;
        }

        public void SaveWorldAs(string jsonPath)
        {
            // The new JSON path is set before saving, and the title label is refreshed from
            // BraverexSimContext.EditorWorldName.
            WorldManager.loadedWorldJSONPath = jsonPath;
            CurrentWorldName.text = BraverexSimContext.EditorWorldName;
            WorldManager.SaveWorld();
            this.PendingSaveChanges = false;
        }

        public void LoadPlayMode()
        {
            // Everything except the main camera is torn down, then the world is saved, and then
            // the CustomWorld scene is loaded, so play mode always loads the saved state.
            SceneLoader.DestroyEverything(new List<GameObject>{
                Camera.main.gameObject
            });
            SaveWorld();
            SceneLoader.LoadScene(SceneLoader.WorldScene.CustomWorld);
        }

        public void SetWorldScreenshot(string base64Screen)
        {
            // The screenshot is stored through the world manager and counts as an unsaved change.
            WorldManager.SetWorldScreenshot(base64Screen);
            this.PendingSaveChanges = true;
        }

        public void BackToWorldSelect()
        {
            // Keeps the EventSystem and loads the world-select scene without saving, so pending
            // changes are not written.
            SceneLoader.DestroyEverything(new List<GameObject>
                { GameObject.Find("EventSystem") }
            );
            SceneLoader.LoadScene(SceneLoader.UIScene.WorldSelect_Dynamic);
        }

        /// <summary>
        /// Removes the sprite and texture from every Image under the given root, inactive ones
        /// included, and ignores a null root.
        /// </summary>
        private void CleanupPaletteTextures(GameObject parentObj)
        {
            if (parentObj == null) return;

            // Find all Image components in the palette (including inactive ones)
            Image[] images = parentObj.GetComponentsInChildren<Image>(includeInactive: true);

            foreach (Image img in images)
            {
                if (img != null && img.sprite != null)
                {
                    // Destroy the texture
                    if (img.sprite.texture != null)
                    {
                        Destroy(img.sprite.texture);
                    }

                    // Destroy the sprite
                    Destroy(img.sprite);
                    img.sprite = null;
                }
            }
        }
    }
}
