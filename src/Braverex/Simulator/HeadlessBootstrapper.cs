using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Globalization;
using System.IO;
using UnityEngine.Rendering;
using UnityEngine.Events;

namespace Braverex.Simulator
{
    public static class HeadlessBootstrapper
    {
        private static bool _initialized = false;
        /// <summary>Lockstep/headless requested on the command line (explicitly applied after any scene load).</summary>
        private static bool _cliLockstepSpecified = false;
        /// <summary>Real-time (free-run) mode requested on the command line.</summary>
        private static bool _cliFreeRunSpecified = false;

        /// <summary>Idle frame cap while in lockstep waiting for a tick (graceful Stop).</summary>
        private const int IDLE_LOCKSTEP_FPS = 200;

        /// <summary>True for scenes the simulator can load standalone (main
        /// menu, options, the world select screens, the custom-world editor)
        /// &mdash; i.e. NOT a gameplay scene that requires a chosen world and
        /// connected robots. Used to keep the persisted lockstep preference
        /// from force-enabling deterministic stepping on those scenes.</summary>
        public static bool IsMenuOrEditorScene(string sceneName) {
            return sceneName == "MainMenu"
                || sceneName == "Options"
                || sceneName == "WorldSelect"
                || sceneName == "WorldSelect_Dynamic"
                || sceneName == "CustomWorldEditor";
        }

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void OnBeforeSceneLoad() {
            if (_initialized) return;
            _initialized = true;

            // Register scene loaded callback
            SceneManager.sceneLoaded += OnSceneLoaded;
            
            // Parse args & detect batchmode
            ParseCommandLineArguments();
            
            // Apply physics and time configuration defaults
            ApplyDeterminismAndPerformanceSettings();
        }

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        private static void OnAfterSceneLoad() {
            EnsureRunnerExists();
        }

        public static void EnsureRunnerExists() {
            // When running headless/lockstep, we add the robust HeadlessRunner hook.
            if (BraverexSimContext.IsHeadless || BraverexSimContext.LockstepMode || BraverexSimContext.DeterministicMode ||
                !string.IsNullOrEmpty(BraverexSimContext.TargetWorld) || 
                !string.IsNullOrEmpty(BraverexSimContext.TargetCustomWorldPath) || 
                BraverexSimContext.AutoQuitAfterSeconds > 0f) {
                
                if (GameObject.Find("BraverexHeadlessManager") == null) {
                    var runnerObject = new GameObject("BraverexHeadlessManager");
                    UnityEngine.Object.DontDestroyOnLoad(runnerObject);

                    // Add the cheap, early-running frame-sync component (executes lockstep gating).
                    runnerObject.AddComponent<HeadlessTickStarter>();

                    // Add main HeadlessRunner (loads scenes/worlds, scene config, evaluates events).
                    runnerObject.AddComponent<HeadlessRunner>();
                }
            }
        }

        /// <summary>
        /// Invoked by Unity after a scene (Main, MainMenu...) has completely loaded.
        /// </summary>
        private static void OnSceneLoaded(Scene scene, LoadSceneMode mode) {
            if (BraverexSimContext.IsHeadless) {
                // Headless Camera Stream: cull the static scene cameras, keeping the robot cameras rendering.
                if (BraverexSimContext.EnableCameraStream) {
                    ConfigureHeadlessCameras();
                }
                // Reset tick counters & actuator states for a fresh, deterministic episode
                LockstepManager.ResetEpisodeState(false);
            } else {
                // UI / authoring scenes: the user's persisted preferences must NOT
                // switch the simulator into lockstep, or it freezes with no
                // connected clients and no visible cause.
                if (IsMenuOrEditorScene(scene.name)) {
                    // Restore real-time stepping on these scenes.
                    BraverexSimContext.LockstepMode = false;
                    BraverexSimContext.DeterministicMode = false;
                    BraverexSimContext.LockstepPaused = false;
                    Time.captureDeltaTime = 0f;
                    Time.timeScale = 1f;
                    Application.targetFrameRate = -1;
                    return;
                }

                // Persisted user preference from the Options "True Deterministic Time" toggle.
                bool trueDeterministicPreference =
                    PlayerPrefs.GetInt("TrueDeterministicMode", 0) == 1;

                bool enableLockstep = _cliLockstepSpecified
                    || (!_cliFreeRunSpecified && trueDeterministicPreference);

                if (enableLockstep) {
                    BraverexSimContext.LockstepMode = true;
                    BraverexSimContext.DeterministicMode = true;

                    // Environment determinism requires no Gaussian proximity noise
                    BraverexSimContext.DisableSensorNoise = true;

                    // Apply environment physics preference (Fast vs Realistic) from user preferences
                    BraverexSimContext.SimplerPhysicsOverride =
                        PlayerPrefs.GetInt("SimplerRobotPhysics", 0) == 1;
                    BraverexSimContext.HasSimplerPhysicsOverride = true;

                    // Apply timing gates (captureDeltaTime, vSync/targetFrame caps)
                    ApplyDeterminismAndPerformanceSettings();

                    // Spawn BraverexHeadlessManager early, not waiting for a client to connect.
                    EnsureRunnerExists();

                    // Reset ticks & actuator state for a fresh, deterministic episode
                    LockstepManager.ResetEpisodeState(false);
                } else {
                    // Back to real-time simulation.
                    BraverexSimContext.LockstepMode = false;
                    BraverexSimContext.DeterministicMode = false;
                    BraverexSimContext.LockstepPaused = false;
                    BraverexSimContext.DisableSensorNoise = false;
                    BraverexSimContext.HasSimplerPhysicsOverride = false;

                    Time.captureDeltaTime = 0f;
                    Time.timeScale = 1f;
                    Application.targetFrameRate = -1;
                }
            }
        }

        /// <summary>
        /// Scene configuration: disables all main menu / static scene cameras (avoid CPU overhead)
        /// while preserving the robot's internal smartphoneCamera(s) to render frames for streaming.
        /// </summary>
        public static void ConfigureHeadlessCameras() {
            if (!BraverexSimContext.IsHeadless || !BraverexSimContext.EnableCameraStream) {
                return;
            }

            // Cull the main camera if it exists
            if (Camera.main != null) {
                Camera.main.cullingMask = 0;
            }

            // Find all other Camera components in the scene (e.g. MenuCamera, dev cameras, etc.)
            var allCameras = UnityEngine.Object.FindObjectsByType<Camera>(FindObjectsSortMode.None);
            foreach (var cam in allCameras) {
                if (cam != null && cam.targetTexture == null && cam != Camera.main) {
                    cam.cullingMask = 0; // Cull all static scene cameras
                }
            }

            Debug.Log("[HeadlessBootstrapper] Headless Camera Stream ENABLED: Main scene cameras culled to 0 layers; robot smartphoneCamera active.");
        }

        /// <summary>
        /// Parses the command line to configure headless run overrides.
        /// </summary>
        public static void ParseCommandLineArguments(string[] args = null) {
            bool freeRunSpecified = false;
            bool noiseCliSpecified = false;

            // Detect batch mode
            if (Application.isBatchMode || SystemInfo.graphicsDeviceType == GraphicsDeviceType.Null) {
                BraverexSimContext.IsHeadless = true;
                BraverexSimContext.DeterministicMode = true;
                BraverexSimContext.LockstepMode = true;
                BraverexSimContext.LockstepPaused = true;

                // Environment determinism: headless defaults off Gaussian proximity noise
                // (explicit -enableNoise / -noNoise overrides).
                BraverexSimContext.DisableSensorNoise = true;

                // Headless runs default to the simpler physics path; -realisticPhysics opts back out.
                BraverexSimContext.SimplerPhysicsOverride = true;
                BraverexSimContext.HasSimplerPhysicsOverride = true;

                BraverexSimContext.SimulationSpeed = -1f; // AsFastAsPossible / lockstep run
            }

            // Command-line processing
            if (args == null) {
                args = Environment.GetCommandLineArgs();
            }

            bool portSpecified = false;
            bool simPortSpecified = false;
            for (int i = 0; i < args.Length; i++) {
                string arg = args[i].TrimStart('-');

                if (string.Equals(arg, "headless", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.IsHeadless = true;
                    BraverexSimContext.DeterministicMode = true;
                    BraverexSimContext.SimulationSpeed = -1f;   // AsFastAsPossible / lockstep run
                    if (!freeRunSpecified) {
                        BraverexSimContext.LockstepMode = true;
                        BraverexSimContext.LockstepPaused = true;
                    }
                    if (!noiseCliSpecified) {
                        BraverexSimContext.DisableSensorNoise = true;
                    }
                }
                else if (string.Equals(arg, "lockstep", StringComparison.OrdinalIgnoreCase)) {
                    _cliLockstepSpecified = true;
                    BraverexSimContext.LockstepMode = true;
                    BraverexSimContext.LockstepPaused = true;
                    BraverexSimContext.DeterministicMode = true;
                    if (!noiseCliSpecified) {
                        BraverexSimContext.DisableSensorNoise = true;
                    }
                }
                else if (string.Equals(arg, "freeRun", StringComparison.OrdinalIgnoreCase) || string.Equals(arg, "noLockstep", StringComparison.OrdinalIgnoreCase)) {
                    freeRunSpecified = true;
                    _cliFreeRunSpecified = true;
                    BraverexSimContext.LockstepMode = false;
                    BraverexSimContext.LockstepPaused = false;
                }
                else if (string.Equals(arg, "deterministic", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.DeterministicMode = true;
                }
                else if (string.Equals(arg, "noNoise", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.DisableSensorNoise = true;
                }
                else if (string.Equals(arg, "enableNoise", StringComparison.OrdinalIgnoreCase) || string.Equals(arg, "noise", StringComparison.OrdinalIgnoreCase)) {
                    noiseCliSpecified = true;
                    BraverexSimContext.DisableSensorNoise = false;
                }
                else if (string.Equals(arg, "simplerPhysics", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(arg, "simplifiedPhysics", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(arg, "simplePhysics", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.SimplerPhysicsOverride = true;
                    BraverexSimContext.HasSimplerPhysicsOverride = true;
                }
                else if (string.Equals(arg, "realisticPhysics", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(arg, "complexPhysics", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.SimplerPhysicsOverride = false;
                    BraverexSimContext.HasSimplerPhysicsOverride = true;
                }
                else if (string.Equals(arg, "randomMode", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(arg, "randomWorld", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(arg, "random", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.RandomWorldModeOverride = true;
                }
                else if (string.Equals(arg, "noRandomMode", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(arg, "staticWorld", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.RandomWorldModeOverride = false;
                }
                else if (string.Equals(arg, "sceneConfig", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        BraverexSimContext.SceneConfigOverrideJson = args[++i];
                    }
                }
                else if (string.Equals(arg, "sceneConfigFile", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        string path = args[++i];
                        if (File.Exists(path)) {
                            BraverexSimContext.SceneConfigOverrideJson = File.ReadAllText(path);
                        } else {
                            Debug.LogError($"[HeadlessBootstrapper] Scene config file not found: {path}");
                        }
                    }
                }
                else if (string.Equals(arg, "world", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        BraverexSimContext.TargetWorld = args[++i];
                    }
                }
                else if (string.Equals(arg, "customWorld", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        BraverexSimContext.TargetCustomWorldPath = args[++i];
                        BraverexSimContext.LoadedCustomWorld = BraverexSimContext.TargetCustomWorldPath;
                    }
                }
                else if (string.Equals(arg, "seed", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        if (int.TryParse(args[++i], out int parsedSeed)) {
                            BraverexSimContext.RandomSeed = parsedSeed;
                        }
                    }
                }
                else if (string.Equals(arg, "port", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        if (int.TryParse(args[++i], out int p)) {
                            BraverexSimContext.BasePort = p;
                            portSpecified = true;
                        }
                    }
                }
                else if (string.Equals(arg, "simPort", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        if (int.TryParse(args[++i], out int p)) {
                            BraverexSimContext.SimBasePort = p;
                            simPortSpecified = true;
                        }
                    }
                }
                else if (string.Equals(arg, "instance", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        if (int.TryParse(args[++i], out int instanceId)) {
                            BraverexSimContext.InstanceId = instanceId;
                        }
                    }
                }
                else if (string.Equals(arg, "speed", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        string val = args[++i];
                        if (string.Equals(val, "max", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(val, "unlimited", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(val, "fastest", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(val, "uncapped", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(val, "asfastaspossible", StringComparison.OrdinalIgnoreCase)) {
                            BraverexSimContext.SimulationSpeed = -1f;
                        } else if (float.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out float parsedSpeed)) {
                            BraverexSimContext.SimulationSpeed = parsedSpeed;
                        }
                    }
                }
                else if (string.Equals(arg, "asFastAsPossible", StringComparison.OrdinalIgnoreCase)
                         || string.Equals(arg, "maxSpeed", StringComparison.OrdinalIgnoreCase)
                         || string.Equals(arg, "uncapped", StringComparison.OrdinalIgnoreCase)
                         || string.Equals(arg, "noSpeedLimit", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.SimulationSpeed = -1f;
                }
                else if (string.Equals(arg, "cameraStream", StringComparison.OrdinalIgnoreCase)
                         || string.Equals(arg, "enableCameraStream", StringComparison.OrdinalIgnoreCase)
                         || string.Equals(arg, "streamCamera", StringComparison.OrdinalIgnoreCase)
                         || string.Equals(arg, "videoStream", StringComparison.OrdinalIgnoreCase)) {
                    BraverexSimContext.EnableCameraStream = true;
                }
                else if (string.Equals(arg, "statusFile", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        BraverexSimContext.StatusFilePath = args[++i];
                    }
                }
                else if (string.Equals(arg, "statusDir", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        BraverexSimContext.StatusFilePath = System.IO.Path.Combine(args[++i], $"sim_instance_{BraverexSimContext.InstanceId}.status");
                    }
                }
                else if (string.Equals(arg, "fixedDeltaTime", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        if (float.TryParse(args[++i], NumberStyles.Float, CultureInfo.InvariantCulture, out float parsedDelta)) {
                            BraverexSimContext.FixedDeltaTime = parsedDelta;
                        }
                    }
                }
                else if (string.Equals(arg, "quitAfter", StringComparison.OrdinalIgnoreCase)) {
                    if (i + 1 < args.Length) {
                        if (float.TryParse(args[++i], NumberStyles.Float, CultureInfo.InvariantCulture, out float parsedQuit)) {
                            BraverexSimContext.AutoQuitAfterSeconds = parsedQuit;
                        }
                    }
                }
            }

            // Apply instance-dependent automatic port resolutions if not manually specified
            if (BraverexSimContext.InstanceId > 0) {
                if (!portSpecified) {
                    BraverexSimContext.BasePort = 40404 + (BraverexSimContext.InstanceId - 1) * 10;
                }
                if (!simPortSpecified) {
                    BraverexSimContext.SimBasePort = 50505 + (BraverexSimContext.InstanceId - 1) * 10;
                }
                if (string.IsNullOrEmpty(BraverexSimContext.StatusFilePath)) {
                    BraverexSimContext.StatusFilePath = $"logs/sim_instance_{BraverexSimContext.InstanceId}.status";
                }
            }
        }

        /// <summary>
        /// Applies core engine timing and physics solver tuning for deterministic outcomes and high speedups.
        /// </summary>
        public static void ApplyDeterminismAndPerformanceSettings() {
            // 1. Core RNG Seed
            if (BraverexSimContext.IsHeadless || BraverexSimContext.DeterministicMode || BraverexSimContext.LockstepMode) {
                UnityEngine.Random.InitState(BraverexSimContext.RandomSeed);
            }

            // 2. Physics Engine Optimization & Determinism
            Physics.reuseCollisionCallbacks = true;
            Physics.defaultSolverIterations = 10;
            Physics.defaultSolverVelocityIterations = 10;

            // 3. FIXED TIMESTEP (Overridable via CLI)
            Time.fixedDeltaTime = BraverexSimContext.FixedDeltaTime;

            // Lockstep / headless: freeze the clock between ticks (tick budget = dt).
            if (BraverexSimContext.LockstepMode) {
                Time.captureDeltaTime = BraverexSimContext.FixedDeltaTime;
                Time.timeScale = 0f;
                BraverexSimContext.LockstepPaused = true;
                // Idle cap so Unity stays responsive for Stop/Quit between ticks
                Application.targetFrameRate = IDLE_LOCKSTEP_FPS;
                QualitySettings.vSyncCount = 0;
            } else if (BraverexSimContext.IsHeadless || BraverexSimContext.DeterministicMode) {
                // AsFastAsPossible maps to a very high uncapped time scale.
                Time.captureDeltaTime = 0f;
                Time.timeScale = BraverexSimContext.SimulationSpeed <= 0f ? 100f : BraverexSimContext.SimulationSpeed;
                // Run as fast as Unity allows (headless has no display anyway)
                Application.targetFrameRate = -1;
                QualitySettings.vSyncCount = 0;
            }

            string speedLabel = BraverexSimContext.SimulationSpeed <= 0f
                ? "AsFastAsPossible (uncapped)" : $"{BraverexSimContext.SimulationSpeed}x";
            Debug.Log($"[HeadlessBootstrapper] Initialized: IsHeadless={BraverexSimContext.IsHeadless}, " +
                      $"Deterministic={BraverexSimContext.DeterministicMode}, Lockstep={BraverexSimContext.LockstepMode}, " +
                      $"Speed={speedLabel}, FixedDeltaTime={BraverexSimContext.FixedDeltaTime}s, " +
                      $"Seed={BraverexSimContext.RandomSeed}, BasePort={BraverexSimContext.BasePort}, SimBasePort={BraverexSimContext.SimBasePort}, " +
                      $"SimplerPhysics={BraverexSimContext.SimplerPhysicsOverride}, DisableSensorNoise={BraverexSimContext.DisableSensorNoise}, " +
                      $"EnableCameraStream={BraverexSimContext.EnableCameraStream}, " +
                      $"RandomMode={BraverexSimContext.RandomWorldModeOverride}, TargetWorld={BraverexSimContext.TargetWorld}, " +
                      $"CustomWorld={BraverexSimContext.TargetCustomWorldPath}, AutoQuitAfterSeconds={BraverexSimContext.AutoQuitAfterSeconds}s");
        }
    }

    /// <summary>
    /// Runs before all default behaviours. While lockstep is paused between ticks it skips the
    /// fixed step; otherwise it advances the tick counter and processes queued robot commands.
    /// </summary>
    [DefaultExecutionOrder(-2000)]
    public class HeadlessTickStarter : MonoBehaviour
    {
        void FixedUpdate() {
            // Lockstep gate: skip whole simulation frames while paused between commanded ticks
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) {
                return;
            }
            BraverexSimContext.LockstepCurrentTick++;

            // Process communications at the start of the simulation step
            LockstepManager.GetRcModule()?.ProcessCommands();
        }
    }
}
