/*
 * The world editor's scene (CustomWorldEditor): a camera looking straight down on the grid, the
 * event system, the custom world's content (the same prefab lists as CustomWorld) with the two
 * cursors, and the editor's panels with the child paths and Inspector bindings that
 * EditorUIController, SpawnerZoneUIController and their toggles look up.
 */
using System.Collections.Generic;
using System.Linq;
using Braverex.Simulator.Scenes.Custom;
using Braverex.Simulator.Scenes.Custom.Editor;
using Braverex.Simulator.UI;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static partial class Scenes
    {
        /// <summary>
        /// The editor: an orthographic camera 10 m over (2.5, 2.5) looking down (screen x along
        /// +x, screen y along +z), the cursors, the manager and the panels. The spawn zone picker
        /// offers the box and the cup and the materials that are no easter egg.
        /// </summary>
        public static void CustomWorldEditor()
        {
            // The camera is rotated 90° about x so it looks straight down on (2.5, 2.5); with
            // orthographicSize 3 it shows 6 m from the top of the screen to the bottom.
            GameObject camera = Build.Object("Main Camera", null, new Vector3(2.5f, 10f, 2.5f), typeof(Camera));
            // Tagged MainCamera so that Camera.main finds it.
            camera.tag = "MainCamera";
            camera.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            camera.GetComponent<Camera>().orthographic = true;
            camera.GetComponent<Camera>().orthographicSize = 3f;
            // Without an EventSystem, the canvas built below would get no clicks or typing.
            Build.Object("EventSystem", null, typeof(EventSystem));

            // The controller's object is built inactive, so its scripts get no engine messages
            // until the SetActive(true) at the end, after every field below has been assigned.
            GameObject editor = Build.Object("EditorUIController", null);
            editor.SetActive(false);
            EditorUIController ui = editor.AddComponent<EditorUIController>();
            // CustomWorldContent builds the world's content and returns the manager; its prefab
            // and material lists feed the spawn zone picker below. The callback creates the two
            // cursors against that manager.
            ui.WorldManager = CustomWorldContent(manager =>
            {
                // The placer cursor uses the manager's grid and floor.
                ui.ObjectCursor = Build.Object("ObjectPlacerCursor", null, typeof(ObjectPlacerCursor)).GetComponent<ObjectPlacerCursor>();
                ui.ObjectCursor.WorldGrid = manager.WorldGrid;
                ui.ObjectCursor.Floor = manager.Floor;
                ui.EditCursor = Build.Object("ObjectEditCursor", null, typeof(ObjectEditCursor)).GetComponent<ObjectEditCursor>();
                ui.EditCursor.WorldGrid = manager.WorldGrid;
                // The three handles are children of the edit cursor, so they move with it.
                ui.EditCursor.PositionHandle = Build.Object("PositionHandle", ui.EditCursor.transform);
                ui.EditCursor.ScaleHandle = Build.Object("ScaleHandle", ui.EditCursor.transform);
                ui.EditCursor.RotationHandle = Build.Object("RotationHandle", ui.EditCursor.transform);
                // The edit cursor starts with all three handles switched off.
                ui.EditCursor.ToggleHandles(false, false, false);
                // The manager and the UI controller hold the same two cursor instances.
                manager.PlacerCursor = ui.ObjectCursor;
                manager.EditCursor = ui.EditCursor;
            });

            // Build.UI gives each object under this canvas a RectTransform.
            Transform canvas = Build.UI("EditorCanvas", null, typeof(Canvas)).transform;
            ui.CurrentWorldName = Build.UI("CurrentWorldName", canvas, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            // The palette sits inside "PaletteScroll", whose HorizontalLayoutGroup lays out its
            // children.
            ui.ObjectPalette = Build.UI("ObjectPalette", Build.UI("PaletteScroll", canvas, typeof(HorizontalLayoutGroup)).transform);
            // There is one template section, with a title and one template button under "Objects".
            Transform section = Build.UI("SectionTemplate", ui.ObjectPalette.transform).transform;
            Build.UI("SectionTitle", section, typeof(TextMeshProUGUI));
            PaletteButton(Build.UI("Objects", section).transform, "ObjectTemplate");

            ui.ButtonsLayout = Build.UI("ButtonsLayout", canvas);
            // Each button's click is bound to the EditorUIController method paired with it, as an
            // Inspector binding would be; for example, UndoBtn calls Undo.
            foreach ((string button, string action) in new[] { ("UndoBtn", "Undo"), ("RedoBtn", "Redo"), ("SaveBtn", "SaveWorld"), ("PlayBtn", "LoadPlayMode"), ("BackBtn", "BackToWorldSelect") })
            {
                Build.UI(button, ui.ButtonsLayout.transform, typeof(Button)).GetComponent<Button>().onClick.AddPersistentListener(ui, action);
            }
            // Save As: the new file's path, taken when the user presses Enter.
            Build.UI("SaveAsInput", ui.ButtonsLayout.transform, typeof(TMP_InputField)).GetComponent<TMP_InputField>().onSubmit.AddPersistentListenerWithEventArguments(ui, "SaveWorldAs");

            ui.ObjectProperties = ObjectProperties(canvas, ui);
            // The name must match the "SpawnerZoneData" object that ObjectProperties creates, or
            // Find returns null and this line throws.
            ui.SpawnerZoneProperties = ui.ObjectProperties.transform.Find("SpawnerZoneData").gameObject;
            SpawnerZoneUIController zones = ui.SpawnerZoneProperties.GetComponent<SpawnerZoneUIController>();
            // Only prefabs tagged "Interactable" can be picked for a spawn zone.
            zones.AvailablePrefabs = ui.WorldManager.m_WorldObjectPrefabs.Where(p => p.tag == "Interactable").ToList();
            // Materials marked isEasterEgg are left out, and the picker gets the prefab of each
            // remaining entry.
            zones.AvailableMaterials = ui.WorldManager.m_MaterialPrefabs.Where(m => !m.isEasterEgg).Select(m => m.prefab).ToList();
            // This runs last, so the controller starts with its world manager, cursors and panels
            // all assigned.
            editor.SetActive(true);
        }

        /// <summary>A palette button: Button and ButtonTooltip, with its preview in the child "Texture".</summary>
        private static GameObject PaletteButton(Transform parent, string name)
        {
            GameObject button = Build.UI(name, parent, typeof(Button), typeof(ButtonTooltip));
            // The preview goes in a child named "Texture".
            Build.UI("Texture", button.transform, typeof(Image));
            return button;
        }

        /// <summary>An object at a path of new UI objects under the root, the last one with the components.</summary>
        private static GameObject UIPath(Transform root, string path, params System.Type[] components)
        {
            // For "A/B/C", A and B are reused if they already exist under their parent, or are
            // created if not; C is always created, with the components.
            string[] names = path.Split('/');
            Transform parent = root;
            for (int i = 0; i < names.Length - 1; i++)
            {
                // Looking a name up before creating it lets paths share parents. For example,
                // LoadToggle and UnloadToggle both end up under one "LoadZoneToggles".
                parent = parent.Find(names[i]) ?? Build.UI(names[i], parent).transform;
            }
            // A path with a single name, such as "PedestrianData", skips the loop and is created
            // directly under the root.
            return Build.UI(names[^1], parent, components);
        }

        private static TMP_InputField Field(Transform root, string path, EditorUIController ui, string onEndEdit)
        {
            TMP_InputField field = UIPath(root, path, typeof(TMP_InputField)).GetComponent<TMP_InputField>();
            // A null method name leaves the field without a listener, as for the QR text.
            if (onEndEdit != null)
            {
                field.onEndEdit.AddPersistentListener(ui, onEndEdit);
            }
            return field;
        }

        private static Toggle EditorToggle(Transform root, string path, Component target, string onValueChanged)
        {
            Toggle toggle = UIPath(root, path, typeof(Toggle)).GetComponent<Toggle>();
            toggle.onValueChanged.AddPersistentListener(target, onValueChanged);
            return toggle;
        }

        /// <summary>The properties panel and its sections, at the paths EditorUIController finds them.</summary>
        private static GameObject ObjectProperties(Transform canvas, EditorUIController ui)
        {
            Transform panel = Build.UI("ObjectProperties", canvas).transform;
            Field(panel, "NameData/NameInput/Name/Name", ui, "ChangeNameData");
            Field(panel, "QRData/QRTextInput/Input/QRText", ui, null);

            // UIPath returns SelectedTag, so .parent is IdSelector. The ID image and text go
            // inside SelectedTag, and the two buttons go beside it.
            Transform selector = UIPath(panel, "TagData/ValueSelect/IdSelector/SelectedTag").transform.parent;
            Build.UI("IDTexture", selector.Find("SelectedTag"), typeof(RawImage));
            Build.UI("IDText", selector.Find("SelectedTag"), typeof(TextMeshProUGUI));
            // Previous passes -1 and Next passes 1 to the same ChangeArucoValue method.
            Build.UI("PreviousBtn", selector, typeof(Button)).GetComponent<Button>().onClick.AddPersistentListener(ui, "ChangeArucoValue", -1);
            Build.UI("NextBtn", selector, typeof(Button)).GetComponent<Button>().onClick.AddPersistentListener(ui, "ChangeArucoValue", 1);

            PaletteButton(UIPath(panel, "MaterialData/Materials").transform, "ObjectTemplate");

            // Unlike PaletteButton, the plate template shows its preview in a RawImage.
            GameObject plate = UIPath(panel, "SignData/Plates/ObjectTemplate", typeof(Button), typeof(ButtonTooltip));
            Build.UI("Texture", plate.transform, typeof(RawImage));
            ToggleGroup plateTypes = UIPath(panel, "SignData/PlateTypeToggle", typeof(ToggleGroup)).GetComponent<ToggleGroup>();
            foreach (string name in new[] { "QRToggle", "TagToggle" })
            {
                // Both toggles join one group, and either one calls ChangeSignPlateType.
                EditorToggle(plateTypes.transform, name, ui, "ChangeSignPlateType").group = plateTypes;
            }
            // QR starts selected without firing onValueChanged, so ChangeSignPlateType is not
            // called while the scene is being built.
            plateTypes.transform.Find("QRToggle").GetComponent<Toggle>().SetIsOnWithoutNotify(true);

            // The load zone and final position zone each get a Load toggle and an Unload toggle,
            // and both toggles call that zone's update method.
            foreach ((string path, string action) in new[] { ("LoadZoneData/LoadZoneToggles", "UpdateLoadZoneMaterial"), ("FinalPositionData/FinalPositionZoneToggles", "UpdateFinalPositionZoneMaterial") })
            {
                EditorToggle(panel, path + "/LoadToggle", ui, action);
                EditorToggle(panel, path + "/UnloadToggle", ui, action);
            }

            // This is the object that CustomWorldEditor later finds by the name "SpawnerZoneData".
            SpawnerZoneUIController zones = UIPath(panel, "SpawnerZoneData", typeof(SpawnerZoneUIController)).GetComponent<SpawnerZoneUIController>();
            zones.UIController = ui;
            zones.ObjectSection = Build.UI("ObjectSection", zones.transform);
            zones.MaterialSection = Build.UI("MaterialSection", zones.transform);
            ZoneToggle(zones, zones.ObjectSection.transform, "ObjectTemplate", SpawnerZoneUIController.PropertyType.OBJECT);
            ZoneToggle(zones, zones.MaterialSection.transform, "MaterialTemplate", SpawnerZoneUIController.PropertyType.MATERIAL);

            // These create six fields, PosX to PosZ and ScaleX to ScaleZ, under shared parents;
            // each axis field calls the same change method.
            foreach (string axis in new[] { "X", "Y", "Z" })
            {
                Field(panel, "TransformData/TransformInput/Position/PositionInputs/Pos" + axis, ui, "ChangePositionData");
                Field(panel, "TransformData/TransformInput/Scale/ScaleInputs/Scale" + axis, ui, "ChangeScaleData");
            }

            UIPath(panel, "SpawnerData/RobotSelector/RobotDropdown", typeof(TMP_Dropdown)).GetComponent<TMP_Dropdown>().onValueChanged.AddPersistentListener(ui, "SelectSpawnerRobot");
            UIPath(panel, "SpawnerData/SelectedRobotModules/RobotModulesTemplate/RobotName/RobotNameText", typeof(TextMeshProUGUI));
            // This is a template toggle for one module checkbox; its ToggleModuleConfig gets the
            // UI controller and handles the toggle's changes.
            GameObject module = UIPath(panel, "SpawnerData/SelectedRobotModules/RobotModulesTemplate/ModuleCheckboxes/ToggleTemplate", typeof(Toggle), typeof(ToggleModuleConfig));
            module.GetComponent<ToggleModuleConfig>().UIController = ui;
            module.GetComponent<Toggle>().onValueChanged.AddPersistentListener(module.GetComponent<ToggleModuleConfig>(), "OnValueChanged");
            Build.UI("Label", module.transform, typeof(TextMeshProUGUI));

            UIPath(panel, "PedestrianData");
            return panel.gameObject;
        }

        /// <summary>
        /// A spawn zone picker's toggle: its checkmark, preview and tooltip, and a button that
        /// makes its choice the default.
        /// </summary>
        private static void ZoneToggle(SpawnerZoneUIController zones, Transform section, string name, SpawnerZoneUIController.PropertyType type)
        {
            GameObject template = Build.UI(name, section, typeof(Toggle), typeof(ButtonTooltip));
            Build.UI("Texture", template.transform, typeof(Image));
            Toggle toggle = template.GetComponent<Toggle>();
            // Because the checkmark is the toggle's graphic, the Toggle shows it when on and hides
            // it when off.
            toggle.graphic = Build.UI("Checkmark", template.transform, typeof(Image)).GetComponent<Image>();
            SpawnerZoneToggleController controller = template.AddComponent<SpawnerZoneToggleController>();
            controller.ZoneController = zones;
            controller.Type = type;
            // A selected toggle is tinted white, and a selected default is tinted green.
            controller.SelectedColor = Color.white;
            controller.SelectedDefaultColor = Color.green;
            toggle.onValueChanged.AddPersistentListener(controller, "OnToggleValueChanged");
            // DefaultBtn makes this toggle's choice the zone's default through SetAsDefault.
            Build.UI("DefaultBtn", template.transform, typeof(Button)).GetComponent<Button>().onClick.AddPersistentListener(controller, "SetAsDefault");
        }
    }
}
