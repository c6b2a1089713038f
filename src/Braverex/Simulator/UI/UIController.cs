/*
 * Runs the simulator's in-scene interface as a single instance. Awake binds the toolbar buttons by
 * fixed hierarchy paths. Start looks up the POV, touch, info and options panels and hides them,
 * and Update keeps them pointed at the currently selected robot. The first spawned robot becomes
 * the selected one, and SwapCurrentRobot cycles through the spawners in order. Pause, speed,
 * reset, stop and exit all pass through here: the speed is applied to TimeSpeedController every
 * frame, and subscribed IUIListener objects hear pause, resume, stop, reset and back events.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using Braverex.Modules;
using Braverex.Simulator.Scenes;
using Braverex.Simulator.Scenes.Configuration;
using Braverex.Simulator.Scenes.Objects;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Localization;
using UnityEngine.Localization.Components;
using UnityEngine.Localization.Settings;
using UnityEngine.Localization.Tables;
using UnityEngine.UI;

namespace Braverex.Simulator.UI
{
    public class UIController : MonoBehaviour
    {
        
        
        /// <summary>
        /// Awake sets this to the first live controller, and OnDestroy clears it only when it still
        /// points to that controller.
        /// </summary>
        public static UIController instance;
        public string backSceneName = SceneLoader.UIScene.WorldSelect_Dynamic.ToString();

        public GameObject robotSwapButton;
        
        public Text cameraText;
        public Text infoText;

        public GameObject braverexTouchUI;
        public MeshRenderer smartphoneRenderer;
    
        public GameObject braverexPOVUI;
        public GameObject sceneOptionsUI;

        public Image braverexConnectedIcon;

        public Camera mainCamera;
        
        /// <summary>
        /// Index into spawnerManager.SceneSpawners, advanced with wraparound by SwapCurrentRobot.
        /// </summary>
        public int currentBraverexIdx = 0;
        public GameObject currentBraverex;
        private WebSocketRemoteControlModule _wsrcm;

        // Simulation
        public bool simulationPaused = false;
        /// <summary>
        /// Steps cycled by IncreaseSimulationSpeed. SimulationSpeedIdx indexes this list, and
        /// SimulationSpeed holds the chosen value.
        /// </summary>
        public List<int> SimulationSpeedValues = new List<int>(){1,2,4,8,10};
        
        /// <summary>
        /// Multiplier written to TimeSpeedController each frame, unless the simulation is paused.
        /// </summary>
        public int SimulationSpeed = 1;

        /// <summary>
        /// Taken from this object in Start; Update reads its spawners every frame.
        /// </summary>
        private BraverexSpawnerManager spawnerManager;
        /// <summary>
        /// Preferences for the selected robot's RobotType, fetched again whenever the selection
        /// changes.
        /// </summary>
        private RobotTypePreferences currentRobotPrefs;

        public int SimulationSpeedIdx = 0;

        /// <summary>
        /// When true, Update mirrors the POV image horizontally. Start turns it on from the saved
        /// preference.
        /// </summary>
        public bool FlipPhoneCamera = false;

        public SceneLoader.UIScene worldSelectSene = SceneLoader.UIScene.WorldSelect_Dynamic;

        /// <summary>
        /// Start creates the list only if no listener has subscribed yet, so earlier subscribers
        /// are kept.
        /// </summary>
        private List<IUIListener> _uiListeners;

        /// <summary>
        /// Updated from the selected robot's preferences. It decides whether ToggleBraverexPOVUI also
        /// toggles the touch panel.
        /// </summary>
        public bool TouchUIEnabled;
        
        /// <summary>
        /// Read once in Start to show or hide the world editing controls.
        /// </summary>
        public bool IsEditableWorld;

        /// <summary>
        /// Creates the list on first use and ignores null and duplicate listeners, so each listener
        /// receives each event once.
        /// </summary>
        public void Suscribe(IUIListener listener)
        {
            if (_uiListeners == null)
            {
                _uiListeners = new List<IUIListener>();
            }

            if (listener != null && !_uiListeners.Contains(listener))
            {
                _uiListeners.Add(listener);
            }
        }
        
        public void Unsuscribe(IUIListener listener)
        {
            // Does nothing if the list was never created; removing a listener that is not in the
            // list changes nothing.
            if (_uiListeners != null)
            {
                _uiListeners.Remove(listener);
            }
        }

        public void UnsuscribeAll()
        {
            if (_uiListeners != null)
            {
                _uiListeners.Clear();
            }
        }

        /// <summary>
        /// Drops entries whose Unity object has been destroyed. Unity's equality operator reports
        /// such objects as null even though the reference itself is not null. This runs before
        /// every notification loop.
        /// </summary>
        private void CleanDeadListeners()
        {
            if (_uiListeners != null)
            {
                _uiListeners.RemoveAll(item => item == null || (item is UnityEngine.Object o && o == null));
            }
        }
        
        //  Start UI initializer
        private void Start()
        {
            // Panels are found by absolute paths under BraverexInterface/UICanvas. GameObject.Find
            // returns only active objects, so these must be active when Start runs.
            spawnerManager = GetComponent<BraverexSpawnerManager>();
            cameraText = GameObject.Find("BraverexInterface/UICanvas/POVGroup/BraverexCameraText/Text").transform
                .GetComponentInChildren<Text>();
            robotSwapButton = GameObject.Find("BraverexInterface/UICanvas/POVGroup/BraverexCameraText/SwapButton").gameObject;
            infoText = GameObject.Find("BraverexInterface/UICanvas/POVGroup/InfoText").transform.GetComponentInChildren<Text>();

            braverexPOVUI = GameObject.Find("BraverexInterface/UICanvas/POVGroup").gameObject;
            braverexTouchUI = GameObject.Find("BraverexInterface/UICanvas/TouchGroup").gameObject;
            braverexConnectedIcon = GameObject.Find("BraverexInterface/UICanvas/POVGroup/WifiIcon").transform.GetComponentInChildren<Image>();

            // The options panel is optional. Only when it exists is the options button shown and a
            // SceneConfigManager ensured on this object, and the panel then starts hidden.
            if (GameObject.Find("BraverexInterface/UICanvas/OptionsGroup") != null)
            {
                sceneOptionsUI = GameObject.Find("BraverexInterface/UICanvas/OptionsGroup").gameObject;
                GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/OptionsBtn").gameObject.SetActive(true);

                // Ensure config manager exists
                if (gameObject.GetComponent<SceneConfigManager>() == null)
                {
                    gameObject.AddComponent<SceneConfigManager>();
                }
                
                sceneOptionsUI.SetActive(false);
            }

            cameraText.text = "BRAVEREX CAMERA";
            infoText.text = "";

            mainCamera = Camera.main;
        
            // Hide the Braverex POV UI on start
            braverexPOVUI.SetActive(false);
            
            // Ensure the inner POV panel is active so we can show/hide the group
            Transform povChildTransform = braverexPOVUI.transform.Find("BraverexPOV");
            if (povChildTransform != null)
            {
                // After this, only the parent group's active state decides whether the POV view
                // shows.
                povChildTransform.gameObject.SetActive(true);
            }

            // The connection icon stays hidden until Update finds an active remote control
            // connection.
            braverexConnectedIcon.enabled = false;

            braverexTouchUI.SetActive(false);

            if (mainCamera != null && mainCamera.GetComponent<CameraMotorV3>() != null)
            {
                // The camera starts free rather than following; ToggleCameraLock flips this.
                mainCamera.GetComponent<CameraMotorV3>().FollowRobot = false;
            }

            // A missing preference reads as 0, so flipping stays off unless the preference was
            // saved as 1.
            if (PlayerPrefs.GetInt("FlipPhoneCamera") == 1)
            {
                FlipPhoneCamera = true;
            }
            
            SetEditButton(IsEditableWorld);
            
            // Initialize UI listeners
            if (_uiListeners == null)
            {
                _uiListeners = new List<IUIListener>();
            }

            // Render the UI canvas in screen space overlay
            Canvas uiCanvas = GameObject.Find("BraverexInterface/UICanvas")?.GetComponent<Canvas>();
            if (uiCanvas != null)
            {
                uiCanvas.renderMode = RenderMode.ScreenSpaceOverlay;
            }
            Canvas.ForceUpdateCanvases();
        }
        
        // Update is called once per frame
        private void Update() {

            // Speed is written here and again at the end of Update, and the second write decides
            // the frame's final value.
            gameObject.GetComponent<TimeSpeedController>().TimeSpeed = SimulationSpeed;

            // Initialize first spawned Braverex
            if (currentBraverex == null && spawnerManager.SceneSpawners.Count > 0)
            {
                // Runs whenever no robot is selected, including after the selected one is
                // destroyed. It always picks spawner 0's robot and leaves currentBraverexIdx as it
                // is.
                currentBraverex = spawnerManager.SceneSpawners[0].SpawnedRobot;
                currentRobotPrefs = RobotTypeManager.GetRobotPreferences(
                    currentBraverex.GetComponent<BraverexFramework>().RobotType);

                if (mainCamera != null && mainCamera.GetComponent<CameraMotorV3>() != null)
                {
                    mainCamera.GetComponent<CameraMotorV3>().Target = currentBraverex.transform;
                }

                if (spawnerManager.SceneSpawners.Count > 1)
                {
                    // With several robots the label includes the BraverexIDX; for example, base name
                    // braverex and index 2 give BRAVEREX 2 CAMERA. A single robot gets BRAVEREX CAMERA,
                    // and its swap button is hidden.
                    cameraText.text = currentRobotPrefs.RobotBaseName.ToUpper() + " "
                                                                                + currentBraverex.GetComponent<BraverexFramework>().BraverexIDX + " CAMERA";
                }
                else
                {
                    cameraText.text = currentRobotPrefs.RobotBaseName.ToUpper() + " CAMERA";
                }

                if (spawnerManager.SceneSpawners.Count == 1)
                {
                    robotSwapButton.SetActive(false);
                }
                
            }

            if (currentBraverex != null)
            {
                VisionModule _vm = currentBraverex.GetComponent<VisionModule>();
                
                if (_vm != null)
                {
                    // Ensure we have a camera reference
                    if (_vm.smartphoneCamera == null)
                    {
                        // The vision module may not have its camera linked yet, so the camera is
                        // looked up by its path under the robot.
                        Transform smartphoneCamTransform = currentBraverex.transform.Find("smartphone/smartphone_frontCam");
                        if (smartphoneCamTransform != null)
                        {
                            _vm.smartphoneCamera = smartphoneCamTransform.GetComponent<Camera>();
                        }
                    }
                    
                    // Get or assign camera texture
                    if (_vm.smartphoneCamera != null && _vm.smartphoneCamera.targetTexture != null)
                    {
                        // Locate the POV GameObject
                        Transform povTransform = braverexPOVUI.transform.Find("BraverexPOV");
                        if (povTransform != null)
                        {
                            Transform braverexPOV = povTransform;
                            if (braverexPOV != null && !braverexPOV.gameObject.activeSelf)
                            {
                                braverexPOV.gameObject.SetActive(true);
                            }

                            if (braverexPOV != null)
                            {
                                // Get the Raw Image component
                                RawImage rawImage = braverexPOV.GetComponent<RawImage>();
                        
                                if (rawImage != null)
                                {
                                    // Set the texture to the camera's texture
                                    if (rawImage.texture != _vm.smartphoneCamera.targetTexture)
                                    {
                                        // The texture is assigned only when it differs, which
                                        // rebinds the image after a swap or camera change.
                                        rawImage.texture = _vm.smartphoneCamera.targetTexture;
                                    }

                                    rawImage.enabled = true;
                                }
                            }
                        }
                    }
                }
                
                // Touch settings are refreshed every frame from the selected robot's preferences.
                TouchUIEnabled = currentRobotPrefs.HasTouchUI;
                
                // If TouchUI enabled, get mesh reference and configure it
                if (currentRobotPrefs.HasTouchUI)
                {
                    // The touch panel shows the emission map of the smartphone model's second
                    // material, which is the texture drawn on the phone screen.
                    smartphoneRenderer = currentBraverex.GetComponent<BraverexFramework>().smartphone.transform
                        .Find("smartphoneModel").GetComponent<MeshRenderer>();

                    braverexTouchUI.GetComponentInChildren<RawImage>(true).texture = smartphoneRenderer
                        .sharedMaterials[1].GetTexture("_EmissionMap");
                }

                _wsrcm = currentBraverex.GetComponent<WebSocketRemoteControlModule>();
                if (_wsrcm != null)
                {
                    // The address label and connection icon follow the remote control module every
                    // frame. Robots without one leave the previous text and icon unchanged.
                    infoText.text = "IP: " + _wsrcm.Address;

                    if (_wsrcm.IsActive())
                    {
                        braverexConnectedIcon.enabled = true;
                    }
                    else
                    {
                        braverexConnectedIcon.enabled = false;
                    }
                }
            }

            if (FlipPhoneCamera)
            {
                // A scale of -1 on x mirrors the image about its pivot.
                braverexPOVUI.transform.Find("BraverexPOV").GetComponent<RectTransform>().localScale = new Vector3(-1,1,1);
            }
            else
            {
                braverexPOVUI.transform.Find("BraverexPOV").GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
            }

            // Listen keyboard key pressed
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                BackToWorldSelect();
            }

            if (Input.GetKeyDown(KeyCode.Backspace))
            {
                ResetSimulation();
            }

            if (Input.GetKeyDown(KeyCode.Space))
            {
                // Space toggles pause only while the play/pause button is found active in the
                // hierarchy.
                if (GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/PlayPauseBtn").activeSelf)
                {
                    PlayPauseSimulation();  
                }
            } 

            if (Input.GetKeyDown(KeyCode.C))
            {
                ToggleCameraLock();
            }

            if (Input.GetKeyDown(KeyCode.Return))
            {
                ToggleBraverexPOVUI();
            }

            // This has to be at the end
            if (simulationPaused)
            {
                // Pausing sets a near-zero speed rather than exactly zero. Because this runs last,
                // it overrides the write at the start of Update.
                gameObject.GetComponent<TimeSpeedController>().TimeSpeed = 0.000001f;
            }
            else
            {
                gameObject.GetComponent<TimeSpeedController>().TimeSpeed = SimulationSpeed;
            }
        }
        
        // Swap the current robot
        public void SwapCurrentRobot() {
            if (currentBraverex != null && spawnerManager.SceneSpawners.Count > 1)
            {
                // Cycles with wraparound: with three spawners, index 2 becomes (2 + 1) % 3 = 0.
                // Nothing happens with one spawner or before a robot is selected.
                currentBraverexIdx = (currentBraverexIdx + 1) % spawnerManager.SceneSpawners.Count;
                currentBraverex = spawnerManager
                    .SceneSpawners[currentBraverexIdx]
                    .SpawnedRobot.gameObject;

                currentRobotPrefs = RobotTypeManager.GetRobotPreferences(
                    currentBraverex.GetComponent<BraverexFramework>().RobotType);

                TouchUIEnabled = currentRobotPrefs.HasTouchUI;

                // The touch panel is shown at once for robots that have one, only while the POV
                // panel is open.
                braverexTouchUI.SetActive(TouchUIEnabled && braverexPOVUI.activeSelf);

                cameraText.text = currentRobotPrefs.RobotBaseName.ToUpper() + " " 
                                  + currentBraverex.GetComponent<BraverexFramework>().BraverexIDX + " CAMERA";
                            
                if (mainCamera != null && mainCamera.GetComponent<CameraMotorV3>() != null)
                {
                    mainCamera.GetComponent<CameraMotorV3>().Target = currentBraverex.transform;
                }

                RawImage povRawImage = braverexPOVUI.transform.Find("BraverexPOV").GetComponent<RawImage>();
                VisionModule newVm = currentBraverex.GetComponent<VisionModule>();
                
                if (newVm != null && newVm.smartphoneCamera != null && newVm.smartphoneCamera.targetTexture != null)
                {
                    // If the new robot has no camera texture yet, the image keeps the old one
                    // until Update rebinds it.
                    povRawImage.texture = newVm.smartphoneCamera.targetTexture;
                }
            }
        }

        private void ToggleBraverexPOVUI()
        {
            if (currentBraverex != null)
            {
                // Toggles the POV group, then re-enables the inner image and rebinds it to the
                // current camera each time.
                braverexPOVUI.SetActive(!braverexPOVUI.activeSelf);
                
                Transform povTransform = braverexPOVUI.transform.Find("BraverexPOV");
                if (povTransform != null)
                {
                    povTransform.gameObject.SetActive(true);
                    RawImage povImage = povTransform.GetComponent<RawImage>();
                    VisionModule newVm = currentBraverex.GetComponent<VisionModule>();
                    
                    if (newVm != null && newVm.smartphoneCamera != null && newVm.smartphoneCamera.targetTexture != null)
                    {
                        povImage.texture = newVm.smartphoneCamera.targetTexture;
                        povImage.enabled = true;
                    }
                }
                
                if (TouchUIEnabled)
                {
                    // The touch panel flips its own state, and only for robots that have a touch
                    // UI.
                    braverexTouchUI.SetActive(!braverexTouchUI.activeSelf);
                }
            }
        }
        private void ToggleOptionsUI()
        {
            // Opening asks SceneConfigManager to resolve its content container and buttons each
            // time, and closing calls ResetParameters. This needs sceneOptionsUI, which Start sets
            // only when the options group exists.
            bool show = !sceneOptionsUI.activeSelf;
            sceneOptionsUI.SetActive(show);
            if (show && SceneConfigManager.Instance != null)
            {
                SceneConfigManager.Instance.ResolveContentContainer();
                SceneConfigManager.Instance.ResolveButtons();
            }
            else if (!show && SceneConfigManager.Instance != null)
            {
                SceneConfigManager.Instance.ResetParameters();
            }
        }

        private void PlayPauseSimulation()
        {
            GameObject playPauseBtn = GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/PlayPauseBtn");
            GameObject pauseIcon = playPauseBtn.transform.Find("PauseIcon").gameObject;
            GameObject playIcon = playPauseBtn.transform.Find("PlayIcon").gameObject;
            
            // The two icons flip independently, so whichever is active after the flip decides the
            // tooltip text.
            pauseIcon.SetActive(!pauseIcon.activeSelf);
            playIcon.SetActive(!playIcon.activeSelf);
            
            ButtonTooltip btnTooltip = playPauseBtn.GetComponent<ButtonTooltip>();
            
            if (pauseIcon.activeSelf)
            {
                btnTooltip.TextContent = LocalizationSettings.StringDatabase.GetLocalizedString("BraverexInterface", "pause");
            }
            if (playIcon.activeSelf)
            {
                btnTooltip.TextContent = LocalizationSettings.StringDatabase.GetLocalizedString("BraverexInterface", "play");
            }
            
            CleanDeadListeners();
            // Listeners are told the state before the flip: a running simulation sends OnPause and
            // a paused one sends OnResume. Only afterwards is simulationPaused inverted.
            foreach (IUIListener listener in _uiListeners)
            {
                if (!simulationPaused)
                {
                    listener.OnPause();
                }
                else
                {
                    listener.OnResume();
                }
            }
            simulationPaused = !simulationPaused;
        }

        private void IncreaseSimulationSpeed()
        {
            TextMeshProUGUI simTxt = GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/SpeedBtn").transform.Find("Text").GetComponent<TextMeshProUGUI>();
            // Go to next value with loop
            SimulationSpeedIdx = (SimulationSpeedIdx + 1) % SimulationSpeedValues.Count;
            SimulationSpeed = SimulationSpeedValues[SimulationSpeedIdx];
            // Sync globally for non-Unity subsystems
            BraverexSimContext.SimulationSpeed = SimulationSpeed;
            simTxt.text = $"{SimulationSpeed}x";
        }

        private void ToggleCameraLock()
        {
            if (currentBraverex != null)
            {
                GameObject cameraBtn = GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/CameraBtn");
                GameObject cameraFree = cameraBtn.transform.Find("FreeIcon").gameObject;
                GameObject cameraLock = cameraBtn.transform.Find("LockIcon").gameObject;

                // Icons and tooltip switch together, and the camera motor's follow flag is flipped
                // to match.
                cameraFree.SetActive(!cameraFree.activeSelf);
                cameraLock.SetActive(!cameraLock.activeSelf);

                ButtonTooltip btnTooltip = cameraBtn.GetComponent<ButtonTooltip>();
            
                if (cameraFree.activeSelf)
                {
                    btnTooltip.TextContent = LocalizationSettings.StringDatabase.GetLocalizedString("BraverexInterface", "camera-free");
                }
                if (cameraLock.activeSelf)
                {
                    btnTooltip.TextContent = LocalizationSettings.StringDatabase.GetLocalizedString("BraverexInterface", "camera-lock");
                }
                
                if (mainCamera.GetComponent<CameraMotorV3>() != null)
                {
                    // Target was already set by Update or SwapCurrentRobot, so locking only
                    // switches following on or off.
                    mainCamera.GetComponent<CameraMotorV3>().FollowRobot =
                        !mainCamera.GetComponent<CameraMotorV3>().FollowRobot;
                }
            }
        }

        // Show UI
        public void SetUIVisibility (bool visible)
        {
            // Finds the canvas by name and disables only its rendering; its objects and scripts
            // keep running.
            GameObject.Find("UICanvas").GetComponent<Canvas>().enabled = visible;
        }
        
        // Stop the current Braverex
        private void StopSimulation()
        {
            // Acts on the robot of the object named BraverexSpawner, not necessarily the selected
            // robot.
            BraverexFramework braverexFramework = GameObject.Find("BraverexSpawner").GetComponent<BraverexSpawner>().SpawnedRobotFramework;
            RemoteControlModule rcm = braverexFramework.GetComponent<RemoteControlModule>();
            
            CleanDeadListeners();
            foreach (IUIListener listener in _uiListeners)
            {
                listener.OnStop();
            }

            // Listeners get OnStop first. The command queue is then paused, the motors stopped and
            // the queue cleared before it resumes, so commands queued before the stop are
            // discarded rather than run.
            rcm.SetQueuePaused(true);
            
            braverexFramework.GetIRob().StopMotors();

            rcm.ClearCommandsQueue();

            rcm.SetQueuePaused(false);
        }
        
        // Reset the current simulation
        public void ResetSimulation()
        {
            // Clear lockstep episode state before reloading
            LockstepManager.ResetEpisodeState(false);

            // Reload the scene and respawn the robots
            SceneLoader.ReloadScene();

            // Robots are respawned right after the reload call, and listeners hear OnReset only
            // after that. Physics.SyncTransforms then pushes the new transforms to the physics
            // engine.
            spawnerManager.SpawnRobots();

            CleanDeadListeners();
            foreach (IUIListener listener in _uiListeners)
            {
                listener.OnReset();
            }
            
            Physics.SyncTransforms();
        }

        private void EditCurrentWorld()
        {
            GameObject camera = Camera.main.gameObject;
            // Everything except the main camera is destroyed before the editor scene loads.
            SceneLoader.DestroyEverything(new List<GameObject> {camera.gameObject});
            SceneLoader.LoadScene(SceneLoader.WorldScene.CustomWorldEditor);
        }
        
        // Go back to the previous scene (WorldSelect)
        public void BackToWorldSelect()
        {
            // OnBack is sent after DestroyEverything and before the scene in worldSelectSene
            // loads.
            SceneLoader.DestroyEverything(null);

            CleanDeadListeners();
            foreach (IUIListener listener in _uiListeners)
            {
                listener.OnBack();
            }
            
            SceneLoader.LoadScene(worldSelectSene);
        }

        private void Awake()
        {
            if (instance != null && instance != this)
            {
                // Destroy is only requested, so the rest of Awake still runs for the duplicate.
                Destroy(gameObject);
            }
            else
            {
                instance = this;
            }
            
            // Ensure BraverexSimContext reflects initial value
            if (!BraverexSimContext.IsHeadless)
            {
                // Headless runs leave the shared speed untouched here.
                BraverexSimContext.SimulationSpeed = SimulationSpeed;
            }

            // The speed button appears only when simpler physics or true deterministic mode is
            // saved as a preference, or when the context is in deterministic mode.
            bool speedBtnActive = PlayerPrefs.GetInt("SimplerRobotPhysics") == 1 
                                  || PlayerPrefs.GetInt("TrueDeterministicMode") == 1
                                  || BraverexSimContext.DeterministicMode;
            
            // The button is found before it may be hidden. Once inactive, Find misses it, so the
            // later speedBtn lookup binds the click only when the button stayed active.
            GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/SpeedBtn").SetActive(speedBtnActive);
            
            // Bind button events
            GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/ExitBtn").GetComponent<Button>().onClick.AddListener(delegate { BackToWorldSelect(); });
            GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/PlayPauseBtn").GetComponent<Button>().onClick.AddListener(delegate { PlayPauseSimulation(); });
            GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/ReloadBtn").GetComponent<Button>().onClick.AddListener(delegate { ResetSimulation(); });
            GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/CameraBtn").GetComponent<Button>().onClick.AddListener(delegate { ToggleCameraLock(); });
            GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/EyeBtn").GetComponent<Button>().onClick.AddListener(delegate { ToggleBraverexPOVUI(); });
            
            if (GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/OptionsBtn") != null)
            {
                GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/OptionsBtn").GetComponent<Button>().onClick.AddListener(delegate { ToggleOptionsUI(); });
            }
            // Edit button
            GameObject editBtn = GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/EditBtn");
            if (editBtn != null)
            {
                editBtn.GetComponent<Button>().onClick.AddListener(delegate { EditCurrentWorld(); });
            }
            GameObject speedBtn = GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/SpeedBtn");
            if (speedBtn != null)
            {
                speedBtn.GetComponent<Button>().onClick.AddListener(delegate { IncreaseSimulationSpeed(); });
            }
        }
        //  Show or hide the world editing controls
        public void SetEditButton(bool isActive)
        {
            // Each control is optional and skipped when missing. Find skips inactive objects, so a
            // control hidden by an earlier call is not found by a later one.
            GameObject editBtn = GameObject.Find("BraverexInterface/UICanvas/ButtonsLayout/EditBtn");
            if (editBtn != null)
            {
                editBtn.SetActive(isActive);
            }
            
            GameObject positionTooltip = GameObject.Find("BraverexInterface/UICanvas/PositionTooltip");
            if (positionTooltip != null)
            {
                positionTooltip.SetActive(isActive);
            }

            GameObject gridCursor = GameObject.Find("BraverexInterface/UICanvas/GridCursor");
            if (gridCursor != null)
            {
                gridCursor.SetActive(isActive);
            }
        }
        
        private void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }

            // Clearing the list drops this controller's references to its listeners.
            _uiListeners?.Clear();
        }
    }
}
