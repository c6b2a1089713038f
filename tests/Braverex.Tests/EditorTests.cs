/*
 * Drives the world editor scene in this process as a user would, through pointer clicks sent
 * straight to UI objects, submit events on input fields, simulated key presses and mouse positions
 * projected from ground cells through the main camera. After each step it checks the placed
 * objects, the toolbar buttons and the JSON world files under the temporary HOME. Every helper
 * advances the engine through the shared InProcessPlayer, and Open boots the scene again for each
 * world, so the editor singleton is looked up at each use. A log handler collects errors and
 * exceptions, and each test ends by checking that list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Braverex.Simulator;
using Braverex.Simulator.Scenes.Custom;
using Braverex.Simulator.Scenes.Custom.Editor;
using Braverex.Simulator.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// The world editor (scene CustomWorldEditor) in this process, driven as a user does: palette
    /// and panel clicks through the UI events, typing in fields, keys and mouse clicks on the grid
    /// seen by the editor's camera. World files are written into the run's temporary HOME. Errors
    /// and exceptions in the log are collected.
    /// </summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own player, temporary
        /// HOME and restored static context on Dispose.
        /// </summary>
        private readonly InProcessPlayer _player = new InProcessPlayer();
        /// <summary>
        /// Error and exception messages in arrival order; the Ctrl+S check compares the whole list,
        /// so any other error logged in that test fails it.
        /// </summary>
        private readonly List<string> _errors = new List<string>();

        public EditorTests()
        {
            // Subscribed before any boot, so errors raised while a scene loads are captured too.
            Application.logMessageReceived += OnLog;
        }

        private void OnLog(string message, string stack, LogType type)
        {
            // Warnings, plain logs and LogType.Assert messages are ignored.
            if (type == LogType.Error || type == LogType.Exception)
            {
                _errors.Add(message);
            }
        }

        public void Dispose()
        {
            // Unhooked before the player resets the engine, so nothing logged during that reset
            // reaches this test's list.
            Application.logMessageReceived -= OnLog;
            _player.Dispose();
        }

        /// <summary>
        /// Read at each use rather than cached, so it follows the editor booted by the latest Open.
        /// </summary>
        private static EditorUIController Ui => EditorUIController.instance;

        /// <summary>Opens the editor on a file, or on a new world for these robots when the path is null.</summary>
        private void Open(string path, params string[] robots)
        {
            _player.Boot("CustomWorldEditor");
            // A null path becomes an empty LoadedCustomWorld, which is how a new world is opened
            // here.
            BraverexSimContext.LoadedCustomWorld = path ?? "";
            BraverexSimContext.EditorSelectedRobots = robots.ToList();
            // The context is set before these frames run, and three frames let the scene build its
            // palette and objects before the test inspects them.
            _player.Frames(3);
        }

        /// <summary>
        /// Runs the target's click handlers directly, without a raycast, so the click lands even if
        /// something covers the object on screen.
        /// </summary>
        private static void Click(GameObject target) => ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);

        /// <summary>The centre of a cell on the ground (cells of 0.5 m).</summary>
        private static Vector3 Cell(int x, int y) => new Vector3((x + 0.5f) * 0.5f, 0f, (y + 0.5f) * 0.5f);

        /// <summary>Holds the modifiers, presses the key for one frame, then lets all go.</summary>
        private void Press(KeyCode key, params KeyCode[] held)
        {
            // Modifiers and key go down in the same frame, so Ctrl is already held on the frame D
            // or S is seen.
            foreach (KeyCode k in held.Append(key))
            {
                Input.SetKey(k, true);
            }
            // One frame with everything held, then one with everything released, so each key is up
            // again before the next helper runs.
            _player.Frames(1);
            foreach (KeyCode k in held.Append(key))
            {
                Input.SetKey(k, false);
            }
            _player.Frames(1);
        }

        /// <summary>Points the mouse at the spot (the cursors follow it) and clicks there.</summary>
        private void ClickAt(Vector3 world, KeyCode button = KeyCode.Mouse0)
        {
            // The frame before the click lets the cursors move onto this spot, so the click acts
            // on the cell under the mouse.
            Input.mousePosition = Camera.main.WorldToScreenPoint(world);
            _player.Frames(1);
            Press(button);
        }

        /// <summary>
        /// Transform.Find returns null for a wrong path, so a renamed panel fails here with a
        /// NullReferenceException.
        /// </summary>
        private static TMP_InputField Field(string path) => Ui.ObjectProperties.transform.Find(path).GetComponent<TMP_InputField>();

        /// <summary>Clicks the field, types the text and presses Enter.</summary>
        private static void Type(string path, string text)
        {
            TMP_InputField field = Field(path);
            // The text is set without keystrokes, then a submit event is sent, which is how Enter
            // ends an edit.
            Click(field.gameObject);
            field.text = text;
            ExecuteEvents.Execute(field.gameObject, new BaseEventData(EventSystem.current), ExecuteEvents.submitHandler);
        }

        private void Place(string editorName, int x, int y)
        {
            // The button is chosen by its tooltip text, the name shown in the palette ("Paper Cup"
            // for the cup); First throws if no button has that name.
            Click(Ui.ObjectPalette.GetComponentsInChildren<ButtonTooltip>().First(t => t.TextContent == editorName).gameObject);
            ClickAt(Cell(x, y));
        }

        /// <summary>
        /// The temporary folder InProcessPlayer put in HOME for this test.
        /// </summary>
        private static string Home => Environment.GetEnvironmentVariable("HOME");

        /// <summary>A world for every robot: an object of each kind in row 1, a spawner and the three zones in row 3.</summary>
        private static string WriteWorld(string name)
        {
            // Kept inside the temporary HOME, so the file is deleted with it when the player is
            // disposed.
            string path = Path.Combine(Home, "CustomWorlds", name + ".json");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The JSON property names are exactly the anonymous members below. One block, five
            // world objects, one spawner and three zones give the ten objects the first test
            // counts.
            File.WriteAllText(path, JsonConvert.SerializeObject(new
            {
                Version = 1,
                Robots = new string[0],
                FloorType = "WOOD",
                FloorSize = new[] { 8, 6 },
                TerrainElements = new[] { new { Id = "BLOCK", Material = "RED", Coords = new[] { 1, 1 }, Tier = 0, Height = 1, Rotation = 0 } },
                WorldObjectElements = new[]
                {
                    new { Id = "BOX", Name = "Crate", Material = "BLUE", PropertyValue = "", Coords = new[] { 2, 1 } },
                    new { Id = "QR_PANEL", Name = "", Material = "", PropertyValue = "HELLO", Coords = new[] { 3, 1 } },
                    new { Id = "ARUCO_PANEL", Name = "", Material = "", PropertyValue = "4", Coords = new[] { 4, 1 } },
                    new { Id = "ROAD_SIGN", Name = "", Material = "", PropertyValue = "STOP_QR", Coords = new[] { 5, 1 } },
                    new { Id = "CUP", Name = "", Material = "", PropertyValue = "", Coords = new[] { 6, 1 } }
                },
                SpawnerElements = new[] { new { Id = "SPAWNER", Coords = new[] { 1, 3 }, Robot = "", Modules = new string[0] } },
                SpecialZoneElements = new[]
                {
                    new { Id = "LOAD_ZONE", PropertyValue = "NONE", Visible = true, Coords = new[] { 2, 3 } },
                    new { Id = "FINAL_ZONE", PropertyValue = "UNLOAD", Visible = true, Coords = new[] { 3, 3 } },
                    new { Id = "SPAWN_ZONE", PropertyValue = "BOX;RED", Visible = true, Coords = new[] { 4, 3 } }
                }
            }));
            return path;
        }

        private static JObject Read(string path) => JObject.Parse(File.ReadAllText(path));

        /// <summary>The placed objects, by name and cell, sorted.</summary>
        private static IEnumerable<string> Placed(string id = null) => Ui.WorldManager.GetComponentsInChildren<CustomWorldObjectData>()
            .Where(d => d.transform.parent == Ui.WorldManager.transform && (id == null || d.ObjectName == id))
            .Select(d => $"{d.name.Replace("(Clone)", "")} {d.transform.position.x * 2 - 1},{d.transform.position.z * 2 - 1}").OrderBy(p => p);

        [Fact]
        public void OpensANewWorldOrAFileWithThePaletteOfItsRobots()
        {
            // Set before Open, which does not change it, so the new world's title shows it.
            BraverexSimContext.EditorWorldName = "Fresh";
            Open(null, "Default");
            // Palette of the Default robot in button order; LOAD_ZONE is not in it, but it appears
            // for the file below.
            string[] palette = Ui.ObjectPalette.GetComponentsInChildren<ButtonTooltip>().Select(t => t.TextContent).ToArray();
            Assert.Equal(new[] { "BLOCK", "WALL", "FINAL_ZONE", "SPAWN_ZONE", "SPAWNER", "BOX", "Paper Cup", "QR_PANEL", "ARUCO_PANEL", "ROAD_SIGN" }, palette);
            Assert.Equal("Fresh", Ui.CurrentWorldName.text);
            Assert.Empty(Placed());
            // A new world's floor has this scale.
            Assert.Equal(new Vector3(10f, 0.1f, 10f), GameObject.Find("Floor").transform.localScale);

            string path = WriteWorld("Yard");
            // No robots are passed; the palette checked next comes from opening this file.
            Open(path);
            Assert.Contains("LOAD_ZONE", Ui.ObjectPalette.GetComponentsInChildren<ButtonTooltip>().Select(t => t.TextContent));
            // 1 block + 5 world objects + 1 spawner + 3 zones = 10.
            Assert.Equal(10, Placed().Count());
            // The filter uses ObjectName, but the printed name is the GameObject's, taken from the
            // element's Name "Crate".
            Assert.Equal(new[] { "Crate 2,1" }, Placed("BOX"));

            // A file without element lists opens empty and takes objects.
            File.WriteAllText(path, "{ \"Version\": 1, \"FloorSize\": [4, 4] }");
            // This file has no element lists at all.
            Open(path);
            Place("SPAWNER", 1, 1);
            // The opened world counts as one state and the placement adds the second.
            Assert.Equal(("SPAWNER 1,1", 2), (Placed().Single(), Ui.WorldManager.GetStateCount()));
            Assert.Empty(_errors);
        }

        [Fact]
        public void PlacesSelectsMovesScalesDeletesAndDuplicatesObjects()
        {
            // A new world with no robots still offers BOX, BLOCK and WALL.
            Open(null);
            Place("BOX", 2, 2);
            Place("BLOCK", 4, 2);
            Click(Ui.ObjectPalette.GetComponentsInChildren<ButtonTooltip>().First(t => t.TextContent == "WALL").gameObject);
            // A right click while placing the WALL cancels it: the editor goes back to IDLE and
            // only the box and block exist.
            ClickAt(Cell(6, 6), KeyCode.Mouse1);
            Assert.Equal((EditorUIController.EditorUIState.IDLE, 2), (Ui.CurrentUIState, Placed().Count()));

            // Clicking an occupied cell while idle selects that object and switches to EDITING.
            ClickAt(Cell(2, 2));
            Assert.Equal(("BOX", EditorUIController.EditorUIState.EDITING), (Ui.EditCursor.SelectedObject.name, Ui.CurrentUIState));
            // For the box placed at cell 2, PosX reads 1.5, which Placed maps to 1.5*2-1 = 2;
            // typing 3 below gives 3*2-1 = 5.
            Assert.Equal("1.5", Field("TransformData/TransformInput/Position/PositionInputs/PosX").text);
            Type("TransformData/TransformInput/Position/PositionInputs/PosX", "3");
            Assert.Equal("BOX 5,2", Placed("BOX").Single());
            Press(KeyCode.Delete);
            // Destroyed objects go away at the end of a frame, so this extra frame is needed
            // before the box disappears from GetComponentsInChildren.
            _player.Frames(1);
            Assert.Empty(Placed("BOX"));

            ClickAt(Cell(4, 2));
            // Scale Y is set on the block before it is duplicated.
            Type("TransformData/TransformInput/Scale/ScaleInputs/ScaleY", "2");
            // Ctrl+D puts a copy of the selection into PLACING, and the next click drops it.
            Press(KeyCode.D, KeyCode.LeftControl);
            Assert.Equal(EditorUIController.EditorUIState.PLACING, Ui.CurrentUIState);
            ClickAt(Cell(6, 4));
            Assert.Equal(new[] { "BLOCK 4,2", "BLOCK 6,4" }, Placed());
            // Both blocks have scale y 2 on their ScalePivot, so the copy keeps the original's
            // scale.
            Assert.All(Ui.WorldManager.GetComponentsInChildren<CustomWorldObjectData>(), d => Assert.Equal(2f, d.transform.Find("PositionPivot/RotationPivot/ScalePivot").localScale.y));
            Assert.Empty(_errors);

            // A new world has no file until it is saved as one.
            Press(KeyCode.S, KeyCode.LeftControl);
            // Saving a world opened without a path logs this error, the only one this test
            // expects.
            Assert.Equal(new[] { "CustomWorldManager: the world has no file yet; save it as a new one" }, _errors);
        }

        private static GameObject Panel(string path) => Ui.ObjectProperties.transform.Find(path).gameObject;

        /// <summary>
        /// A toggle is found by its Value inside the named section of the spawn-zone panel.
        /// </summary>
        private static GameObject ZoneChoice(string section, string value) => Panel("SpawnerZoneData/" + section).GetComponentsInChildren<SpawnerZoneToggleController>().First(t => t.Value == value).gameObject;

        [Fact]
        public void EditsTheSelectedObjectsProperties()
        {
            string path = WriteWorld("Yard");
            Open(path);
            // Selects the object from the file named Crate.
            ClickAt(Cell(2, 1));
            Type("NameData/NameInput/Name/Name", "Bin");
            // What a rotation handle does.
            Ui.EditCursor.SetSelectedRotation(new Vector3(0f, 90f, 0f));
            // The easter-egg material shows, and takes, only on the paper cup.
            Assert.False(Panel("MaterialData/Materials/JAZZ").activeSelf);
            // The JAZZ button is hidden while the box is selected, and the click on it has no
            // effect, so RED is what is saved for the box.
            Click(Panel("MaterialData/Materials/JAZZ"));
            Click(Panel("MaterialData/Materials/RED"));
            // With the cup selected, JAZZ shows, and clicking it gives the cup JAZZ in the saved
            // file.
            ClickAt(Cell(6, 1));
            Assert.True(Panel("MaterialData/Materials/JAZZ").activeSelf);
            Click(Panel("MaterialData/Materials/JAZZ"));

            ClickAt(Cell(3, 1));
            // Becomes the QR panel's PropertyValue WORLD.
            Type("QRData/QRTextInput/Input/QRText", "WORLD");
            // The tag has 6 ids: 4 goes up to 5 and stays there.
            ClickAt(Cell(4, 1));
            // Starting from 4, the three clicks go 4 → 5 → 5 → 5.
            for (int i = 0; i < 3; i++)
            {
                Click(Panel("TagData/ValueSelect/IdSelector/NextBtn"));
            }
            Assert.Equal("ID: 5", Panel("TagData/ValueSelect/IdSelector/SelectedTag/IDText").GetComponent<TMP_Text>().text);
            ClickAt(Cell(5, 1));
            // The plate and then the tag toggle together are saved as PEATON_TAG.
            Click(Panel("SignData/Plates/PEATON-BUTTON"));
            Click(Panel("SignData/PlateTypeToggle/TagToggle"));

            ClickAt(Cell(2, 3));
            // Takes the load zone from NONE to LOAD.
            Click(Panel("LoadZoneData/LoadZoneToggles/LoadToggle"));
            // The final-position panel shows the zone's UNLOAD; ticking Load makes it LOAD_UNLOAD.
            ClickAt(Cell(3, 3));
            Assert.True(Panel("FinalPositionData/FinalPositionZoneToggles/UnloadToggle").GetComponent<Toggle>().isOn);
            Click(Panel("FinalPositionData/FinalPositionZoneToggles/LoadToggle"));
            ClickAt(Cell(1, 3));
            // Setting the value picks the robot at index 1, saved as Default. The frame lets the
            // module toggles appear before one is searched by its label.
            Panel("SpawnerData/RobotSelector/RobotDropdown").GetComponent<TMP_Dropdown>().value = 1;
            _player.Frames(1);
            Click(Panel("SpawnerData/SelectedRobotModules").GetComponentsInChildren<Toggle>().First(t => t.GetComponentInChildren<TMP_Text>().text == "PusherModule").gameObject);
            ClickAt(Cell(4, 3));
            // Starting from BOX;RED, CUP and BLUE are added, and DefaultBtn on BLUE makes the
            // hologram show BOX in BLUE; the zone is saved as BOX,CUP;BLUE,RED.
            Click(ZoneChoice("ObjectSection", "CUP"));
            Click(ZoneChoice("MaterialSection", "BLUE"));
            Click(ZoneChoice("MaterialSection", "BLUE").transform.Find("DefaultBtn").gameObject);
            // The last object data under the selected zone is its hologram.
            CustomWorldObjectData hologram = Ui.EditCursor.SelectedObject.GetComponentsInChildren<CustomWorldObjectData>().Last();
            Assert.Equal("BOX BLUE", hologram.ObjectName + " " + hologram.GetComponentInChildren<Renderer>().sharedMaterial.name);
            // Ctrl+S writes the world back to the file it was opened from.
            Press(KeyCode.S, KeyCode.LeftControl);

            JObject world = Read(path);
            // Each world object as Name|Material|PropertyValue|Rotation, in file order; the 90
            // comes from the rotation set on Bin.
            Assert.Equal(new[] { "Bin|RED||90", "||WORLD|0", "||5|0", "||PEATON_TAG|0", "|JAZZ||0" }, world["WorldObjectElements"].Select(e => $"{e["Name"]}|{e["Material"]}|{e["PropertyValue"]}|{e["Rotation"]}"));
            Assert.Equal(new[] { "LOAD", "LOAD_UNLOAD", "BOX,CUP;BLUE,RED" }, world["SpecialZoneElements"].Select(e => (string)e["PropertyValue"]));
            JToken spawner = world["SpawnerElements"][0];
            // Modules are saved as the enum's integer values.
            Assert.Equal("Default " + (int)BraverexSimContext.ModuleEnum.PusherModule, $"{spawner["Robot"]} {string.Join(",", spawner["Modules"])}");
            // The rename also renamed the GameObject, so Find locates it as Bin.
            Assert.Equal("Bin", GameObject.Find("Bin").GetComponent<CustomWorldObjectData>().InstanceName);
            Assert.Empty(_errors);
        }

        private static Button Toolbar(string name) => Ui.ButtonsLayout.transform.Find(name).GetComponent<Button>();

        [Fact]
        public void UndoRedoWalkTheStatesAndSaveWritesTheFileThatReopensTheSame()
        {
            string path = WriteWorld("Yard");
            Open(path);
            string[] opened = Placed().ToArray();
            // At the oldest state Ctrl+Z does nothing: the selection stays and nothing is to save.
            ClickAt(Cell(2, 1));
            Press(KeyCode.Z, KeyCode.LeftControl);
            // Save stays disabled because nothing has changed since opening.
            Assert.Equal(("Crate", false), (Ui.EditCursor.SelectedObject.name, Toolbar("SaveBtn").interactable));

            Place("BOX", 6, 4);
            Assert.True(Toolbar("SaveBtn").interactable);
            ClickAt(Cell(1, 1));
            // Deletes the block at 1,1, which is a terrain element.
            Press(KeyCode.Delete);
            string[] edited = Placed().ToArray();
            Press(KeyCode.Z, KeyCode.LeftControl);
            // Undo by key and then by button, back to the opened world, where Undo is disabled and
            // Redo is enabled.
            Click(Toolbar("UndoBtn").gameObject);
            _player.Frames(1);
            Assert.Equal(opened, Placed());
            Assert.Equal((false, true), (Toolbar("UndoBtn").interactable, Toolbar("RedoBtn").interactable));
            Click(Toolbar("RedoBtn").gameObject);
            // Redo by button and then by Ctrl+Y, back to the state after the delete.
            Press(KeyCode.Y, KeyCode.LeftControl);
            Assert.Equal(edited, Placed());

            // A change after undoing drops the undone states.
            Press(KeyCode.Z, KeyCode.LeftControl);
            Place("Paper Cup", 7, 5);
            // States: opened, box, delete; two undos and two redos return to the delete state,
            // Ctrl+Z goes back to the box state, and placing the cup drops the delete state and
            // adds its own: 3 states, nothing to redo.
            Assert.Equal((3, false), (Ui.WorldManager.GetStateCount(), Toolbar("RedoBtn").interactable));
            string[] saved = Placed().ToArray();
            Click(Toolbar("SaveBtn").gameObject);
            _player.Frames(1);
            // Saving clears the pending changes, so Save is disabled again.
            Assert.False(Toolbar("SaveBtn").interactable);
            JObject world = Read(path);
            // The five objects from the file come first, then the new ones in placement order; the
            // block at 1,1 is terrain, so it never shows in this list.
            Assert.Equal(new[] { "BOX 2,1", "QR_PANEL 3,1", "ARUCO_PANEL 4,1", "ROAD_SIGN 5,1", "CUP 6,1", "BOX 6,4", "CUP 7,5" },
                world["WorldObjectElements"].Select(e => $"{e["Id"]} {e["Coords"][0]},{e["Coords"][1]}"));
            Texture2D thumbnail = new Texture2D(1, 1);
            // LoadImage returns true only if the decoded bytes are a valid image.
            Assert.True(thumbnail.LoadImage(Convert.FromBase64String((string)world["Base64Thumbnail"])));

            // Save As writes the same world to the new file, which opens as it was.
            string copy = Path.Combine(Home, "CustomWorlds", "Copy.json");
            TMP_InputField saveAs = Ui.ButtonsLayout.transform.Find("SaveAsInput").GetComponent<TMP_InputField>();
            Click(saveAs.gameObject);
            // The field takes the full path of the new file.
            saveAs.text = copy;
            ExecuteEvents.Execute(saveAs.gameObject, new BaseEventData(EventSystem.current), ExecuteEvents.submitHandler);
            // Save As writes the same text as the earlier save of this world.
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(copy));
            Open(copy);
            // Reopening the copy gives the same objects as before the save.
            Assert.Equal(saved, Placed());
            Assert.Empty(_errors);
        }

        [Fact]
        public void PlaySavesAndPlaysTheWorldAndBackLeavesWithoutSaving()
        {
            string path = WriteWorld("Yard");
            string before = File.ReadAllText(path);
            Open(path);
            Place("BOX", 6, 4);
            // Back leaves for world selection without saving, so the file keeps its original text.
            Click(Toolbar("BackBtn").gameObject);
            // Two frames let the scene switch finish.
            _player.Frames(2);
            Assert.Equal(("WorldSelect_Dynamic", before), (SceneManager.GetActiveScene().name, File.ReadAllText(path)));

            Open(path);
            Place("BLOCK", 6, 4);
            // Play saves the world first, then loads CustomWorld with it.
            Click(Toolbar("PlayBtn").gameObject);
            _player.Frames(3);
            Assert.Equal("CustomWorld", SceneManager.GetActiveScene().name);
            // The spawner is at cell (1,3), and Cell(1, 3) = (1.5*0.5, 0, 3.5*0.5) = (0.75, 0,
            // 1.75) is where the robot appears.
            Assert.Equal(new Vector3(0.75f, 0f, 1.75f), GameObject.Find("SpawnedRobots").GetComponentInChildren<BraverexFramework>().transform.position);
            Assert.Equal(2, GameObject.Find("CustomWorldManager").GetComponentsInChildren<CustomWorldObjectData>().Count(d => d.ObjectName == "BLOCK"));
            // The file now lists the original block and the new one.
            Assert.Equal(2, Read(path)["TerrainElements"].Count());
            Assert.Empty(_errors);
        }
    }
}
