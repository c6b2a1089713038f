/*
 * Tests custom worlds. World files are written into the run's HOME and then played, either by a
 * separate headless player driven over its sockets or by an in-process player whose objects are
 * inspected. SampleWorld supplies a file with each kind of element, Write saves it, and Find
 * locates the built elements by their object name. The selection tests boot the selection scene,
 * click controls directly through ExecuteEvents, and read each list's rows by the names they
 * display. Only some tests create _player, so Dispose checks it for null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Braverex.Modules;
using Braverex.Simulator;
using Braverex.Simulator.Scenes;
using Braverex.Simulator.Scenes.Custom;
using Braverex.Simulator.Scenes.Objects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// Custom worlds: a world file played with -customWorld (as a process, and in this process
    /// for the objects it builds), and the world selection scene driven by clicks. The files are
    /// written into the run's temporary HOME.
    /// </summary>
    public class CustomWorldTests : IDisposable
    {
        private InProcessPlayer _player;

        public void Dispose()
        {
            _player?.Dispose();
        }

        /// <summary>
        /// Pose fields arrive as strings, and parsing with the invariant culture reads them the
        /// same way under any machine locale.
        /// </summary>
        private static float F(JObject contents, string key) => float.Parse((string)contents[key], CultureInfo.InvariantCulture);

        /// <summary>
        /// On a floor of 8 × 6 cells of 0.5 m: a spawner in cell (1, 1) turned to +x with the
        /// pusher as its only optional module (and, with two robots, one for the AGV), terrain,
        /// objects of each kind and the three zones.
        /// </summary>
        private static object SampleWorld(int robots) => new
        {
            Version = 1,
            Robots = new[] { "Default" },
            FloorType = "WOOD",
            FloorSize = new[] { 8, 6 },
            TerrainElements = new[]
            {
                new { Id = "BLOCK", Material = "RED", Coords = new[] { 6, 2 }, Tier = 0, Height = 2, Rotation = 0 },
                new { Id = "WALL", Material = "", Coords = new[] { 3, 5 }, Tier = 1, Height = 0, Rotation = 90 }
            },
            WorldObjectElements = new[]
            {
                new { Id = "BOX", Name = "Crate", Material = "BLUE", PropertyValue = "", Coords = new[] { 2, 4 }, Rotation = 0 },
                new { Id = "QR_PANEL", Name = "", Material = "", PropertyValue = "HELLO", Coords = new[] { 4, 4 }, Rotation = 180 },
                new { Id = "ARUCO_PANEL", Name = "", Material = "", PropertyValue = "3", Coords = new[] { 5, 4 }, Rotation = 0 },
                new { Id = "ROAD_SIGN", Name = "", Material = "", PropertyValue = "PEATON_TAG", Coords = new[] { 7, 4 }, Rotation = 0 }
            },
            SpawnerElements = new[]
            {
                new { Id = "SPAWNER", Coords = new[] { 1, 1 }, Tier = 0, Rotation = 90, Robot = "", Modules = new[] { "PusherModule" } },
                new { Id = "SPAWNER", Coords = new[] { 1, 4 }, Tier = 0, Rotation = 0, Robot = "AGV", Modules = (string[])null }
            }.Take(robots),
            SpecialZoneElements = new[]
            {
                new { Id = "LOAD_ZONE", PropertyValue = "UNLOAD", Visible = true, Coords = new[] { 5, 1 } },
                new { Id = "FINAL_ZONE", PropertyValue = "LOAD_UNLOAD", Visible = false, Coords = new[] { 6, 1 } },
                new { Id = "SPAWN_ZONE", PropertyValue = "BOX;RED,BLUE", Visible = true, Coords = new[] { 3, 1 } }
            }
        };

        private static string Write(string folder, string name, object world)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            // A string is written as it stands, so tests can save malformed or non-JSON content.
            // Any other value is serialised to JSON first.
            File.WriteAllText(path, world as string ?? JsonConvert.SerializeObject(world));
            return path;
        }

        [Fact]
        public void PlaysAWorldFileGivenOnTheCommandLine()
        {
            using PlayerRun run = new PlayerRun(home => Write(home, "world.json", SampleWorld(1)), "-headless", "-customWorld", "world.json");
            WsClient sim = run.Sim();
            WsClient robot = run.Robot();
            robot.Expect("LOCKSTEP-STATUS");
            sim.Command("STEP", new { ticks = "1" });
            JObject pose = (JObject)sim.Expect("STEP-COMPLETE")["contents"];
            // Spawner cell (1, 1) with 0.5 m cells puts the robot at the cell centre, 1 × 0.5 +
            // 0.25 = 0.75 on both axes, facing its rotation of 90.
            Assert.Equal((0.75f, 0.75f, 90f), (F(pose, "x"), F(pose, "z"), F(pose, "yaw")));

            // At yaw 90 the robot faces +x, so driving both wheels forward raises x from 0.75
            // while z stays at 0.75.
            robot.Command("MOVE", new { lspeed = "50", rspeed = "50", time = "1" });
            Thread.Sleep(300);
            // The step is tagged 2 and the expectation filters on that id, so the earlier
            // STEP-COMPLETE cannot satisfy it.
            sim.Command("STEP", new { ticks = "50" }, 2);
            pose = (JObject)sim.Expect("STEP-COMPLETE", where: s => (string)s["contents"]["stepId"] == "2")["contents"];
            Assert.InRange(F(pose, "x"), 0.85f, 1.1f);
            Assert.Equal(0.75f, F(pose, "z"), 3);
        }

        /// <summary>
        /// First throws when no element carries the name, and returns the first match when several
        /// do.
        /// </summary>
        private static Transform Find(string objectName) => GameObject.Find("CustomWorldManager").GetComponentsInChildren<CustomWorldObjectData>()
            .First(d => d.ObjectName == objectName).transform;

        [Fact]
        public void BuildsTheFloorTerrainObjectsSpawnersAndZonesOfTheFile()
        {
            _player = new InProcessPlayer();
            string path = Write(Environment.GetEnvironmentVariable("HOME"), "world.json", SampleWorld(2));
            // The -customWorld flag takes over from the scene named in the boot, so the player
            // ends in the CustomWorld scene. The path here is absolute.
            _player.Boot("CuatroParedes", "-customWorld", path);
            _player.Frames(3);
            Assert.Equal("CustomWorld", SceneManager.GetActiveScene().name);

            Transform floor = GameObject.Find("Floor").transform;
            // 8 × 6 cells of 0.5 m make a 4 × 3 floor centred at (2, 1.5). Its 0.1 thickness,
            // centred at y -0.05, puts its top at 0.
            Assert.Equal((new Vector3(2f, -0.05f, 1.5f), new Vector3(4f, 0.1f, 3f)), (floor.position, floor.localScale));
            Assert.Equal("WOOD", floor.GetComponent<Renderer>().sharedMaterial.name);

            // An element stands at its cell's +x/+z corner; its pivot chain puts it in the cell.
            Transform block = Find("BLOCK");
            // Block cell (6, 2) has its corner at ((6 + 1) × 0.5, (2 + 1) × 0.5) = (3.5, 1.5),
            // while the rendered piece is centred in the cell at (3.25, 1.25).
            Assert.Equal(new Vector3(3.5f, 0f, 1.5f), block.position);
            Assert.Equal(new Vector3(3.25f, 0.5f, 1.25f), block.Find("PositionPivot/RotationPivot/ScalePivot/Piece").GetComponent<Renderer>().bounds.center);
            Assert.Equal("RED", block.GetComponentInChildren<Renderer>().sharedMaterial.name);
            Transform wall = Find("WALL");
            // With Tier 1 the wall stands at height 0.5, and its rotation of 90 is applied on the
            // rotation pivot.
            Assert.Equal(0.5f, wall.position.y);
            Assert.Equal(90f, wall.Find("PositionPivot/RotationPivot").eulerAngles.y, 3);

            GameObject crate = GameObject.Find("Crate");
            // A named object takes the file's Name as its game object name and its instance name,
            // gets the Interactable tag and wears its material.
            Assert.Equal(("Interactable", "Crate", "BLUE"), (crate.tag, crate.GetComponent<CustomWorldObjectData>().InstanceName, crate.GetComponentInChildren<Renderer>().sharedMaterial.name));
            // Each panel and the sign are set from their PropertyValue: the QR text, the ArUco id
            // 3, and for the sign a PEATON plate of kind TAG with tag 1 and the QR plate hidden.
            Assert.Equal("HELLO", Find("QR_PANEL").GetComponentInChildren<QRInfo>().IdString);
            Assert.Equal(3, Find("ARUCO_PANEL").GetComponentInChildren<Tag>().Id);
            RoadSignData sign = Find("ROAD_SIGN").GetComponent<RoadSignData>();
            Assert.Equal((RoadSignData.SignType.PEATON, RoadSignData.SignPlateType.TAG, 1, false), (sign.Plate, sign.PlateType, sign.TagCode.Id, sign.QRCode.gameObject.activeSelf));

            // The spawner's robot loads the pusher, the only optional module the file switches on.
            BraverexFramework[] robots = GameObject.Find("SpawnedRobots").GetComponentsInChildren<BraverexFramework>();
            // Robots appear under SpawnedRobots in the order of their spawners. The AGV spawner at
            // cell (1, 4) lands at z 4 × 0.5 + 0.25 = 2.25.
            BraverexFramework robot = robots[0];
            Assert.Equal((BraverexSimContext.RobotTypes.AGV, new Vector3(0.75f, 0f, 2.25f)), (robots[1].RobotType, robots[1].transform.position));
            Assert.Equal(new Vector3(0.75f, 0f, 0.75f), robot.transform.position);
            Assert.Equal((true, false, false), (robot.IsModuleEnabled(BraverexSimContext.ModuleEnum.PusherModule),
                robot.IsModuleEnabled(BraverexSimContext.ModuleEnum.ObjectPusherModule), robot.IsModuleEnabled(BraverexSimContext.ModuleEnum.BoxPusherModule)));
            // Besides the module flags, the box pusher component itself is disabled.
            Assert.False(robot.GetComponent<BoxPusherModule>().enabled);

            LoadUnloadZone load = Find("LOAD_ZONE").GetComponentInChildren<LoadUnloadZone>();
            // The load zone's value sets both its type and its material, and Visible true leaves
            // its renderer on. The final zone's Visible false turns its renderer off.
            Assert.Equal(("UNLOAD", "UNLOAD", true), (load.GetZoneType(), load.ZoneRenderer.sharedMaterial.name, load.ZoneRenderer.enabled));
            FinalPositionZone final = Find("FINAL_ZONE").GetComponentInChildren<FinalPositionZone>();
            Assert.Equal(("LOAD_UNLOAD", false), (final.GetZoneType(), final.ZoneRenderer.enabled));
            // The spawn zone's box: drawn from its list, painted with one of its materials, in its area.
            Transform spawned = GameObject.Find("BOX").transform;
            Assert.Contains(spawned.GetComponentInChildren<Renderer>().sharedMaterial.name, new[] { "RED", "BLUE" });
            Assert.InRange(spawned.position.x, 1.5f, 2f);
            Assert.InRange(spawned.position.z, 0.5f, 1f);
        }

        [Fact]
        public void AFileThatIsNotJsonIsAnErrorInTheLog()
        {
            using PlayerRun run = new PlayerRun(home => Write(home, "bad.json", "{ not json"), "-headless", "-customWorld", "bad.json");
            // A malformed file is reported in the log, yet the player keeps running: a step still
            // completes at tick 1, and no exception appears in the log.
            Assert.True(run.WaitForLog("CustomWorldManager: cannot load the custom world bad.json"), run.Log);
            WsClient sim = run.Sim();
            sim.Command("STEP", new { ticks = "1" });
            Assert.Equal("1", (string)sim.Expect("STEP-COMPLETE")["contents"]["tick"]);
            Assert.DoesNotContain("Exception", run.Log);
        }

        // ---- The world selection ----

        private static string WorldsFolder => Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Documents", "BraverexSimPRO", "CustomWorlds");

        private static void Click(GameObject target)
        {
            // Executing the click handler directly on the target skips the event system's raycast,
            // so the click reaches the object wherever the pointer is.
            ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        }

        private static void Click(Transform row, string path) => Click(row.Find(path).gameObject);

        /// <summary>The rows of a list (clones of its template), by the name they show.</summary>
        private static Dictionary<string, Transform> Rows(string list)
        {
            // Only active rows count, and the template is excluded by name. The key is the
            // displayed name, and ToDictionary throws if two rows show the same name.
            return GameObject.Find("WorldSelectCanvas/" + list + "/Worlds").transform.Cast<Transform>()
                .Where(r => r.gameObject.activeSelf && r.name != "WorldTemplate")
                .ToDictionary(r => r.Find("WorldSelector/WorldButton/WorldName").GetComponent<Text>().text);
        }

        /// <summary>Boots on the selection scene; <paramref name="setUp"/> runs before the scene loads.</summary>
        private void OpenSelection(Action setUp = null)
        {
            // The player is created on first use and then reused, so a test can reopen the
            // selection several times.
            _player ??= new InProcessPlayer();
            _player.Boot("WorldSelect_Dynamic");
            // setUp runs after Boot but before any frame, so a change to preferences is in place
            // when the scene builds its lists.
            setUp?.Invoke();
            _player.Frames(2);
        }

        [Fact]
        public void StandardListShowsTheEnabledWorldsTheRobotCanPlayAndAClickLoadsOne()
        {
            OpenSelection();
            Dictionary<string, Transform> rows = Rows("StandardWorlds");
            // Names display in upper case, and 15 standard worlds are listed; DEVWORLD is not
            // among them.
            Assert.Equal(15, rows.Count);
            Assert.DoesNotContain("DEVWORLD", rows.Keys);
            Assert.Contains("BOXESARUCOS", rows.Keys);
            Click(rows["CUATROPAREDES"], "WorldSelector/WorldButton");
            _player.Frames(2);
            Assert.Equal("CuatroParedes", SceneManager.GetActiveScene().name);
            Assert.NotNull(GameObject.Find("SpawnedRobots").GetComponentInChildren<BraverexFramework>());

            // A world the selected type lists as incompatible is not listed.
            OpenSelection(() => RobotTypeManager.GetSelectedRobotPreferences().IncompatibleWorldScenes.Add(SceneLoader.WorldScene.BoxesArUcos));
            Assert.Equal(14, Rows("StandardWorlds").Count);
            Assert.DoesNotContain("BOXESARUCOS", Rows("StandardWorlds").Keys);
        }

        [Fact]
        public void CustomListPlaysEditsCreatesCopiesRenamesAndDeletesWorldFiles()
        {
            // A new user's HOME: the custom tab shows no row, not even the template.
            OpenSelection();
            Click(GameObject.Find("WorldSelectCanvas/Tabs/CustomTab"));
            _player.Frames(1);
            Assert.DoesNotContain(GameObject.Find("WorldSelectCanvas/CustomWorlds/Worlds").transform.Cast<Transform>(), r => r.gameObject.activeSelf);

            // An 8 × 4 PNG is stored as the Base64 thumbnail, so the row's image gets a texture 8
            // pixels wide.
            byte[] png = new Texture2D(8, 4).EncodeToPNG();
            string maze = Write(WorldsFolder, "Maze.json", new { Version = 1, Robots = new string[0], Base64Thumbnail = Convert.ToBase64String(png) });
            Write(WorldsFolder, "Arena.json", new { Version = 1, Robots = new[] { "Default" } });
            OpenSelection();
            Click(GameObject.Find("WorldSelectCanvas/Tabs/CustomTab"));
            _player.Frames(1);
            Dictionary<string, Transform> rows = Rows("CustomWorlds");
            Assert.Equal(new[] { "ARENA", "MAZE" }, rows.Keys.OrderBy(k => k));
            Assert.Equal(8, rows["MAZE"].Find("WorldSelector/WorldImage").GetComponent<Image>().sprite.texture.width);

            // The context menu's name field names the copy and the new name.
            Click(rows["MAZE"], "WorldSelector/ContextButton");
            rows["MAZE"].Find("WorldSelector/ContextMenu/NameInput").GetComponent<TMPro.TMP_InputField>().text = "Labyrinth";
            Click(rows["MAZE"], "WorldSelector/ContextMenu/DuplicateBtn");
            _player.Frames(1);
            rows = Rows("CustomWorlds");
            Click(rows["ARENA"], "WorldSelector/ContextButton");
            rows["ARENA"].Find("WorldSelector/ContextMenu/NameInput").GetComponent<TMPro.TMP_InputField>().text = "Field";
            Click(rows["ARENA"], "WorldSelector/ContextMenu/RenameBtn");
            _player.Frames(1);
            rows = Rows("CustomWorlds");
            Click(rows["LABYRINTH"], "WorldSelector/ContextButton");
            Click(rows["LABYRINTH"], "WorldSelector/ContextMenu/DeleteBtn");
            _player.Frames(1);
            rows = Rows("CustomWorlds");
            Assert.Equal(new[] { "FIELD", "MAZE" }, rows.Keys.OrderBy(k => k));
            // Duplicating Maze as Labyrinth, renaming Arena to Field and deleting Labyrinth leaves
            // only Field.json and Maze.json on disk, matching the rows.
            Assert.Equal(new[] { "Field.json", "Maze.json" }, Directory.GetFiles(WorldsFolder).Select(Path.GetFileName).OrderBy(f => f));

            // Edit and new open the editor: on the file, or on the Base template with none.
            Click(rows["MAZE"], "WorldSelector/ContextButton");
            Click(rows["MAZE"], "WorldSelector/ContextMenu/EditBtn");
            // Edit records the world's name and its file path for the editor. New sets the Base
            // template and clears the loaded file, and one frame later the editor scene is active.
            Assert.Equal(("Maze", maze), (BraverexSimContext.EditorWorldName, BraverexSimContext.LoadedCustomWorld));
            Click(GameObject.Find("WorldSelectCanvas/CustomWorlds/NewWorldButton"));
            Assert.Equal(("Base", ""), (BraverexSimContext.EditorTemplate, BraverexSimContext.LoadedCustomWorld));
            _player.Frames(1);
            Assert.Equal("CustomWorldEditor", SceneManager.GetActiveScene().name);

            OpenSelection();
            Click(GameObject.Find("WorldSelectCanvas/Tabs/CustomTab"));
            _player.Frames(1);
            // This scroll position is set before playing and is checked again after Escape returns
            // to the list.
            GameObject.Find("WorldSelectCanvas/CustomWorlds").GetComponent<ScrollRect>().verticalScrollbar.value = 0.25f;
            Click(Rows("CustomWorlds")["MAZE"], "WorldSelector/WorldButton");
            _player.Frames(2);
            // Playing a custom row loads its file and records the custom tab as the selected tab.
            Assert.Equal(("CustomWorld", maze, BraverexSimContext.WorldTabs.CUSTOM),
                (SceneManager.GetActiveScene().name, BraverexSimContext.LoadedCustomWorld, BraverexSimContext.WorldSelectTab));

            // Escape comes back to the custom tab, scrolled as it was.
            Input.SetKey(KeyCode.Escape, true);
            _player.Frames(1);
            Input.SetKey(KeyCode.Escape, false);
            _player.Frames(2);
            // GameObject.Find skips inactive objects, so a null StandardWorlds shows that the
            // custom tab is the one open. The scrollbar is back at 0.25.
            Assert.Equal(("WorldSelect_Dynamic", null, 0.25f), (SceneManager.GetActiveScene().name, GameObject.Find("WorldSelectCanvas/StandardWorlds"),
                GameObject.Find("WorldSelectCanvas/CustomWorlds").GetComponent<ScrollRect>().verticalScrollbar.value));
            Assert.Equal(new[] { "FIELD", "MAZE" }, Rows("CustomWorlds").Keys.OrderBy(k => k));
        }

        [Fact]
        public void FilesOfANewerVersionOrForOtherRobotsAreNotListed()
        {
            _player = new InProcessPlayer();
            // Any has no robot list and is listed. Mine has the current version and names Default
            // among its robots, so it is listed too. Newer is one version past the editor's, Agv
            // names only AGV, and notes.txt, Broken and Empty are not valid world files, so none
            // of those appear.
            Write(WorldsFolder, "Any.json", new { Version = 1 });
            Write(WorldsFolder, "Mine.json", new { Version = CustomWorldManager.CURRENT_EDITOR_VERSION, Robots = new[] { "AGV", "Default" } });
            Write(WorldsFolder, "Newer.json", new { Version = CustomWorldManager.CURRENT_EDITOR_VERSION + 1 });
            Write(WorldsFolder, "Agv.json", new { Version = 1, Robots = new[] { "AGV" } });
            Write(WorldsFolder, "notes.txt", "not a world");
            Write(WorldsFolder, "Broken.json", "{ not json");
            Write(WorldsFolder, "Empty.json", "");
            OpenSelection();
            Click(GameObject.Find("WorldSelectCanvas/Tabs/CustomTab"));
            _player.Frames(1);
            Assert.Equal(new[] { "ANY", "MINE" }, Rows("CustomWorlds").Keys.OrderBy(k => k));
        }
    }
}
