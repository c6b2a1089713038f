/*
 * The scenes, built in code with the objects that the scripts expect to find in them: names,
 * tags, layers, child paths and Inspector values. Standard worlds are registered by their
 * SceneLoader.WorldScene names.
 */
using System.Collections.Generic;
using Braverex;
using Braverex.Modules;
using Braverex.Simulator;
using Braverex.Simulator.ITS.Tasks;
using Braverex.Simulator.Scenes;
using Braverex.Simulator.Scenes.Custom;
using Braverex.Simulator.Scenes.Objects;
using Braverex.Simulator.UI;
using Crosstales.RTVoice;
using NWH.WheelController3D;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static partial class Scenes
    {
        public static void Register()
        {
            EngineLoop.RegisterScene("MainMenu", MainMenu);
            EngineLoop.RegisterScene("CuatroParedes", CuatroParedes);
            RegisterArenas();
            EngineLoop.RegisterScene("PhotoWorld", PhotoWorld);
            RegisterObjectWorlds();
            RegisterOptionWorlds();
            RegisterCustomWorlds();
            RegisterTutoringWorld();
            RegisterComponentWorlds();
        }

        /// <summary>
        /// The first scene: the camera, the event system, the menu's About text and links, and
        /// the menu robot. A run that names a world on its command line only passes through the
        /// menu; it gets no menu robot, so that the robot port is the world robot's from the start.
        /// </summary>
        public static void MainMenu()
        {
            MainCamera(new Vector3(0f, 1f, -2f));
            Build.Object("EventSystem", null, typeof(EventSystem));
            MenuCanvas();
            if (string.IsNullOrEmpty(BraverexSimContext.TargetWorld) && string.IsNullOrEmpty(BraverexSimContext.TargetCustomWorldPath))
            {
                MenuRobot();
            }
        }

        /// <summary>
        /// A 2 × 2 m floor closed by four walls, one spawner in the middle facing +z, and a box
        /// 60 cm in front of it for the robot to drive up to.
        /// </summary>
        public static void CuatroParedes()
        {
            GameObject terrain = Terrain(2f, 2f);
            Build.Box("Obstacle", terrain.transform, new Vector3(0f, 0.1f, 0.6f), new Vector3(0.4f, 0.2f, 0.1f));
            FourWalls(terrain);
            World(new Vector3(0f, 0f, 0f), Quaternion.identity);
            SpotLight();
            LightSensorPreview();
        }

        /// <summary>
        /// A spot light 1.5 m over the spawn point, shining down in Unity's default 30 degree
        /// cone: the phone's light sensor reads it at the start and loses it once the robot has
        /// driven about 35 cm away.
        /// </summary>
        private static void SpotLight()
        {
            Light spot = Build.Object("Spot Light", null, new Vector3(0f, 1.5f, 0f), typeof(Light)).GetComponent<Light>();
            spot.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            spot.type = LightType.Spot;
            spot.range = 3f;
            spot.intensity = 1f;
        }

        /// <summary>
        /// The light sensor preview on the interface's canvas: its RawImage shows the current
        /// robot's light sensor texture and its child label the raw and lux readings.
        /// </summary>
        private static void LightSensorPreview()
        {
            GameObject ui = GameObject.Find("BraverexInterface");
            GameObject preview = Build.UI("LightSensorPreview", ui.transform.Find("UICanvas"), typeof(RawImage));
            Build.UI("Value", preview.transform, typeof(TextMeshProUGUI));
            preview.AddComponent<LightSensorPreview>().RobotInterface = ui.GetComponent<UIController>();
        }

        /// <summary>
        /// The arena of CuatroParedes with two things to look at 60 cm in front of the spawner, under
        /// InteractableObjects: a red box tagged Interactable to the right (blob tracking) and a
        /// detectable "Box" to the left (object detection).
        /// </summary>
        public static void PhotoWorld()
        {
            Terrain(2f, 2f);
            World(new Vector3(0f, 0f, 0f), Quaternion.identity);
            Transform objects = GameObject.Find("InteractableObjects").transform;

            GameObject red = Build.Box("RedBox", objects, new Vector3(0.15f, 0.1f, 0.6f), new Vector3(0.1f, 0.1f, 0.1f));
            red.tag = "Interactable";
            red.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Red", color = Color.red };

            Detectable(Build.Box("DetectableBox", objects, new Vector3(-0.15f, 0.1f, 0.6f), new Vector3(0.1f, 0.1f, 0.1f)), "Box");
        }

        /// <summary>
        /// The object detection settings of a detectable prefab: its own box collider, seen turned
        /// up to 45 degrees each way, at least half visible and 10 pixels wide, within 2 m.
        /// </summary>
        private static void Detectable(GameObject box, string name)
        {
            DetectableObject detectable = box.AddComponent<DetectableObject>();
            detectable.Name = name;
            detectable.DetectableCollider = box.GetComponent<BoxCollider>();
            detectable.MinDetectionRotation = new Vector3(-45f, -45f, -45f);
            detectable.MaxDetectionRotation = new Vector3(45f, 45f, 45f);
            detectable.MinVisiblePercent = 0.5f;
            detectable.MinSize = 10;
            detectable.MaxDistance = 2;
            detectable.minConfidence = 0.6f;
            detectable.maxConfidence = 0.9f;
        }

        /// <summary>Floor and four walls under "Terrain", as the arena worlds have them.</summary>
        public static GameObject Terrain(float width, float length)
        {
            GameObject terrain = Build.Object("Terrain", null);
            GameObject floor = Build.Box("Floor", terrain.transform, new Vector3(0f, -0.05f, 0f), new Vector3(width, 0.1f, length));
            floor.tag = "TerrainFloor";
            GameObject walls = Build.Object("Walls", terrain.transform);
            Build.Box("NorthWall", walls.transform, new Vector3(0f, 0.15f, length / 2f + 0.05f), new Vector3(width + 0.2f, 0.3f, 0.1f));
            Build.Box("SouthWall", walls.transform, new Vector3(0f, 0.15f, -length / 2f - 0.05f), new Vector3(width + 0.2f, 0.3f, 0.1f));
            Build.Box("EastWall", walls.transform, new Vector3(width / 2f + 0.05f, 0.15f, 0f), new Vector3(0.1f, 0.3f, length));
            Build.Box("WestWall", walls.transform, new Vector3(-width / 2f - 0.05f, 0.15f, 0f), new Vector3(0.1f, 0.3f, length));
            return terrain;
        }

        /// <summary>
        /// What every world has: camera, light, event system, the interface with its spawner
        /// manager, one robot spawner, the parents of robots and objects, and the simulator
        /// control object that serves the simulator port. <paramref name="canvasExtras"/> adds a
        /// world's own UI to the canvas before UIController wakes and binds it.
        /// </summary>
        public static void World(Vector3 spawnPosition, Quaternion spawnRotation, System.Action<Transform> canvasExtras = null)
        {
            MainCamera(new Vector3(0f, 2f, -2f));
            Build.Object("Directional Light", null, new Vector3(0f, 3f, 0f), typeof(Light));
            Build.Object("EventSystem", null, typeof(EventSystem));
            Interface(canvasExtras);

            GameObject spawner = Build.Object("BraverexSpawner", null, spawnPosition, typeof(BraverexSpawner));
            spawner.transform.rotation = spawnRotation;
            spawner.tag = "Spawner";
            Build.Object("SpawnedRobots", null);
            Build.Object("InteractableObjects", null);

            // The simulator port outlives scene reloads (RESET-SIM): DontDestroyMe keeps the
            // first object of its tag and drops the reloaded scene's copy.
            GameObject simControl = Build.Object("SimControl", null, typeof(RemoteSimControl));
            simControl.tag = "SimControl";
            simControl.AddComponent<WebSocketRemoteSimControl>();
            simControl.AddComponent<SimControlModule>();
            SimModules(simControl);
            simControl.AddComponent<DontDestroyMe>();

            // The text-to-speech speaker that the robots' SoundManager takes as its singleton.
            Build.Object("RTVoice", null, typeof(Speaker));
        }

        /// <summary>
        /// The simulator control object's pose and load modules: robot poses (SIM-LOCATION),
        /// object poses (SIM-OBJECT-LOCATION) and loading (SIM-LOAD-ITEM, SIM-UNLOAD-ITEM).
        /// </summary>
        private static void SimModules(GameObject simControl)
        {
            simControl.AddComponent<SimLocationModule>();
            simControl.AddComponent<SimObjectLocationModule>();
            simControl.AddComponent<Braverex.Simulator.Modules.SimLoadUnloadModule>();
        }

        private static void MainCamera(Vector3 position)
        {
            GameObject camera = Build.Object("Main Camera", null, position, typeof(Camera), typeof(CameraMotorV3));
            camera.tag = "MainCamera";
            camera.transform.LookAt(Vector3.zero);
        }

        /// <summary>BraverexInterface and the UI paths that UIController binds in Awake and Start.</summary>
        private static void Interface(System.Action<Transform> canvasExtras)
        {
            GameObject ui = Build.Object("BraverexInterface", null);
            ui.AddComponent<BraverexSpawnerManager>();
            ui.AddComponent<TimeSpeedController>();
            ui.AddComponent<DisplayMessageManager>();

            Transform canvas = Build.UI("UICanvas", ui.transform, typeof(Canvas)).transform;
            Transform pov = Build.UI("POVGroup", canvas).transform;
            Transform cameraText = Build.UI("BraverexCameraText", pov).transform;
            Build.UI("Text", cameraText, typeof(Text));
            Build.UI("SwapButton", cameraText, typeof(Button));
            Build.UI("InfoText", pov, typeof(Text));
            Build.UI("WifiIcon", pov, typeof(Image));
            Build.UI("BraverexPOV", pov, typeof(RawImage));
            Transform touch = Build.UI("TouchGroup", canvas).transform;
            Build.UI("TouchScreen", touch, typeof(RawImage));
            Build.UI("MessageText", canvas, typeof(Text));
            ui.GetComponent<DisplayMessageManager>().MessageText = canvas.Find("MessageText").GetComponent<Text>();

            Transform buttons = Build.UI("ButtonsLayout", canvas).transform;
            Build.UI("ExitBtn", buttons, typeof(Button));
            Transform playPause = Build.UI("PlayPauseBtn", buttons, typeof(Button), typeof(ButtonTooltip)).transform;
            Build.UI("PauseIcon", playPause, typeof(Image));
            Build.UI("PlayIcon", playPause, typeof(Image)).SetActive(false);
            Build.UI("ReloadBtn", buttons, typeof(Button));
            Transform cameraBtn = Build.UI("CameraBtn", buttons, typeof(Button), typeof(ButtonTooltip)).transform;
            Build.UI("FreeIcon", cameraBtn, typeof(Image));
            Build.UI("LockIcon", cameraBtn, typeof(Image)).SetActive(false);
            Build.UI("EyeBtn", buttons, typeof(Button));
            Transform speed = Build.UI("SpeedBtn", buttons, typeof(Button)).transform;
            Build.UI("Text", speed, typeof(TextMeshProUGUI));
            Build.UI("EditBtn", buttons, typeof(Button));
            Tooltips(canvas, playPause.GetComponent<ButtonTooltip>(), cameraBtn.GetComponent<ButtonTooltip>());
            canvasExtras?.Invoke(canvas);

            // UIController last: its Awake binds the buttons above. The swap button calls it as
            // the Inspector binds it.
            UIController controller = ui.AddComponent<UIController>();
            canvas.Find("POVGroup/BraverexCameraText/SwapButton").GetComponent<Button>().onClick.AddPersistentListener(controller, "SwapCurrentRobot");
        }

        /// <summary>
        /// The toolbar's tooltips: the texts the buttons start with (the English of table
        /// BraverexInterface) and the shared tooltip that TooltipUpdater shows beside the button
        /// under the pointer, a CanvasGroup with its label.
        /// </summary>
        private static void Tooltips(Transform canvas, ButtonTooltip playPause, ButtonTooltip camera)
        {
            foreach (ButtonTooltip button in new[] { playPause, camera })
            {
                button.Position = ButtonTooltip.TooltipPosition.Top;
                button.Separation = 10f;
                button.GetComponent<RectTransform>().sizeDelta = new Vector2(60f, 60f);
            }
            playPause.TextContent = "Pause";
            camera.TextContent = "Free camera";
            GameObject layer = Build.UI("TooltipLayer", canvas, typeof(TooltipUpdater));
            GameObject tooltip = Build.UI("Tooltip", layer.transform, typeof(CanvasGroup));
            tooltip.GetComponent<RectTransform>().sizeDelta = new Vector2(160f, 40f);
            Build.UI("Text", tooltip.transform, typeof(TextMeshProUGUI));
        }

        // ---- Main menu: About text, links and the menu robot ----

        private const string WebsiteUrl = "https://example.com/braverex";

        /// <summary>
        /// The menu's canvas: the About text (product, version and copyright), the website button,
        /// and the documentation link, a text whose left click opens its page.
        /// </summary>
        private static void MenuCanvas()
        {
            Transform canvas = Build.UI("MenuCanvas", null, typeof(Canvas)).transform;
            UIVersionLoader version = Build.UI("AboutText", canvas, typeof(Text), typeof(UIVersionLoader)).GetComponent<UIVersionLoader>();
            version.ShowVersion = true;
            version.ShowCopyright = true;
            version.AfterText = WebsiteUrl;

            GameObject website = Build.UI("WebsiteBtn", canvas, typeof(Button), typeof(UrlButton));
            website.GetComponent<UrlButton>().url = WebsiteUrl;
            website.GetComponent<Button>().onClick.AddPersistentListener(website.GetComponent<UrlButton>(), "OpenURL");

            GameObject docs = Build.UI("DocsLink", canvas, typeof(Text), typeof(UrlButton), typeof(CustomClickable));
            docs.GetComponent<Text>().text = "Documentation";
            docs.GetComponent<UrlButton>().url = WebsiteUrl + "/docs";
            docs.GetComponent<CustomClickable>().OnLeftClick.AddPersistentListener(docs.GetComponent<UrlButton>(), "OpenURL");
        }

        /// <summary>
        /// The robot on the main menu, in front of the camera: it looks about with its head until
        /// a client on its robot port (40404, or -port) moves the head. MenuBraverexController
        /// finds the PanTiltController and the RemoteControlModule beside it on the root; the
        /// remote modules serve the port and RemoteRobModule carries out MOVEPAN and MOVETILT.
        /// </summary>
        private static void MenuRobot()
        {
            GameObject robot = Build.Object("MenuBraverex", null);
            robot.SetActive(false);
            BraverexFramework framework = robot.AddComponent<BraverexFramework>();
            framework.RobotType = BraverexSimContext.RobotTypes.Default;
            robot.AddComponent<RemoteControlModule>();
            robot.AddComponent<WebSocketRemoteControlModule>();
            robot.AddComponent<RemoteRobModule>();
            Build.Object("body", robot.transform, new Vector3(0f, 0.04f, 0f), typeof(MeshRenderer));

            // The wheels that the robot's IRob reads; nothing drives them here.
            WheelColliderController drive = robot.AddComponent<WheelColliderController>();
            drive.BraverexBody = robot.AddComponent<Rigidbody>();
            drive.BraverexBody.isKinematic = true;
            drive.LeftWheelControl = new WheelControl { WheelController = MenuWheel(robot, "LeftWheel", -0.07f) };
            drive.RightWheelControl = new WheelControl { WheelController = MenuWheel(robot, "RightWheel", 0.07f) };

            Transform tilt = Prefabs.Head(robot.transform, true);
            Prefabs.Leds(robot.transform);
            framework.smartphone = Build.Object("smartphone", tilt, new Vector3(0f, 0.04f, 0f));

            // A look about may come once a second.
            robot.AddComponent<MenuBraverexController>().movementIntervalMs = 1000;
            robot.SetActive(true);
        }

        private static WheelController MenuWheel(GameObject robot, string name, float x)
        {
            WheelController wheel = Build.Object(name, robot.transform, new Vector3(x, Prefabs.WheelRadius, 0f), typeof(WheelController)).GetComponent<WheelController>();
            wheel.radius = Prefabs.WheelRadius;
            return wheel;
        }

        // ---- Random arenas: the worlds of the simple random scene controllers ----

        /// <summary>The worlds whose layouts a RandomSceneController lets be drawn at random.</summary>
        private static void RegisterArenas()
        {
            EngineLoop.RegisterScene("CuatroParedesCilindro", CuatroParedesCilindro);
            EngineLoop.RegisterScene("CuatroParedesCuatroCilindros", CuatroParedesCuatroCilindros);
            EngineLoop.RegisterScene("DodgeBlock", DodgeBlock);
            EngineLoop.RegisterScene("AparcamientoJusto", AparcamientoJusto);
            EngineLoop.RegisterScene("Rampa", Rampa);
        }

        /// <summary>
        /// CuatroParedes' random size: a FloorScaler on Terrain that sizes the floor (with its
        /// texture's tiling) and the walls from its scale, and the controller that draws that
        /// scale in whole metres.
        /// </summary>
        private static void FourWalls(GameObject terrain)
        {
            ArenaWalls(terrain);
            Transform walls = terrain.transform.Find("Walls");
            FloorScaler scaler = terrain.AddComponent<FloorScaler>();
            scaler.Floor = terrain.transform.Find("Floor").gameObject;
            scaler.Floor.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Floor", mainTexture = new Texture2D(512, 256) };
            scaler.scale = scaler.Floor.transform.localScale;
            scaler.NorthWall = walls.Find("NorthWall").gameObject;
            scaler.SouthWall = walls.Find("SouthWall").gameObject;
            scaler.EastWall = walls.Find("EastWall").gameObject;
            scaler.WestWall = walls.Find("WestWall").gameObject;
            FourWallsSceneController controller = SceneController<FourWallsSceneController>();
            controller.MinFloorSize = new Vector2(2f, 2f);
            controller.MaxFloorSize = new Vector2(6f, 6f);
            controller.FloorIncrementRandomStep = 1;
        }

        /// <summary>
        /// Lays out the floor and walls of <see cref="Terrain"/> as FloorScaler sizes them: the
        /// floor's x scale runs along world z, NorthWall and SouthWall stand at -x and +x,
        /// EastWall and WestWall at +z and -z; each wall is long along its own x and faces into
        /// the arena.
        /// </summary>
        private static void ArenaWalls(GameObject terrain)
        {
            Transform floor = terrain.transform.Find("Floor");
            Transform walls = terrain.transform.Find("Walls");
            float width = floor.localScale.x;
            float length = floor.localScale.z;
            floor.localRotation = Quaternion.Euler(0f, 90f, 0f);
            floor.localScale = new Vector3(length, 0.1f, width);
            Wall(walls, "NorthWall", new Vector3(-width / 2f, 0.15f, 0f), 90f, length);
            Wall(walls, "SouthWall", new Vector3(width / 2f, 0.15f, 0f), 270f, length);
            Wall(walls, "EastWall", new Vector3(0f, 0.15f, length / 2f), 180f, width);
            Wall(walls, "WestWall", new Vector3(0f, 0.15f, -length / 2f), 0f, width);
        }

        private static void Wall(Transform walls, string name, Vector3 position, float yaw, float wallLength)
        {
            Transform wall = walls.Find(name);
            wall.localPosition = position;
            wall.localRotation = Quaternion.Euler(0f, yaw, 0f);
            wall.localScale = new Vector3(wallLength, 0.3f, 0.1f);
        }

        /// <summary>The object that carries a world's RandomSceneController and its layout controller.</summary>
        private static T SceneController<T>() where T : MonoBehaviour
        {
            GameObject go = Build.Object("SceneController", null, typeof(RandomSceneController));
            return go.AddComponent<T>();
        }

        /// <summary>Four walls, a cylinder to find and a QR goal on the west wall.</summary>
        public static void CuatroParedesCilindro()
        {
            GameObject terrain = Terrain(2f, 2f);
            ArenaWalls(terrain);
            World(Vector3.zero, Quaternion.identity);
            GameObject cylinder = Build.Object("Cylinder", null, new Vector3(0.5f, 0.15f, 0.5f), typeof(MeshRenderer), typeof(CapsuleCollider), typeof(Rigidbody));
            cylinder.transform.localScale = new Vector3(0.2f, 0.15f, 0.2f);
            GameObject goal = Build.Object("QRGoal", null, new Vector3(0f, 0.8f, -0.9f), typeof(MeshRenderer));
            FourWallsCilinderSceneController controller = SceneController<FourWallsCilinderSceneController>();
            controller.Cylinder = cylinder;
            controller.QRGoal = goal;
            controller.Walls = new List<GameObject>();
            foreach (Transform wall in terrain.transform.Find("Walls"))
            {
                controller.Walls.Add(wall.gameObject);
            }
        }

        /// <summary>Four walls and four cylinders around the robot.</summary>
        public static void CuatroParedesCuatroCilindros()
        {
            Terrain(2f, 2f);
            World(Vector3.zero, Quaternion.identity);
            RandomFourCylindersSceneController controller = SceneController<RandomFourCylindersSceneController>();
            controller.Cylinders = new List<GameObject>();
            foreach (Vector3 at in new[] { new Vector3(0.5f, 0.15f, 0.5f), new Vector3(-0.5f, 0.15f, 0.5f), new Vector3(-0.5f, 0.15f, -0.5f), new Vector3(0.5f, 0.15f, -0.5f) })
            {
                GameObject cylinder = Build.Object("Cylinder" + (controller.Cylinders.Count + 1), null, at, typeof(MeshRenderer), typeof(CapsuleCollider));
                cylinder.transform.localScale = new Vector3(0.2f, 0.15f, 0.2f);
                controller.Cylinders.Add(cylinder);
            }
        }

        /// <summary>A 4 × 2 m floor; the robot faces +x towards a block it must get round.</summary>
        public static void DodgeBlock()
        {
            Terrain(4f, 2f);
            World(new Vector3(-1.5f, 0f, 0f), Quaternion.Euler(0f, 90f, 0f));
            RandomBlockSceneController controller = SceneController<RandomBlockSceneController>();
            controller.Block = Build.Box("Block", null, new Vector3(0f, 0.1f, 0f), new Vector3(0.2f, 0.2f, 0.4f));
            controller.MaxBlockDistance = 1f;
            controller.MinBlockWidthMultiplier = 0.5f;
            controller.MaxBlockWidthMultiplier = 2f;
        }

        /// <summary>Two posts along x with a parking gap between them, beside the robot's lane.</summary>
        public static void AparcamientoJusto()
        {
            GameObject terrain = Terrain(3f, 2f);
            World(new Vector3(-1f, 0f, -0.3f), Quaternion.Euler(0f, 90f, 0f));
            RandomParkingDistanceScene controller = SceneController<RandomParkingDistanceScene>();
            controller.Floor = terrain.transform.Find("Floor").gameObject;
            controller.Post1 = Build.Box("Post1", null, new Vector3(-0.2f, 0.1f, 0f), new Vector3(0.05f, 0.2f, 0.05f));
            controller.Post2 = Build.Box("Post2", null, new Vector3(0.1f, 0.1f, 0f), new Vector3(0.05f, 0.2f, 0.05f));
            // The gap in metres: from just over the robot's length to twice it.
            controller.MinPostDist = 0.25f;
            controller.MaxPostDist = 0.45f;
        }

        /// <summary>A ramp ahead of the robot; its height is its y scale.</summary>
        public static void Rampa()
        {
            Terrain(2f, 3f);
            World(new Vector3(0f, 0f, -1f), Quaternion.identity);
            SlopeRandomHeightSceneController controller = SceneController<SlopeRandomHeightSceneController>();
            controller.Slope5Degrees = Build.Box("Slope5Degrees", null, new Vector3(0f, 0f, 0.5f), new Vector3(0.6f, 0.13f, 1.5f));
        }

        // ---- Object worlds: mazes, boxes, recycling, colours, parking, roads and the city ----

        /// <summary>The worlds whose controllers place objects, robots and pedestrians.</summary>
        private static void RegisterObjectWorlds()
        {
            EngineLoop.RegisterScene("Laberinto", Laberinto);
            EngineLoop.RegisterScene("BoxesArUcos", BoxesArUcos);
            EngineLoop.RegisterScene("Reciclaje", Reciclaje);
            EngineLoop.RegisterScene("EleColors", EleColors);
            EngineLoop.RegisterScene("AparcamientoOcupado", AparcamientoOcupado);
            EngineLoop.RegisterScene("CarreteraPeatones", CarreteraPeatones);
            EngineLoop.RegisterScene("CarreteraSlowBraverex", CarreteraSlowBraverex);
            EngineLoop.RegisterScene("CiudadSimple", CiudadSimple);
        }

        /// <summary>A flat zone that only its renderer's bounds make: no collider.</summary>
        private static GameObject Zone(string name, Transform parent, Vector3 localPosition, Vector3 size)
        {
            GameObject zone = Build.Object(name, parent, localPosition, typeof(MeshRenderer));
            zone.transform.localScale = size;
            return zone;
        }

        /// <summary>
        /// A 3 × 3 m floor; the maze controller instantiates one of two maze configurations under
        /// Terrain, respawns the robot in one of its spawn zones, and puts the goal and the two
        /// obstacles in its goal and obstacle zones.
        /// </summary>
        public static void Laberinto()
        {
            Terrain(3f, 3f);
            World(Vector3.zero, Quaternion.identity);
            MazeRandomSceneController controller = SceneController<MazeRandomSceneController>();
            controller.MazeConfigs = new List<GameObject>
            {
                EngineLoop.BuildAsset(() => MazeConfig("MazeConfig1", 1f)),
                EngineLoop.BuildAsset(() => MazeConfig("MazeConfig2", -1f))
            };
            controller.MazeGoal = Build.Object("Goal", null, typeof(MeshRenderer));
            controller.Obstacles = new List<GameObject>
            {
                Build.Box("Obstacle1", null, new Vector3(0f, 0.1f, 0f), new Vector3(0.2f, 0.2f, 0.2f)),
                Build.Box("Obstacle2", null, new Vector3(0.3f, 0.1f, 0f), new Vector3(0.2f, 0.2f, 0.2f))
            };
        }

        /// <summary>
        /// A maze configuration: three spawn zones along one side (each gives the robot its yaw),
        /// the goal zone on the other, three obstacle zones between, and a cone among the maze's
        /// interactable objects. <paramref name="side"/> 1 or -1 mirrors it along z.
        /// </summary>
        private static GameObject MazeConfig(string name, float side)
        {
            GameObject config = Build.Object(name, null);
            Transform spawns = Build.Object("SpawnSpawners", config.transform).transform;
            for (int i = 0; i < 3; i++)
            {
                GameObject spawn = Zone("SpawnZone" + (i + 1), spawns, new Vector3(i - 1f, 0f, -1.1f * side), new Vector3(0.4f, 0.01f, 0.4f));
                spawn.transform.localRotation = Quaternion.Euler(0f, side > 0f ? 90f * i : 180f, 0f);
            }
            Zone("GoalSpawner", config.transform, new Vector3(0f, 0f, 1.1f * side), new Vector3(0.6f, 0.01f, 0.4f));
            Transform obstacles = Build.Object("ObstacleSpawners", config.transform).transform;
            for (int i = 0; i < 3; i++)
            {
                Zone("ObstacleZone" + (i + 1), obstacles, new Vector3(i - 1f, 0f, 0f), new Vector3(0.5f, 0.01f, 0.5f));
            }
            Transform interactables = Build.Object("MazeInteractables", config.transform).transform;
            Build.Object("Cone", interactables, new Vector3(1.2f, 0.1f, 0.5f * side), typeof(MeshRenderer));
            return config;
        }

        /// <summary>
        /// A 5 × 3 m arena sized by a FloorScaler. The controller reads the walls where the scene
        /// has them, before FloorScaler's first Update: SouthWall at -x, 3.5 m behind where the
        /// robot starts, NorthWall at +x with the ArUco markers in front of it. FloorScaler then
        /// puts NorthWall at -x and SouthWall at +x, which leaves the same arena. Three delivery
        /// zones before the markers accept two tag ids each; three box areas lie between them
        /// and the robot, the middle one straight ahead of it.
        /// </summary>
        public static void BoxesArUcos()
        {
            GameObject terrain = Terrain(5f, 3f);
            ArenaWalls(terrain);
            Transform walls = terrain.transform.Find("Walls");
            Wall(walls, "SouthWall", new Vector3(-2.5f, 0.15f, 0f), 90f, 3f);
            Wall(walls, "NorthWall", new Vector3(2.5f, 0.15f, 0f), 270f, 3f);
            FloorScaler scaler = terrain.AddComponent<FloorScaler>();
            scaler.Floor = terrain.transform.Find("Floor").gameObject;
            scaler.Floor.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Floor", mainTexture = new Texture2D(512, 512) };
            scaler.scale = scaler.Floor.transform.localScale;
            scaler.NorthWall = walls.Find("NorthWall").gameObject;
            scaler.SouthWall = walls.Find("SouthWall").gameObject;
            scaler.EastWall = walls.Find("EastWall").gameObject;
            scaler.WestWall = walls.Find("WestWall").gameObject;
            World(new Vector3(-1.5f, 0f, 0f), Quaternion.Euler(0f, 90f, 0f));

            BoxesArUcosRandomScene controller = SceneController<BoxesArUcosRandomScene>();
            controller.Terrain = terrain;
            controller.box = EngineLoop.BuildAsset(ArUcoBox);
            controller.ArUcos = new List<GameObject>();
            controller.DeliveryZones = new List<GameObject>();
            controller.SpawnableAreas = new List<GameObject>();
            for (int i = 0; i < 3; i++)
            {
                float z = (i - 1) * 0.9f;
                controller.ArUcos.Add(Build.Object("ArUco" + i, null, new Vector3(2.3f, 0.2f, z), typeof(MeshRenderer)));
                GameObject zone = Zone("DeliveryZone" + i, null, new Vector3(2.1f, 0f, z), new Vector3(0.4f, 0.01f, 0.6f));
                zone.AddComponent<UnloadBoxZone>().ValidIds = new List<int> { 2 * i, 2 * i + 1 };
                controller.DeliveryZones.Add(zone);
                controller.SpawnableAreas.Add(Zone("BoxArea" + i, null, new Vector3(1.6f, 0f, z), new Vector3(0.3f, 0.01f, 0.6f)));
            }
        }

        /// <summary>
        /// A 10 cm box that the box pusher can pick up, with an ArUco tag on its front and back
        /// face; the tags have the marker images of ids 0 to 5.
        /// </summary>
        private static GameObject ArUcoBox()
        {
            GameObject box = Build.Box("ArUcoBox", null, Vector3.zero, new Vector3(0.1f, 0.1f, 0.1f));
            box.AddComponent<Rigidbody>();
            box.AddComponent<AttachableObject>();
            Detectable(box, "Box");
            box.AddComponent<ArUcoConfigurator>();
            Texture2D[] markers = new Texture2D[6];
            for (int i = 0; i < markers.Length; i++)
            {
                markers[i] = new Texture2D(4, 4) { name = "ArUco" + i };
            }
            foreach ((string face, float z) in new[] { ("TagFront", 0.51f), ("TagBack", -0.51f) })
            {
                GameObject side = Build.Object(face, box.transform, new Vector3(0f, 0f, z), typeof(MeshRenderer));
                side.transform.localScale = new Vector3(0.8f, 0.8f, 0.01f);
                Tag tag = side.AddComponent<Tag>();
                tag.Face = side.GetComponent<MeshRenderer>();
                tag.Face.sharedMaterial = new Material(Shader.Find("Standard")) { name = "ArUco" };
                tag.ArucoTextures = markers;
            }
            return box;
        }

        /// <summary>
        /// A 3 × 3 m floor with three areas to fill from a pool of two waste objects, a yellow can
        /// and a green bottle that blob tracking and object detection see, and three bin panels
        /// to shuffle.
        /// </summary>
        public static void Reciclaje()
        {
            Terrain(3f, 3f);
            World(new Vector3(0f, 0f, -1f), Quaternion.identity);
            RecyclingRandomScene controller = SceneController<RecyclingRandomScene>();
            controller.SpawnablePrefabs = new List<GameObject>
            {
                EngineLoop.BuildAsset(() => Waste("Can", Color.yellow)),
                EngineLoop.BuildAsset(() => Waste("Bottle", Color.green))
            };
            controller.SpawnableAreas = new List<GameObject>();
            controller.Panels = new List<GameObject>();
            for (int i = 0; i < 3; i++)
            {
                controller.SpawnableAreas.Add(Zone("WasteArea" + i, null, new Vector3(i - 1f, 0f, 0f), new Vector3(0.5f, 0.01f, 0.5f)));
                controller.Panels.Add(Build.Object("Panel" + i, null, new Vector3(i - 1f, 0.3f, 1.4f), typeof(MeshRenderer)));
            }
        }

        private static GameObject Waste(string name, Color colour)
        {
            GameObject waste = Build.Box(name, null, Vector3.zero, new Vector3(0.06f, 0.12f, 0.06f));
            waste.tag = "Interactable";
            waste.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = name, color = colour };
            Detectable(waste, name);
            return waste;
        }

        /// <summary>
        /// A 3 × 3 m floor with a red, a green and a blue cylinder, four zones they may be dropped
        /// in, and three QR goals on the walls to shuffle, each with its own facing.
        /// </summary>
        public static void EleColors()
        {
            Terrain(3f, 3f);
            World(Vector3.zero, Quaternion.identity);
            ColorNavigationRandomSceneController controller = SceneController<ColorNavigationRandomSceneController>();
            controller.Cylinders = new List<GameObject>();
            controller.CylinderSpawners = new List<GameObject>();
            controller.QRGoals = new List<GameObject>();
            (string Name, Color Colour)[] colours = { ("Red", Color.red), ("Green", Color.green), ("Blue", Color.blue) };
            for (int i = 0; i < 3; i++)
            {
                GameObject cylinder = Build.Object(colours[i].Name + "Cylinder", null, new Vector3(i - 1f, 0f, 0.5f), typeof(MeshRenderer), typeof(CapsuleCollider));
                cylinder.transform.localScale = new Vector3(0.1f, 0.15f, 0.1f);
                cylinder.tag = "Interactable";
                cylinder.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = colours[i].Name, color = colours[i].Colour };
                controller.Cylinders.Add(cylinder);
            }
            for (int i = 0; i < 4; i++)
            {
                float x = i % 2 == 0 ? -0.8f : 0.8f;
                float z = i < 2 ? -0.6f : 0.6f;
                controller.CylinderSpawners.Add(Zone("CylinderZone" + i, null, new Vector3(x, 0f, z), new Vector3(0.5f, 0.01f, 0.5f)));
            }
            controller.QRGoals.Add(Build.Object("QRGoal0", null, new Vector3(0f, 0.8f, 1.45f), typeof(MeshRenderer)));
            controller.QRGoals.Add(Build.Object("QRGoal1", null, new Vector3(1.45f, 0.8f, 0f), typeof(MeshRenderer)));
            controller.QRGoals.Add(Build.Object("QRGoal2", null, new Vector3(-1.45f, 0.8f, 0f), typeof(MeshRenderer)));
            controller.QRGoals[0].transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            controller.QRGoals[1].transform.rotation = Quaternion.Euler(0f, 270f, 0f);
            controller.QRGoals[2].transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        }

        /// <summary>
        /// A car park: four parking bays in a row, each a zone collider where a slow robot may be
        /// parked; the robot starts in the lane in front of them.
        /// </summary>
        public static void AparcamientoOcupado()
        {
            Terrain(3f, 2f);
            World(new Vector3(-1f, 0f, -0.5f), Quaternion.Euler(0f, 90f, 0f));
            OccupiedParkingSceneController controller = SceneController<OccupiedParkingSceneController>();
            controller.InteractableObjects = GameObject.Find("InteractableObjects");
            for (int i = 0; i < 4; i++)
            {
                GameObject bay = Build.Object("ParkingBay" + i, null, new Vector3(i * 0.4f - 0.6f, 0f, 0.4f), typeof(BoxCollider));
                bay.transform.localScale = new Vector3(0.3f, 0.01f, 0.4f);
                bay.GetComponent<BoxCollider>().isTrigger = true;
                controller.SlowRobotSpawnZones.Add(bay.GetComponent<BoxCollider>());
            }
        }

        /// <summary>
        /// A road along x with a pedestrian crossing ahead of the robot. The pedestrian stands on
        /// the crossing's far end facing across the road; its detection sphere (1 m) starts it
        /// walking when a robot's body enters, and the despawn trigger past the near side sends it
        /// back to where it started. Two signs stand by the road. The controller is built before
        /// the pedestrian, so it places the pedestrian before the pedestrian's Start takes that
        /// place as its spawn position.
        /// </summary>
        public static void CarreteraPeatones()
        {
            Terrain(4f, 2f);
            PedestrianRoadRandomSceneController controller = SceneController<PedestrianRoadRandomSceneController>();
            World(new Vector3(-1.8f, 0f, 0f), Quaternion.Euler(0f, 90f, 0f));
            controller.CrossingPedestrianSpawner = Zone("CrossingSpawner", null, Vector3.zero, new Vector3(0.4f, 0.01f, 2f)).GetComponent<MeshRenderer>();

            GameObject pedestrianObj = Build.Object("Pedestrian", null, new Vector3(0f, 0f, 1.5f), typeof(BoxCollider), typeof(Animator));
            pedestrianObj.tag = "PedestrianCollider";
            pedestrianObj.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            pedestrianObj.GetComponent<BoxCollider>().center = new Vector3(0f, 0.9f, 0f);
            pedestrianObj.GetComponent<BoxCollider>().size = new Vector3(0.4f, 1.8f, 0.3f);
            GameObject sphere = Build.Object("RobotDetectionSphere", pedestrianObj.transform, typeof(SphereCollider));
            sphere.SetActive(false);
            sphere.GetComponent<SphereCollider>().isTrigger = true;
            Pedestrian pedestrian = pedestrianObj.AddComponent<Pedestrian>();
            pedestrian.PedestrianObj = pedestrianObj;
            pedestrian.RobotDetectionSphere = sphere.GetComponent<SphereCollider>();
            pedestrian.DetectionRadius = 1;
            pedestrian.CanWalk = true;
            sphere.AddComponent<PedestrianTrigger>().Pedestrian = pedestrian;
            controller.PedestrianObj = pedestrianObj;

            GameObject despawn = Build.Object("DespawnPedestrian", null, new Vector3(0f, 0.5f, -1.2f), typeof(BoxCollider), typeof(Rigidbody));
            despawn.transform.localScale = new Vector3(1f, 1f, 0.2f);
            despawn.GetComponent<BoxCollider>().isTrigger = true;
            despawn.GetComponent<Rigidbody>().isKinematic = true;
            despawn.AddComponent<PedestrianDespawn>().Pedestrian = pedestrian;
            controller.DespawnPedestrianCollider = despawn;
            controller.RoadSigns = new List<GameObject>
            {
                Build.Object("CrossingSign", null, new Vector3(-0.5f, 0.3f, 0.8f), typeof(MeshRenderer)),
                Build.Object("SpeedSign", null, new Vector3(1f, 0.3f, 0.8f), typeof(MeshRenderer))
            };
        }

        /// <summary>
        /// A road along x where a slow robot starts ahead of the user's robot and drives at the
        /// speed of the nearest sign: a 50 sign by its start and a STOP sign further on.
        /// </summary>
        public static void CarreteraSlowBraverex()
        {
            Terrain(4f, 2f);
            World(new Vector3(-1.8f, 0f, -0.3f), Quaternion.Euler(0f, 90f, 0f));
            SlowRoadRandomSceneController controller = SceneController<SlowRoadRandomSceneController>();
            // As tall as the slow robot's body and centred on the road: the robot, lifted half that
            // height from the area's bottom, stands on its wheels.
            GameObject area = Build.Object("SlowRobotSpawnerArea", null, new Vector3(-0.8f, 0f, 0f), typeof(BoxCollider));
            area.transform.localScale = new Vector3(1f, 0.06f, 0.5f);
            area.GetComponent<BoxCollider>().isTrigger = true;
            controller.SlowRobotSpawnerArea = area.GetComponent<BoxCollider>();
            Transform interactables = GameObject.Find("InteractableObjects").transform;
            controller.RoadSigns = new List<GameObject>
            {
                SpeedSign("50", interactables, new Vector3(-0.6f, 0.3f, 0.5f)),
                SpeedSign("STOP", interactables, new Vector3(1.5f, 0.3f, 0.5f))
            };
        }

        /// <summary>A road sign whose QR code reads <paramref name="text"/>.</summary>
        private static GameObject SpeedSign(string text, Transform parent, Vector3 position)
        {
            GameObject sign = Build.Object("Sign" + text, parent, position, typeof(MeshRenderer));
            sign.tag = "Interactable";
            Build.Object("QR", sign.transform, typeof(QRInfo)).GetComponent<QRInfo>().IdString = text;
            return sign;
        }

        /// <summary>
        /// A city block: the robot's spawner starts inactive and a dummy robot stands parked; the
        /// city controller, which decides in its Awake, gets its references before it wakes.
        /// </summary>
        public static void CiudadSimple()
        {
            Terrain(4f, 4f);
            World(new Vector3(-1.5f, 0f, -1.5f), Quaternion.identity);
            GameObject spawner = GameObject.Find("BraverexSpawner");
            spawner.SetActive(false);
            GameObject dummy = Build.Object("DummyRobot", null, new Vector3(1f, 0.04f, 1f), typeof(MeshRenderer));
            dummy.SetActive(false);
            GameObject go = Build.Object("SceneController", null);
            go.SetActive(false);
            go.AddComponent<RandomSceneController>();
            RandomRobotCityController controller = go.AddComponent<RandomRobotCityController>();
            controller.ActiveRobotSpawner = spawner;
            controller.DummyRobot = dummy;
            go.SetActive(true);
        }

        // ---- Scene options: the Options panel and the city with a path-following robot ----

        /// <summary>The worlds with an Options panel.</summary>
        private static void RegisterOptionWorlds()
        {
            EngineLoop.RegisterScene("CiudadFollow", CiudadFollow);
        }

        /// <summary>
        /// A city block ringed by a looping road: the path robot (Robot2) waits at the road's first
        /// point until its detector (1.5 m) sees a robot, then follows RobotPaths/Robot2Path at the
        /// speeds and stops of the mode chosen in the Options panel. The user's robot starts 2.5 m
        /// behind it facing it. Corner points (speed 20) are curves, mid-side points (30)
        /// straights; the follower's speed factor turns a speed of 30 into 0.3 m/s.
        /// </summary>
        public static void CiudadFollow()
        {
            Terrain(6f, 6f);
            World(new Vector3(-2.5f, 0f, -1.5f), Quaternion.Euler(0f, 90f, 0f), OptionsPanel);

            GameObject path = Build.Object("Robot2Path", Build.Object("RobotPaths", null).transform);
            Vector3[] points =
            {
                new Vector3(0f, 0f, -1.5f), new Vector3(1.5f, 0f, -1.5f), new Vector3(1.5f, 0f, 0f), new Vector3(1.5f, 0f, 1.5f),
                new Vector3(0f, 0f, 1.5f), new Vector3(-1.5f, 0f, 1.5f), new Vector3(-1.5f, 0f, 0f), new Vector3(-1.5f, 0f, -1.5f)
            };
            for (int i = 0; i < points.Length; i++)
            {
                Build.Object("Point" + i, path.transform, points[i], typeof(FollowPathPoint)).GetComponent<FollowPathPoint>().Speed = i % 2 == 0 ? 30f : 20f;
            }
            path.AddComponent<FollowPathSequence>().Loop = true;

            // Built inactive and woken at once, as a scene load wakes it, so every component finds
            // the others in its Awake.
            GameObject robot = Build.Object("Robot2", null, points[0], typeof(Rigidbody));
            robot.SetActive(false);
            robot.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            Build.Object("body", robot.transform, new Vector3(0f, 0.04f, 0f), typeof(MeshRenderer)).transform.localScale = new Vector3(0.14f, 0.06f, 0.2f);
            Transform pivot = Build.Object("ScalePivot", Build.Object("RotationPivot", robot.transform).transform).transform;
            Build.Object("CylinderMidBall", pivot, new Vector3(0f, 0.12f, 0f), typeof(MeshRenderer)).transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
            robot.AddComponent<SlowBraverexObjectDetector>().DetectionRadius = 1.5f;
            PathFollower follower = robot.AddComponent<PathFollower>();
            follower.speedFactor = 0.01f;
            follower.LeftWheelVisual = Build.Object("LeftWheelVisual", robot.transform, new Vector3(-0.07f, Prefabs.WheelRadius, 0f), typeof(MeshRenderer));
            follower.RightWheelVisual = Build.Object("RightWheelVisual", robot.transform, new Vector3(0.07f, Prefabs.WheelRadius, 0f), typeof(MeshRenderer));
            robot.AddComponent<PathFollowModeController>();
            robot.SetActive(true);
        }

        /// <summary>
        /// The Options panel that SceneConfigManager reads: OptionsBtn in the button bar, and under
        /// OptionsGroup the Apply and Reset buttons and one row per option in the scroll view's
        /// Content, each with a Label and its Inputs: ModeSelector (toggles Mode1..Mode3 in a
        /// group), Speed and StopTimes (Min and Max fields), StopChance (one field, in percent) and
        /// GreenBall (toggles On and Off in a group).
        /// </summary>
        private static void OptionsPanel(Transform canvas)
        {
            Build.UI("OptionsBtn", canvas.Find("ButtonsLayout"), typeof(Button));
            Transform background = Build.UI("OptionsBg", Build.UI("OptionsGroup", canvas).transform).transform;
            Build.UI("ApplyBtn", background, typeof(Button));
            Build.UI("ResetBtn", background, typeof(Button));
            Transform viewport = Build.UI("Viewport", Build.UI("Scroll View", background, typeof(ScrollRect)).transform).transform;
            Transform content = Build.UI("Content", viewport).transform;
            ChoiceRow(content, "ModeSelector", "Mode", "Mode1", "Mode2", "Mode3");
            FieldRow(content, "Speed", "Speed", ("Min", "20"), ("Max", "30"));
            FieldRow(content, "StopTimes", "Stop times (s)", ("Min", "1"), ("Max", "3"));
            FieldRow(content, "StopChance", "Stop chance (%)", ("Value", "50"));
            ChoiceRow(content, "GreenBall", "Green ball", "On", "Off");
        }

        private static Transform OptionRow(Transform content, string name, string label)
        {
            Transform row = Build.UI(name, content).transform;
            Build.UI("Label", row, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>().text = label;
            return Build.UI("Inputs", row).transform;
        }

        /// <summary>A row of toggles in one group; the first is on.</summary>
        private static void ChoiceRow(Transform content, string name, string label, params string[] choices)
        {
            Transform inputs = OptionRow(content, name, label);
            ToggleGroup group = inputs.gameObject.AddComponent<ToggleGroup>();
            foreach (string choice in choices)
            {
                Toggle toggle = Build.UI(choice, inputs, typeof(Toggle)).GetComponent<Toggle>();
                toggle.group = group;
                toggle.isOn = choice == choices[0];
            }
        }

        /// <summary>A row of text fields, each named after the value it holds.</summary>
        private static void FieldRow(Transform content, string name, string label, params (string Name, string Text)[] fields)
        {
            Transform inputs = OptionRow(content, name, label);
            foreach ((string Name, string Text) field in fields)
            {
                Build.UI(field.Name, inputs, typeof(TMP_InputField)).GetComponent<TMP_InputField>().text = field.Text;
            }
        }

        // ---- Custom worlds: a world file played in scene CustomWorld, and the world selection ----

        private static void RegisterCustomWorlds()
        {
            EngineLoop.RegisterScene("CustomWorld", CustomWorld);
            EngineLoop.RegisterScene("WorldSelect_Dynamic", WorldSelectDynamic);
            EngineLoop.RegisterScene("CustomWorldEditor", CustomWorldEditor);
        }

        /// <summary>The side of a custom world's grid cell, in metres.</summary>
        private const float CellSize = 0.5f;

        /// <summary>
        /// The world of the file BraverexSimContext.LoadedCustomWorld names: the common objects
        /// without their spawner (the file has its own) and the custom world's content.
        /// </summary>
        public static void CustomWorld()
        {
            World(Vector3.zero, Quaternion.identity);
            Object.DestroyImmediate(GameObject.Find("BraverexSpawner"));
            CustomWorldContent(null);

            // A world file can be opened in the editor: its interface shows the edit button.
            GameObject.Find("BraverexInterface").GetComponent<UIController>().IsEditableWorld = true;
        }

        /// <summary>
        /// What the custom world and the world editor share: the grid, the floor, and the
        /// CustomWorldManager with a few placeholder prefabs of each kind and five materials (JAZZ
        /// an easter egg). <paramref name="setUp"/> sets the editor's values on the manager
        /// before its Awake builds the world.
        /// </summary>
        private static CustomWorldManager CustomWorldContent(System.Action<CustomWorldManager> setUp)
        {
            Grid grid = Build.Object("WorldGrid", null, typeof(Grid)).GetComponent<Grid>();
            grid.cellSize = new Vector3(CellSize, CellSize, CellSize);
            grid.cellSwizzle = GridLayout.CellSwizzle.XZY;
            GameObject floor = Build.Box("Floor", null, Vector3.zero, new Vector3(1f, 0.1f, 1f));
            floor.tag = "TerrainFloor";

            // Inactive while its Inspector values are set: its Awake builds the world.
            GameObject go = Build.Object("CustomWorldManager", null);
            go.SetActive(false);
            CustomWorldManager manager = go.AddComponent<CustomWorldManager>();
            manager.WorldGrid = grid;
            manager.Floor = floor;
            foreach (string name in new[] { "GRID", "WOOD", "RED", "BLUE", "JAZZ" })
            {
                manager.m_MaterialPrefabs.Add(new CustomWorldManager.MaterialPrefab { name = name, prefab = new Material(Shader.Find("Standard")) { name = name }, isEasterEgg = name == "JAZZ" });
            }
            manager.m_TerrainPrefabs.Add(EngineLoop.BuildAsset(() => TerrainPiece("BLOCK", new Vector3(CellSize, CellSize, CellSize))));
            manager.m_TerrainPrefabs.Add(EngineLoop.BuildAsset(() => TerrainPiece("WALL", new Vector3(CellSize, 0.3f, 0.05f))));
            manager.m_WorldObjectPrefabs.Add(EngineLoop.BuildAsset(CustomBox));
            manager.m_WorldObjectPrefabs.Add(EngineLoop.BuildAsset(PaperCup));
            manager.m_WorldObjectPrefabs.Add(EngineLoop.BuildAsset(QRPanel));
            manager.m_WorldObjectPrefabs.Add(EngineLoop.BuildAsset(ArUcoPanel));
            manager.m_WorldObjectPrefabs.Add(EngineLoop.BuildAsset(RoadSign));
            manager.m_RobotSpawnerPrefabs.Add(EngineLoop.BuildAsset(CustomSpawner));
            manager.m_SpecialZonePrefabs.Add(EngineLoop.BuildAsset(() => ZoneElement<LoadUnloadZone>("LOAD_ZONE")));
            manager.m_SpecialZonePrefabs.Add(EngineLoop.BuildAsset(() => ZoneElement<FinalPositionZone>("FINAL_ZONE")));
            manager.m_SpecialZonePrefabs.Add(EngineLoop.BuildAsset(() => ZoneElement<ObjectSpawnZone>("SPAWN_ZONE")));
            // Load zones are for worlds of AGVs only (RobotsAvailableTo).
            manager.m_SpecialZonePrefabs[0].GetComponent<CustomWorldObjectData>().RobotsAvailableTo.Add(BraverexSimContext.RobotTypes.AGV);
            setUp?.Invoke(manager);
            go.SetActive(true);
            return manager;
        }

        /// <summary>
        /// A custom world element: CustomWorldObjectData on the root and the pivot chain. The
        /// manager puts the root at a cell's corner (its +x, +z side), so PositionPivot sits half
        /// a cell back, in the cell's centre. The editor may move and turn every element.
        /// </summary>
        private static GameObject CustomElement(string objectName, CustomWorldManager.ObjectType type, out Transform scalePivot)
        {
            GameObject root = Build.Object(objectName, null);
            CustomWorldObjectData data = root.AddComponent<CustomWorldObjectData>();
            data.ObjectName = objectName;
            data.EditorName = objectName;
            data.Type = type;
            data.CanMove = true;
            data.CanRotate = true;
            Transform position = Build.Object("PositionPivot", root.transform, new Vector3(-CellSize / 2f, 0f, -CellSize / 2f)).transform;
            Transform rotation = Build.Object("RotationPivot", position).transform;
            scalePivot = Build.Object("ScalePivot", rotation).transform;
            return root;
        }

        /// <summary>A box standing on the ground of its cell; its renderer takes the world's material.</summary>
        private static GameObject Part(GameObject element, Transform parent, string name, Vector3 size, float y)
        {
            GameObject part = Build.Box(name, parent, new Vector3(0f, y, 0f), size);
            element.GetComponent<CustomWorldObjectData>().PaintableRenderers.Add(part.GetComponent<MeshRenderer>());
            return part;
        }

        private static GameObject TerrainPiece(string name, Vector3 size)
        {
            GameObject piece = CustomElement(name, CustomWorldManager.ObjectType.TERRAIN, out Transform scalePivot);
            piece.tag = "CustomWorldTerrain";
            // The editor scales a piece's height, in cells, and paints it.
            piece.GetComponent<CustomWorldObjectData>().CanScale = true;
            piece.GetComponent<CustomWorldObjectData>().CanPaint = true;
            Part(piece, scalePivot, "Piece", size, size.y / 2f);
            return piece;
        }

        /// <summary>A 10 cm box that the simulator port reports and moves, by its name in the world.</summary>
        private static GameObject CustomBox()
        {
            GameObject box = CustomElement("BOX", CustomWorldManager.ObjectType.INTERACTABLE, out Transform scalePivot);
            box.tag = "Interactable";
            box.GetComponent<CustomWorldObjectData>().CanPaint = true;
            Part(box, scalePivot, "Box", new Vector3(0.1f, 0.1f, 0.1f), 0.05f);
            return box;
        }

        /// <summary>A paper cup: the editor lets it take the easter-egg materials too.</summary>
        private static GameObject PaperCup()
        {
            GameObject cup = CustomElement("CUP", CustomWorldManager.ObjectType.INTERACTABLE, out Transform scalePivot);
            cup.tag = "Interactable";
            cup.GetComponent<CustomWorldObjectData>().EditorName = "Paper Cup";
            cup.GetComponent<CustomWorldObjectData>().CanPaint = true;
            Part(cup, scalePivot, "Cup", new Vector3(0.06f, 0.1f, 0.06f), 0.05f);
            return cup;
        }

        /// <summary>A panel whose QR code reads the world's property value.</summary>
        private static GameObject QRPanel()
        {
            GameObject panel = CustomElement("QR_PANEL", CustomWorldManager.ObjectType.STATIC, out Transform scalePivot);
            GameObject board = Part(panel, scalePivot, "Panel", new Vector3(0.3f, 0.3f, 0.02f), 0.3f);
            Build.Object("QR", board.transform, typeof(QRInfo));
            return panel;
        }

        /// <summary>A panel with an ArUco tag whose id is the world's property value.</summary>
        private static GameObject ArUcoPanel()
        {
            GameObject panel = CustomElement("ARUCO_PANEL", CustomWorldManager.ObjectType.STATIC, out Transform scalePivot);
            GameObject board = Part(panel, scalePivot, "Panel", new Vector3(0.3f, 0.3f, 0.02f), 0.3f);
            ArUcoTag(board.transform);
            return panel;
        }

        private static Tag ArUcoTag(Transform parent)
        {
            GameObject face = Build.Object("ArUco", parent, new Vector3(0f, 0f, -0.51f), typeof(MeshRenderer));
            Tag tag = face.AddComponent<Tag>();
            tag.Face = face.GetComponent<MeshRenderer>();
            tag.Face.sharedMaterial = new Material(Shader.Find("Standard")) { name = "ArUco" };
            tag.ArucoTextures = new Texture2D[6];
            for (int i = 0; i < tag.ArucoTextures.Length; i++)
            {
                tag.ArucoTextures[i] = new Texture2D(4, 4) { name = "ArUco" + i };
            }
            return tag;
        }

        /// <summary>A road sign with a STOP and a PEATON plate, carried as a QR code or an ArUco tag.</summary>
        private static GameObject RoadSign()
        {
            GameObject sign = CustomElement("ROAD_SIGN", CustomWorldManager.ObjectType.STATIC, out Transform scalePivot);
            Part(sign, scalePivot, "Post", new Vector3(0.03f, 0.5f, 0.03f), 0.25f);
            GameObject plate = Build.Object("Plate", scalePivot, new Vector3(0f, 0.55f, 0f), typeof(MeshRenderer));
            plate.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Plate" };
            RoadSignData data = sign.AddComponent<RoadSignData>();
            data.PlateRenderer = plate.GetComponent<MeshRenderer>();
            data.QRCode = Build.Object("QR", plate.transform, typeof(QRInfo)).GetComponent<QRInfo>();
            data.TagCode = ArUcoTag(plate.transform);
            data.Signs = new List<RoadSignData.SignInfo>
            {
                new RoadSignData.SignInfo { Type = RoadSignData.SignType.STOP, SignTexture = new Texture2D(4, 4) { name = "STOP" } },
                new RoadSignData.SignInfo { Type = RoadSignData.SignType.PEATON, SignTexture = new Texture2D(4, 4) { name = "PEATON" } }
            };
            return sign;
        }

        /// <summary>
        /// A robot spawner; the robot stands in the cell's centre, turned with the RotationPivot.
        /// A flat pad marks it, where the editor clicks it.
        /// </summary>
        private static GameObject CustomSpawner()
        {
            GameObject spawner = CustomElement("SPAWNER", CustomWorldManager.ObjectType.SPAWNER, out Transform scalePivot);
            Build.Box("Pad", scalePivot, new Vector3(0f, 0.005f, 0f), new Vector3(CellSize, 0.01f, CellSize));
            spawner.AddComponent<SpawnerOptions>();
            scalePivot.parent.gameObject.AddComponent<BraverexSpawner>();
            return spawner;
        }

        /// <summary>
        /// A flat zone over its cell, solid so the editor can click it; load and final-position
        /// zones show one material per type (NONE, LOAD, UNLOAD, LOAD_UNLOAD).
        /// </summary>
        private static GameObject ZoneElement<T>(string name) where T : MonoBehaviour
        {
            GameObject zone = CustomElement(name, CustomWorldManager.ObjectType.SPECIAL_ZONE, out Transform scalePivot);
            GameObject area = Zone("Area", scalePivot, new Vector3(0f, 0.005f, 0f), new Vector3(CellSize, 0.01f, CellSize));
            area.AddComponent<BoxCollider>();
            T component = area.AddComponent<T>();
            List<Material> materials = new List<Material>();
            foreach (string type in new[] { "NONE", "LOAD", "UNLOAD", "LOAD_UNLOAD" })
            {
                materials.Add(new Material(Shader.Find("Standard")) { name = type });
            }
            Renderer renderer = area.GetComponent<MeshRenderer>();
            switch (component)
            {
                case LoadUnloadZone load:
                    load.ZoneRenderer = renderer;
                    load.ZoneMaterials = materials;
                    LoadZoneTrigger(area);
                    break;
                case FinalPositionZone final:
                    final.ZoneRenderer = renderer;
                    final.ZoneMaterials = materials;
                    break;
                case ObjectSpawnZone spawn:
                    spawn.ZoneRenderer = renderer;
                    break;
            }
            return zone;
        }

        /// <summary>
        /// The load zone's trigger: the area's cell up to 2 cm high, where a robot's body enters;
        /// it stays below the IR sensors' rays.
        /// </summary>
        private static void LoadZoneTrigger(GameObject area)
        {
            BoxCollider trigger = area.AddComponent<BoxCollider>();
            trigger.isTrigger = true;
            trigger.center = new Vector3(0f, 0.5f, 0f);
            trigger.size = new Vector3(1f, 2f, 1f);
        }

        /// <summary>
        /// The world selection: two tabs, the built-in worlds (WorldSelector) and the world files
        /// (WorldCustomSelector), each list in a ScrollRect with a vertical scrollbar and with the
        /// row template that it clones; the new-world button; and the modal panels for a built-in
        /// world's information and templates. Both pages start active, so that the selectors'
        /// Start shows the tab last used, with its scroll, and hides the other page.
        /// </summary>
        public static void WorldSelectDynamic()
        {
            MainCamera(new Vector3(0f, 1f, -2f));
            Build.Object("EventSystem", null, typeof(EventSystem));
            Transform canvas = Build.UI("WorldSelectCanvas", null, typeof(Canvas)).transform;

            TabGroup tabs = Build.UI("Tabs", canvas, typeof(TabGroup)).GetComponent<TabGroup>();
            GameObject standardPage = WorldList(canvas, "StandardWorlds");
            GameObject customPage = WorldList(canvas, "CustomWorlds");
            TabButton standardTab = Tab(tabs, "StandardTab", standardPage);
            TabButton customTab = Tab(tabs, "CustomTab", customPage);

            Transform modal = Build.UI("Modal", canvas, typeof(CustomWorldSelectorModalController)).transform;
            CustomWorldSelectorModalController modalController = modal.GetComponent<CustomWorldSelectorModalController>();
            modalController.StandardWorldInfoModal = Build.UI("InfoModal", modal);
            modalController.InfoTitle = Build.UI("Title", modalController.StandardWorldInfoModal.transform, typeof(Text)).GetComponent<Text>();
            modalController.InfoDescription = Build.UI("Description", modalController.StandardWorldInfoModal.transform, typeof(Text)).GetComponent<Text>();
            modalController.StandardWorldInfoModal.SetActive(false);
            modalController.StandardWorldEditModal = Build.UI("EditModal", modal);
            Transform templates = Build.UI("Templates", modalController.StandardWorldEditModal.transform).transform;
            modalController.TemplateButton = Build.UI("TemplateButton", templates, typeof(Button));
            Build.UI("Text", modalController.TemplateButton.transform, typeof(Text));
            modalController.TemplateButton.SetActive(false);
            modalController.StandardWorldEditModal.SetActive(false);

            GameObject standardList = Build.UI("Worlds", standardPage.transform);
            standardList.SetActive(false);
            WorldSelector worlds = standardList.AddComponent<WorldSelector>();
            worlds.WorldsTabGroup = tabs;
            worlds.WorldsTabButton = standardTab;
            worlds.ModalController = modalController;
            worlds.AllowEditWorlds = true;
            worlds.defaultWorldIcon = Sprite.Create(new Texture2D(4, 4), new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f));
            worlds.WorldSelectorTemplate = StandardRow(standardList.transform);
            // AllWorlds is a private serialized field: the scene file sets it, here reflection does.
            typeof(WorldSelector).GetField("AllWorlds", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(worlds, StandardWorlds());
            standardList.SetActive(true);

            GameObject customList = Build.UI("Worlds", customPage.transform);
            customList.SetActive(false);
            WorldCustomSelector custom = customList.AddComponent<WorldCustomSelector>();
            custom.WorldsTabGroup = tabs;
            custom.WorldsTabButton = customTab;
            custom.ModalController = modalController;
            custom.AllowEditWorlds = true;
            custom.defaultWorldIcon = worlds.defaultWorldIcon;
            custom.newWorldIcon = Sprite.Create(new Texture2D(4, 4), new Rect(0f, 0f, 4f, 4f), new Vector2(0.5f, 0.5f));
            custom.WorldSelectorTemplate = CustomRow(customList.transform);
            custom.NewWorldButton = Build.UI("NewWorldButton", customPage.transform, typeof(Button));
            custom.NewWorldButton.GetComponent<Button>().onClick.AddPersistentListener(custom, "EditNewWorld");
            customList.SetActive(true);
        }

        /// <summary>A page: a ScrollRect with its vertical scrollbar; the list goes under it.</summary>
        private static GameObject WorldList(Transform canvas, string name)
        {
            GameObject page = Build.UI(name, canvas, typeof(ScrollRect));
            Scrollbar scrollbar = Build.UI("Scrollbar", page.transform, typeof(Scrollbar)).GetComponent<Scrollbar>();
            page.GetComponent<ScrollRect>().verticalScrollbar = scrollbar;
            return page;
        }

        private static TabButton Tab(TabGroup group, string name, GameObject page)
        {
            TabButton tab = Build.UI(name, group.transform, typeof(Image), typeof(TabButton)).GetComponent<TabButton>();
            tab.Group = group;
            tab.Page = page;
            tab.Background = tab.GetComponent<Image>();
            group.TabButtons.Add(tab);
            return tab;
        }

        /// <summary>The image and the name button that both row templates have under "WorldSelector".</summary>
        private static GameObject Row(Transform list, out Transform selector)
        {
            GameObject row = Build.UI("WorldTemplate", list);
            selector = Build.UI("WorldSelector", row.transform).transform;
            Build.UI("WorldImage", selector, typeof(Image));
            Transform button = Build.UI("WorldButton", selector, typeof(Button)).transform;
            Build.UI("WorldName", button, typeof(Text));
            Build.UI("WorldDescription", button, typeof(Text));
            return row;
        }

        private static GameObject StandardRow(Transform list)
        {
            GameObject row = Row(list, out _);
            Build.UI("StandardEdit", row.transform, typeof(Button));
            Build.UI("StandardInfo", row.transform, typeof(Button)).SetActive(false);
            row.SetActive(false);
            return row;
        }

        /// <summary>
        /// The custom row: its CustomWorldButton plays the world from the name button, and its
        /// context menu (opened by ContextButton) edits, renames, copies or deletes it.
        /// </summary>
        private static GameObject CustomRow(Transform list)
        {
            GameObject row = Row(list, out Transform selector);
            CustomWorldButton world = selector.gameObject.AddComponent<CustomWorldButton>();
            selector.Find("WorldButton").GetComponent<Button>().onClick.AddPersistentListener(world, "LoadWorld");
            Build.UI("ContextButton", selector, typeof(Button)).GetComponent<Button>().onClick.AddPersistentListener(world, "ToggleContextMenu");
            world.ContextMenu = Build.UI("ContextMenu", selector);
            world.NameInput = Build.UI("NameInput", world.ContextMenu.transform, typeof(TMP_InputField)).GetComponent<TMP_InputField>();
            foreach ((string button, string action) in new[] { ("EditBtn", "EditWorld"), ("RenameBtn", "RenameWorld"), ("DuplicateBtn", "DuplicateWorld"), ("DeleteBtn", "DeleteWorld") })
            {
                Build.UI(button, world.ContextMenu.transform, typeof(Button)).GetComponent<Button>().onClick.AddPersistentListener(world, action);
            }
            world.ContextMenu.SetActive(false);
            row.SetActive(false);
            return row;
        }

        /// <summary>
        /// The built-in worlds this player has, in the order shown, and one that stays hidden
        /// (DevWorld, disabled). CuatroParedes can be opened in the editor as its "Base" template.
        /// </summary>
        private static World[] StandardWorlds()
        {
            List<World> worlds = new List<World>();
            foreach (string scene in new[] { "CuatroParedes", "CuatroParedesCilindro", "CuatroParedesCuatroCilindros", "DodgeBlock", "AparcamientoJusto", "Rampa", "PhotoWorld", "Laberinto", "BoxesArUcos", "Reciclaje", "EleColors", "AparcamientoOcupado", "CarreteraPeatones", "CarreteraSlowBraverex", "CiudadSimple", "DevWorld" })
            {
                worlds.Add(new World
                {
                    WorldName = scene,
                    Scene = System.Enum.Parse<SceneLoader.WorldScene>(scene),
                    DescriptionId = "",
                    Templates = scene == "CuatroParedes" ? new List<string> { "Base" } : new List<string>(),
                    Enabled = scene != "DevWorld"
                });
            }
            return worlds.ToArray();
        }

        // ---- Tutoring: a task manager with its texts and a chain of waypoints ----

        private static void RegisterTutoringWorld()
        {
            EngineLoop.RegisterScene("PlainPlane", PlainPlane);
        }

        /// <summary>
        /// A 3 × 3 m floor with the tutoring task: TaskManager holds its texts and clues, and under
        /// Waypoints three markers (trigger radius 15 cm) lie 0.5, 1.0 and 1.5 m in front of the
        /// spawner, chained first to last. Each marker starts 1 m up and glides down to 10 cm over
        /// the floor; only the first is active at the start. The interface's TextExitBtn closes the
        /// text that the task's first state shows.
        /// </summary>
        public static void PlainPlane()
        {
            Terrain(3f, 3f);
            World(new Vector3(0f, 0f, -1f), Quaternion.identity);

            // Built inactive and woken once its texts are set, as a scene load wakes it.
            GameObject task = Build.Object("TaskManager", null);
            task.SetActive(false);
            TaskManager manager = task.AddComponent<TaskManager>();
            manager.texts = Texts(("intro", "Drive the robot through the waypoints."), ("done", "Well done!"));
            manager.clues = Texts(("clue1", "Each waypoint counts when the robot comes back into it."));
            task.SetActive(true);
            Build.UI("TextExitBtn", GameObject.Find("BraverexInterface/UICanvas").transform, typeof(Button)).GetComponent<Button>().onClick.AddPersistentListener(manager, "OnTextExitBTN");

            GameObject waypoints = Build.Object("Waypoints", null);
            waypoints.SetActive(false);
            waypoints.AddComponent<WaypointSubTaskManager>().DetectionRadius = 0.15f;
            GameObject next = null;
            float[] distances = { -0.5f, 0f, 0.5f };
            for (int i = distances.Length - 1; i >= 0; i--)
            {
                Vector3 target = new Vector3(0f, 0.1f, distances[i]);
                GameObject marker = Build.Object("Waypoint" + (i + 1), waypoints.transform, target + Vector3.up, typeof(SphereCollider));
                marker.GetComponent<SphereCollider>().isTrigger = true;
                Build.Object("ScifiTris", marker.transform, typeof(ParticleSystem));
                WayPointMarker waypoint = marker.AddComponent<WayPointMarker>();
                waypoint.TargetPosition = target;
                waypoint.NextWaypoint = next;
                waypoint.Active_waypoint = i == 0;
                next = marker;
            }
            waypoints.SetActive(true);
        }

        /// <summary>A TextContainer asset holding these id and text pairs.</summary>
        private static TextContainer Texts(params (string Id, string Text)[] pairs)
        {
            TextContainer container = ScriptableObject.CreateInstance<TextContainer>();
            foreach ((string Id, string Text) pair in pairs)
            {
                container.text.Add(new TextTuple { id = pair.Id, text = pair.Text });
            }
            return container;
        }

        // ---- Components: the goal light, the bouncing ball and the keyboard, mouse and slider rigs ----

        /// <summary>The worlds of the standalone components.</summary>
        private static void RegisterComponentWorlds()
        {
            EngineLoop.RegisterScene("LaberintoLuz", LaberintoLuz);
            EngineLoop.RegisterScene("BallTrack", BallTrack);
            EngineLoop.RegisterScene("DevWorld", DevWorld);
        }

        /// <summary>
        /// The goal of a maze with a light: a trigger zone 0.6 m ahead of the robot whose
        /// GoalLightController turns the goal's white light green while the robot is inside it.
        /// </summary>
        public static void LaberintoLuz()
        {
            Terrain(2f, 2f);
            World(Vector3.zero, Quaternion.identity);
            GameObject goal = Build.Object("Goal", null, new Vector3(0f, 0.1f, 0.6f), typeof(BoxCollider));
            goal.transform.localScale = new Vector3(0.4f, 0.2f, 0.3f);
            goal.GetComponent<BoxCollider>().isTrigger = true;
            Light light = Build.Object("GoalLight", goal.transform, new Vector3(0f, 2f, 0f), typeof(Light)).GetComponent<Light>();
            light.color = Color.white;
            GoalLightController controller = goal.AddComponent<GoalLightController>();
            controller.GoalLight = light;
            controller.GoalColor = Color.green;
        }

        /// <summary>
        /// A track closed by walls, its floor and walls tagged WallsAndFloors, and a ball of 10 cm
        /// 0.5 m to the robot's right that BallForce sets off at random and pushes off each wall
        /// or floor it hits.
        /// </summary>
        public static void BallTrack()
        {
            GameObject terrain = Terrain(2f, 2f);
            foreach (Collider part in terrain.GetComponentsInChildren<Collider>())
            {
                part.gameObject.tag = "WallsAndFloors";
            }
            World(Vector3.zero, Quaternion.identity);
            GameObject ball = Build.Object("Ball", null, new Vector3(0.5f, 0.1f, 0f), typeof(MeshRenderer), typeof(SphereCollider), typeof(Rigidbody), typeof(BallForce));
            ball.GetComponent<SphereCollider>().radius = 0.05f;
        }

        /// <summary>
        /// The developers' world with the rigs, each on its own spot of the floor: a body that
        /// ForceAdder pushes while the left mouse button is held, ProtoBotController's wheels (Q/A
        /// left, E/D right) with the axis between them, VehicleController's body riding its wheels
        /// and slider over the floor (Q/A, E/D), and WheelRotator's body driven by two sliders on
        /// the canvas, LeftWheelPW and RightWheelPW, which play the Inspector's range sliders.
        /// </summary>
        public static void DevWorld()
        {
            Terrain(4f, 4f);
            World(Vector3.zero, Quaternion.identity);

            Build.Object("ForceBox", null, new Vector3(-1.5f, 0.1f, -1.5f), typeof(Rigidbody), typeof(ForceAdder));

            ProtoBotController proto = Build.Object("ProtoBot", null, new Vector3(-1f, 0f, 1f), typeof(ProtoBotController)).GetComponent<ProtoBotController>();
            proto.Axis = Build.Object("Axis", proto.transform);
            proto.LeftWheel = Build.Object("LeftWheel", proto.transform, new Vector3(-0.1f, 0.05f, 0f));
            proto.RightWheel = Build.Object("RightWheel", proto.transform, new Vector3(0.1f, 0.05f, 0f));
            proto.BackPoint = Build.Object("BackPoint", proto.transform, new Vector3(0f, 0.05f, -0.1f));
            proto.liftHeight = 0.05f;

            VehicleController vehicle = Build.Object("Vehicle", null, new Vector3(1f, 0.05f, 1f), typeof(VehicleController)).GetComponent<VehicleController>();
            vehicle.LeftWheel = Build.Object("LeftWheel", vehicle.transform, new Vector3(-0.1f, 0f, 0f));
            vehicle.RightWheel = Build.Object("RightWheel", vehicle.transform, new Vector3(0.1f, 0f, 0f));
            vehicle.Slider = Build.Object("Slider", vehicle.transform, new Vector3(0f, 0f, -0.1f));
            vehicle.wheelRadius = 0.05f;
            vehicle.VehicleHeight = 0.05f;

            WheelRotator rotator = Build.Object("WheelRotatorBody", null, new Vector3(1f, 0.05f, -1f), typeof(WheelRotator)).GetComponent<WheelRotator>();
            rotator.LeftWheel = Build.Object("LeftWheel", rotator.transform, new Vector3(-0.1f, 0f, 0f));
            rotator.RightWheel = Build.Object("RightWheel", rotator.transform, new Vector3(0.1f, 0f, 0f));
            rotator.LeftWheelVisual = Build.Object("LeftWheelVisual", null, typeof(MeshRenderer));
            rotator.RightWheelVisual = Build.Object("RightWheelVisual", null, typeof(MeshRenderer));
            rotator.WheelRadius = 0.05f;
            Transform canvas = GameObject.Find("BraverexInterface/UICanvas").transform;
            PowerSlider(canvas, "LeftWheelPW").onValueChanged.AddListener(power => rotator.LeftWheelPW = power);
            PowerSlider(canvas, "RightWheelPW").onValueChanged.AddListener(power => rotator.RightWheelPW = power);
        }

        /// <summary>A slider over WheelRotator's power range, -100 to 100, starting at 0.</summary>
        private static Slider PowerSlider(Transform canvas, string name)
        {
            Slider slider = Build.UI(name, canvas, typeof(Slider)).GetComponent<Slider>();
            slider.minValue = -100f;
            slider.maxValue = 100f;
            return slider;
        }
    }
}
