/*
 * The robot prefabs, built once as templates (assets that get no engine messages) and registered
 * with RobotTypeManager, where BraverexSpawnerManager finds the selected type's prefab. They carry
 * the components, child names and Inspector values that the robot's scripts look up; no art.
 * Sizes are in metres: a 20 cm long body on 3 cm wheels, 14 cm apart.
 */
using System.Collections.Generic;
using Braverex;
using Braverex.Modules;
using Braverex.Simulator;
using Braverex.Simulator.Modules;
using Braverex.Simulator.Scenes;
using Braverex.Simulator.Scenes.Objects;
using Crosstales.RTVoice;
using NWH.WheelController3D;
using TMPro;
using UnityEngine;

namespace Player
{
    public static class Prefabs
    {
        public const float WheelRadius = 0.03f;

        public static void Register(string[] args)
        {
            RobotTypePreferences defaultType = new RobotTypePreferences
            {
                RobotType = BraverexSimContext.RobotTypes.Default,
                RobotBaseName = "braverex",
                HasTouchUI = true,
                SlowRobotPrefab = EngineLoop.BuildAsset(SlowRobot),
                RobotPrefab = EngineLoop.BuildAsset(DefaultRobot),
                // A custom world's spawner may switch the pushers of its robot.
                OptionalEditorModules = new List<BraverexSimContext.ModuleEnum>
                {
                    BraverexSimContext.ModuleEnum.PusherModule,
                    BraverexSimContext.ModuleEnum.ObjectPusherModule,
                    BraverexSimContext.ModuleEnum.BoxPusherModule
                }
            };
            RobotTypePreferences agvType = new RobotTypePreferences
            {
                RobotType = BraverexSimContext.RobotTypes.AGV,
                RobotBaseName = "agv",
                HasTouchUI = false,
                RobotPrefab = EngineLoop.BuildAsset(AgvRobot),
                // The AGV has no box pusher.
                IncompatibleWorldScenes = new List<SceneLoader.WorldScene> { SceneLoader.WorldScene.BoxesArUcos }
            };

            // The selected robot type is the first one registered, as a product build has its own
            // robot; the player's -robotType AGV plays the AGV product.
            if (SelectedType(args) == BraverexSimContext.RobotTypes.AGV)
            {
                RobotTypeManager.RegisterRobotType(agvType);
                RobotTypeManager.RegisterRobotType(defaultType);
            }
            else
            {
                RobotTypeManager.RegisterRobotType(defaultType);
                RobotTypeManager.RegisterRobotType(agvType);
            }
        }

        /// <summary>The robot type named after -robotType (any case), Default when none is given.</summary>
        private static BraverexSimContext.RobotTypes SelectedType(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (string.Equals(args[i].TrimStart('-'), "robotType", System.StringComparison.OrdinalIgnoreCase)
                    && System.Enum.TryParse(args[i + 1], true, out BraverexSimContext.RobotTypes type))
                {
                    return type;
                }
            }
            return BraverexSimContext.RobotTypes.Default;
        }

        /// <summary>
        /// The default robot: BraverexFramework first (the modules that start beside it need its
        /// manager), then the remote control modules, both drive controllers, the head, LEDs,
        /// IR sensors, sound and the smartphone.
        /// </summary>
        public static GameObject DefaultRobot()
        {
            GameObject robot = RobotBase("Braverex", BraverexSimContext.RobotTypes.Default, 1f, new Vector3(0f, 0.04f, 0f), new Vector3(0.14f, 0.06f, 0.2f));
            BraverexFramework framework = robot.GetComponent<BraverexFramework>();
            MovementLog(robot, framework);

            Pushers(robot);

            // With these gains the wheels' rpm settles on the commanded speed in about 0.3 s.
            Drive(robot, 0.07f, WheelRadius, 0.001f, 0.01f, 0.2f, -0.08f);

            // Head: pan about y, then tilt about x; the smartphone sits on the tilt pivot.
            Transform tilt = Head(robot.transform, false);
            Leds(robot.transform);

            // IR sensors in IRSensorStatusId order: five in front, three behind, each looking out
            // from the body's edge.
            GameObject irs = Build.Object("IRSensors", robot.transform, new Vector3(0f, 0.03f, 0f));
            float[] frontYaw = { -60f, -30f, 0f, 30f, 60f };
            foreach (float yaw in frontYaw)
            {
                IRSensor(irs.transform, "IRFront" + yaw, yaw, 0.09f);
            }
            IRSensor(irs.transform, "IRRearLeft", 210f, 0.09f);
            IRSensor(irs.transform, "IRRearCenter", 180f, 0.09f);
            IRSensor(irs.transform, "IRRearRight", 150f, 0.09f);

            // Sound: the audio source, the speaker voice and the speech bubble over the robot.
            AudioSource audio = robot.AddComponent<AudioSource>();
            SoundManager sound = robot.AddComponent<SoundManager>();
            sound.BraverexAudioSource = audio;
            SpeechBubbleManager speech = robot.AddComponent<SpeechBubbleManager>();
            GameObject bubbleCanvas = Build.UI("SpeechCanvas", robot.transform, typeof(Canvas));
            speech.SpeechBubble = Build.UI("SpeechBubble", bubbleCanvas.transform);
            speech.SpeechText = Build.UI("SpeechText", speech.SpeechBubble.transform, typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
            speech.TypingSpeed = 0.05f;

            // Smartphone on the tilt pivot: its model's second material is the face (the touch
            // panel shows its emission map), and its front camera renders to a texture.
            GameObject phone = Build.Object("smartphone", tilt, new Vector3(0f, 0.04f, 0f), typeof(Rigidbody));
            phone.GetComponent<Rigidbody>().isKinematic = true;
            framework.smartphone = phone;
            MeshRenderer model = Build.Object("smartphoneModel", phone.transform, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
            Material face = new Material(Shader.Find("Standard")) { name = "Face" };
            face.SetTexture("_EmissionMap", Resources.Load<Texture2D>("Textures/Faces/normal"));
            model.sharedMaterials = new[] { new Material(Shader.Find("Standard")) { name = "Body" }, face };
            Camera phoneCamera = Build.Object("smartphone_frontCam", phone.transform, new Vector3(0f, 0f, 0.005f), typeof(Camera)).GetComponent<Camera>();
            phoneCamera.targetTexture = new RenderTexture(320, 240, 24);

            // Emotions: the face on the smartphone model and the emotion sounds through the
            // SoundManager; both start after the framework, whose manager and smartphone they read.
            robot.AddComponent<EmotionModule>();
            robot.AddComponent<EmotionSoundModule>();
            Vision(robot, phone);
            PhoneSensors(robot, phone);
            LoadPlatform(robot);
            return robot;
        }

        /// <summary>
        /// The vision modules: VisionModule on the root starts and ticks the camera stream, blob
        /// tracking and object detection that sit on the smartphone and use its front camera.
        /// </summary>
        private static void Vision(GameObject robot, GameObject phone)
        {
            robot.AddComponent<VisionModule>();
            phone.AddComponent<CameraStreamModule>().IsStreaming = true;
            phone.AddComponent<BlobTrackingModule>();
            phone.AddComponent<ObjectDetectionModule>();
        }

        /// <summary>
        /// The pusher modules and the parts they show under "body": the pusher and the object
        /// pusher (each with the "fake_collider" body that robot moves freeze), and the box pusher,
        /// a low plate in front whose trigger picks boxes up onto its "object_plane". The plate
        /// stays below the IR sensors' rays. The body's own collider, tagged RobotBodyCollider, is
        /// what pedestrians see.
        /// </summary>
        private static void Pushers(GameObject robot)
        {
            Transform body = robot.transform.Find("body");
            body.gameObject.tag = "RobotBodyCollider";
            body.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.14f, 0.06f, 0.2f);
            foreach (string name in new[] { "pusher", "pusher_objects" })
            {
                GameObject pusher = Build.Object(name, body, new Vector3(0f, -0.02f, 0.12f), typeof(MeshRenderer));
                pusher.transform.localScale = new Vector3(0.14f, 0.03f, 0.01f);
                pusher.SetActive(false);
                Build.Object("fake_collider", pusher.transform, typeof(Rigidbody)).GetComponent<Rigidbody>().isKinematic = true;
            }
            GameObject boxPusher = Build.Object("pusher_boxes", body, new Vector3(0f, -0.04f, 0.13f), typeof(MeshRenderer));
            BoxCollider plate = boxPusher.AddComponent<BoxCollider>();
            plate.size = new Vector3(0.12f, 0.04f, 0.06f);
            plate.isTrigger = true;
            Build.Object("object_plane", boxPusher.transform, new Vector3(0f, 0.02f, 0f));
            boxPusher.SetActive(false);
            robot.AddComponent<PusherModule>();
            robot.AddComponent<ObjectPusherModule>();
            robot.AddComponent<BoxPusherModule>();
        }

        /// <summary>
        /// The ItemLoadController and what it loads onto: a kinematic platform on top of the body
        /// and "LoadedItems" over it, where a loaded BOX (a 10 cm box whose FixedJoint holds it to
        /// the platform) is put.
        /// </summary>
        private static void LoadPlatform(GameObject robot)
        {
            GameObject platform = Build.Object("LoadPlatform", robot.transform, new Vector3(0f, 0.07f, 0f), typeof(Rigidbody));
            platform.GetComponent<Rigidbody>().isKinematic = true;
            ItemLoadController loader = robot.AddComponent<ItemLoadController>();
            loader.LoadPlatformRigidBody = platform.GetComponent<Rigidbody>();
            loader.LoadedItemsObject = Build.Object("LoadedItems", platform.transform, new Vector3(0f, 0.05f, 0f));
            loader.LoadableItems = new List<ItemLoadController.LoadableItemPrefabs>
            {
                new ItemLoadController.LoadableItemPrefabs { Item = LoadableItem.BOX, Prefab = EngineLoop.BuildAsset(LoadedBox) }
            };
        }

        private static GameObject LoadedBox()
        {
            GameObject box = Build.Object("BOX", null, typeof(Rigidbody), typeof(FixedJoint));
            box.GetComponent<Rigidbody>().useGravity = false;
            Build.Object("Box", box.transform, typeof(MeshRenderer)).transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            return box;
        }

        /// <summary>
        /// The slow robot that the parking and road worlds place: a body mesh, SpawnInfo, the
        /// detector that looks for robots and signs, and the physics wheel drive that the road
        /// world sets. It has no framework: nothing connects to it.
        /// </summary>
        public static GameObject SlowRobot()
        {
            GameObject robot = Build.Object("SlowBraverex", null);
            Rigidbody body = robot.AddComponent<Rigidbody>();
            body.mass = 1f;
            Build.Object("body", robot.transform, new Vector3(0f, 0.04f, 0f), typeof(MeshRenderer)).transform.localScale = new Vector3(0.14f, 0.06f, 0.2f);
            robot.AddComponent<SpawnInfo>().LiftPercentage = 0.5f;
            robot.AddComponent<SlowBraverexObjectDetector>().DetectionRadius = 3f;
            GameObject wheels = Build.Object("Wheels", robot.transform);
            Wheel("LeftWheel", wheels.transform, -0.07f, WheelRadius, out WheelController leftWc);
            Wheel("RightWheel", wheels.transform, 0.07f, WheelRadius, out WheelController rightWc);
            WheelColliderController drive = robot.AddComponent<WheelColliderController>();
            drive.BraverexBody = body;
            drive.EnablePID = true;
            drive.FreezeWhenStopped = true;
            drive.Kp = 0.002f;
            drive.Ki = 0.0005f;
            drive.MaxTorque = 0.2f;
            drive.LeftWheelControl = new WheelControl { WheelController = leftWc };
            drive.RightWheelControl = new WheelControl { WheelController = rightWc };
            return robot;
        }

        /// <summary>
        /// The phone's sensors: accelerometer, orientation, battery and ambient light on the
        /// smartphone, started and ticked by the SensingModule beside the framework. The light
        /// sensor sits on the phone's top edge and faces along its up axis (the ceiling while the
        /// head is level).
        /// </summary>
        private static void PhoneSensors(GameObject robot, GameObject phone)
        {
            phone.AddComponent<AccelModule>().Smartphone = phone;
            phone.AddComponent<OrientationModule>().Smartphone = phone;
            phone.AddComponent<BatteryModule>().Smartphone = phone;
            GameObject sensor = Build.Object("smartphone_lightSensor", phone.transform, new Vector3(0.01f, 0.07f, 0.004f));
            BrightnessModule brightness = phone.AddComponent<BrightnessModule>();
            brightness.Smartphone = phone;
            brightness.SensorTransform = sensor.transform;
            robot.AddComponent<SensingModule>();
        }

        /// <summary>
        /// A robot's root, built inactive: BraverexFramework first (the modules that start beside
        /// it need its manager), the remote control modules, and the body with its collider on the
        /// layer the IR sensors ignore.
        /// </summary>
        private static GameObject RobotBase(string name, BraverexSimContext.RobotTypes type, float mass, Vector3 bodyCenter, Vector3 bodySize)
        {
            GameObject robot = Build.Object(name, null);
            robot.SetActive(false);
            robot.tag = "BraverexAgent";
            BraverexFramework framework = robot.AddComponent<BraverexFramework>();
            framework.RobotType = type;
            framework.modulesConfig = new List<ModuleConfig>();
            robot.AddComponent<RemoteControlModule>();
            robot.AddComponent<WebSocketRemoteControlModule>();
            robot.AddComponent<RemoteRobModule>();
            Rigidbody body = robot.AddComponent<Rigidbody>();
            body.mass = mass;
            body.useGravity = false;
            BoxCollider bodyCollider = robot.AddComponent<BoxCollider>();
            bodyCollider.center = bodyCenter;
            bodyCollider.size = bodySize;
            robot.layer = LayerMask.NameToLayer(OwnCollidersLayer);
            Build.Object("body", robot.transform, bodyCenter, typeof(MeshRenderer));
            return robot;
        }

        /// <summary>
        /// Both drives over two wheels halfTrack either side: the physical one (NWH wheels under a
        /// PID with these gains) and the simple one that moves the transform; WheelBodyExtension
        /// and BodySlider, supportZ behind the axle, stand for the body's support.
        /// </summary>
        private static void Drive(GameObject robot, float halfTrack, float radius, float kp, float ki, float maxTorque, float supportZ)
        {
            Rigidbody body = robot.GetComponent<Rigidbody>();
            GameObject wheels = Build.Object("Wheels", robot.transform);
            WheelNonPhysicsControl leftNp = Wheel("LeftWheel", wheels.transform, -halfTrack, radius, out WheelController leftWc);
            WheelNonPhysicsControl rightNp = Wheel("RightWheel", wheels.transform, halfTrack, radius, out WheelController rightWc);

            WheelColliderController physical = robot.AddComponent<WheelColliderController>();
            physical.BraverexBody = body;
            physical.EnablePID = true;
            physical.FreezeWhenStopped = true;
            physical.Kp = kp;
            physical.Ki = ki;
            physical.MaxTorque = maxTorque;
            physical.LeftWheelControl = new WheelControl { WheelController = leftWc };
            physical.RightWheelControl = new WheelControl { WheelController = rightWc };

            WheelNonPhysicsController simple = robot.AddComponent<WheelNonPhysicsController>();
            simple.BraverexBody = body;
            simple.LeftWheel = leftNp;
            simple.RightWheel = rightNp;
            simple.VehicleHeight = radius;
            simple.WheelBodyExtension = Build.Object("WheelBodyExtension", robot.transform, new Vector3(0f, radius / 3f, supportZ));
            simple.BodySliderObject = Build.Object("BodySlider", robot.transform, new Vector3(0f, radius / 3f, supportZ));
        }

        /// <summary>
        /// The robot's "head" with its pan and tilt pivots, and the PanTiltController (on the head,
        /// or on the robot's root where a script beside it needs it) with its start positions and
        /// curves (speeds in degrees per second); returns the tilt pivot.
        /// </summary>
        public static Transform Head(Transform robot, bool controllerOnRoot)
        {
            Transform head = Build.Object("head", robot, new Vector3(0f, 0.08f, 0.02f)).transform;
            PanTiltController panTilt = (controllerOnRoot ? robot : head).gameObject.AddComponent<PanTiltController>();
            GameObject pan = Build.Object("PanPivot", head);
            GameObject tilt = Build.Object("TiltPivot", pan.transform, new Vector3(0f, 0.02f, 0f));
            panTilt.PanPivotTransform = pan.transform;
            panTilt.TiltPivotTransform = tilt.transform;
            panTilt.PanStartPosition = 0f;
            panTilt.TiltStartPosition = 90f;
            panTilt.PanTargetPosition = 0f;
            panTilt.TiltTargetPosition = 90f;
            panTilt.TiltPosition = 90f;
            panTilt.PanResetSpeed = 100f;
            panTilt.TiltResetSpeed = 100f;
            panTilt.panBehaviourCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
            panTilt.tiltBehaviourCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
            panTilt.panSpeedMultiplierCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
            panTilt.tiltSpeedMultiplierCurve = AnimationCurve.Linear(0f, 1f, 1f, 1f);
            panTilt.panSpeedCurveModifier = 1f;
            panTilt.tiltSpeedCurveModifier = 1f;
            return tilt.transform;
        }

        /// <summary>The LEDs: every renderer under the controller is one LED, keyed by its object's name.</summary>
        public static void Leds(Transform robot)
        {
            GameObject leds = Build.Object("LEDs", robot, new Vector3(0f, 0.07f, 0f), typeof(LEDController));
            foreach (string led in new[] { "Front-LL", "Front-L", "Front-C", "Front-R", "Front-RR", "Back-R", "Back-L" })
            {
                Build.Object(led, leds.transform, typeof(MeshRenderer));
            }
        }

        /// <summary>A wheel: its visual, its ground contact point (the "nollider") and the physics wheel.</summary>
        private static WheelNonPhysicsControl Wheel(string name, Transform parent, float x, float radius, out WheelController physicsWheel)
        {
            GameObject wheel = Build.Object(name, parent, new Vector3(x, radius, 0f));
            GameObject visual = Build.Object("WheelVisual", wheel.transform, typeof(MeshRenderer));
            GameObject nollider = Build.Object("WheelNollider", wheel.transform);
            physicsWheel = wheel.AddComponent<WheelController>();
            physicsWheel.radius = radius;
            return new WheelNonPhysicsControl { WheelVisual = visual, WheelNollider = nollider, WheelRadius = radius };
        }

        private static void IRSensor(Transform parent, string name, float yaw, float distance)
        {
            GameObject sensor = Build.Object(name, parent, typeof(VirtualIRSensor));
            sensor.transform.localRotation = Quaternion.Euler(0f, yaw, 0f);
            sensor.transform.localPosition = sensor.transform.localRotation * new Vector3(0f, 0f, distance);
            sensor.GetComponent<VirtualIRSensor>().IgnoredLayers = LayerMask.GetMask(OwnCollidersLayer);
        }

        /// <summary>
        /// The layer of the robots' own colliders; the IR sensors mask it out, so they do not see
        /// their own robot.
        /// </summary>
        private const string OwnCollidersLayer = "WheelControllerIgnore";

        /// <summary>
        /// The movement log (the LoggingModule), configured on in the robot's module list. It
        /// reads the body's rotation from the "bodyWrapper" child.
        /// </summary>
        private static void MovementLog(GameObject robot, BraverexFramework framework)
        {
            robot.AddComponent<MovementLoggingModule>();
            framework.modulesConfig.Add(new ModuleConfig { moduleName = BraverexSimContext.ModuleEnum.LoggingModule, loadModule = true });
            Build.Object("bodyWrapper", robot.transform);
        }

        /// <summary>
        /// The AGV: a larger two-wheel drive base (5 cm wheels, 30 cm apart) with the remote
        /// control modules, both drive controllers, an LED controller and a phone mount; AGVRob has
        /// no head.
        /// </summary>
        public static GameObject AgvRobot()
        {
            GameObject robot = RobotBase("AGV", BraverexSimContext.RobotTypes.AGV, 5f, new Vector3(0f, 0.08f, 0f), new Vector3(0.34f, 0.12f, 0.5f));
            BraverexFramework framework = robot.GetComponent<BraverexFramework>();
            Drive(robot, 0.15f, 0.05f, 0.003f, 0.02f, 0.5f, -0.2f);

            Build.Object("LEDs", robot.transform, new Vector3(0f, 0.15f, 0f), typeof(LEDController));

            GameObject phone = Build.Object("smartphone", robot.transform, new Vector3(0f, 0.16f, 0.2f), typeof(Rigidbody));
            phone.GetComponent<Rigidbody>().isKinematic = true;
            framework.smartphone = phone;
            return robot;
        }
    }
}
