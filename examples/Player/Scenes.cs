/*
 * The scenes, built in code with the objects that the scripts expect to find in them: names,
 * tags, layers, child paths and Inspector values. Standard worlds are registered by their
 * SceneLoader.WorldScene names.
 */
using System.Collections.Generic;
using Braverex.Simulator;
using Braverex.Simulator.Scenes;
using Braverex.Simulator.Scenes.Objects;
using Braverex.Simulator.UI;
using Crosstales.RTVoice;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static class Scenes
    {
        public static void Register()
        {
            EngineLoop.RegisterScene("MainMenu", MainMenu);
            EngineLoop.RegisterScene("CuatroParedes", CuatroParedes);
            RegisterArenas();
        }

        /// <summary>The first scene; it holds the camera and the event system.</summary>
        public static void MainMenu()
        {
            MainCamera(new Vector3(0f, 1f, -2f));
            Build.Object("EventSystem", null, typeof(EventSystem));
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
        /// control object that serves the simulator port.
        /// </summary>
        public static void World(Vector3 spawnPosition, Quaternion spawnRotation)
        {
            MainCamera(new Vector3(0f, 2f, -2f));
            Build.Object("Directional Light", null, new Vector3(0f, 3f, 0f), typeof(Light));
            Build.Object("EventSystem", null, typeof(EventSystem));
            Interface();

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
            simControl.AddComponent<DontDestroyMe>();

            // The text-to-speech speaker that the robots' SoundManager takes as its singleton.
            Build.Object("RTVoice", null, typeof(Speaker));
        }

        private static void MainCamera(Vector3 position)
        {
            GameObject camera = Build.Object("Main Camera", null, position, typeof(Camera), typeof(CameraMotorV3));
            camera.tag = "MainCamera";
            camera.transform.LookAt(Vector3.zero);
        }

        /// <summary>BraverexInterface and the UI paths that UIController binds in Awake and Start.</summary>
        private static void Interface()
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

            // UIController last: its Awake binds the buttons above.
            ui.AddComponent<UIController>();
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
    }
}
