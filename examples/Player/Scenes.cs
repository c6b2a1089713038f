/*
 * The scenes, built in code with the objects that the scripts expect to find in them: names,
 * tags, layers, child paths and Inspector values. Standard worlds are registered by their
 * SceneLoader.WorldScene names.
 */
using Braverex.Modules;
using Braverex.Simulator;
using Braverex.Simulator.Scenes.Objects;
using Braverex.Simulator.UI;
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
            EngineLoop.RegisterScene("PhotoWorld", PhotoWorld);
        }

        /// <summary>The first scene; it holds the camera and the event system.</summary>
        public static void MainMenu()
        {
            MainCamera(new Vector3(0f, 1f, -2f));
            Build.Object("EventSystem", null, typeof(EventSystem));
        }

        /// <summary>A 2 × 2 m floor closed by four walls, one spawner in the middle.</summary>
        public static void CuatroParedes()
        {
            Terrain(2f, 2f);
            World(new Vector3(0f, 0f, 0f), Quaternion.identity);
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

            GameObject box = Build.Box("DetectableBox", objects, new Vector3(-0.15f, 0.1f, 0.6f), new Vector3(0.1f, 0.1f, 0.1f));
            DetectableObject detectable = box.AddComponent<DetectableObject>();
            detectable.Name = "Box";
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
    }
}
