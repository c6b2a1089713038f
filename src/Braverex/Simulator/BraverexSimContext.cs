/*
 * Holds process-wide settings and runtime state as static properties, read and written directly by
 * the runner, LockstepManager and the simulation clock. Launch options such as world target, seed,
 * speed, fixed step, ports and status-file path sit alongside editor and world-selector choices
 * and the lockstep counters. Other code treats a SimulationSpeed of zero or less as run as fast as
 * possible, so the default of -1 selects that mode. LockstepCurrentTick is the basis of
 * deterministic simulated time, so changing it shifts every timestamp derived from the clock.
 */
using System.Collections.Generic;

namespace Braverex.Simulator
{
    /// <summary>
    /// Static context holding parsed command-line arguments for headless simulation.
    /// </summary>
    public static class BraverexSimContext
    {
        public enum RobotTypes
        {
            Default,
            AGV
        }

        /// <summary>
        /// Member order sets each name's underlying integer value, so inserting a member renumbers
        /// every member after it.
        /// </summary>
        public enum ModuleEnum 
        {
            RemoteControlModule,
            WebSocketRemoteControlModule,
            MessagingModule, 
            RemoteRobModule, 
            EmotionModule, 
            EmotionSoundModule,
            NoteGeneratorModule,
            SpeechProductionModule, 
            TouchModule, 
            VisionModule, 
            SensingModule, 
            PusherModule, 
            ObjectPusherModule, 
            LoggingModule,
            BoxPusherModule
        };

        public static string LoadedCustomWorld { get; set; }
        
        public static string LastSceneName { get; set; } = null;

        /// <summary>
        /// Nullable; null means no override was set.
        /// </summary>
        public static bool? RandomWorldModeOverride { get; set; } = null;

        public enum WorldTabs
        {
            STANDARD,
            CUSTOM
        }

        public static WorldTabs WorldSelectTab { get; set; } = WorldTabs.STANDARD;
        public static float WorldSelectorScrollValue { get; set; } = 1f;

        public static string EditorTemplate { get; set; } = "Base";
        public static string EditorFloorTemplate { get; set; } = "GRID";
        public static int EditorFloorWidth { get; set; } = 20;
        public static int EditorFloorHeight { get; set; } = 20;
        public static string EditorWorldName { get; set; } = "CustomWorld";
        /// <summary>
        /// Starts as an empty list, and the property setter can replace it.
        /// </summary>
        public static List<string> EditorSelectedRobots { get; set; } = new List<string>();

        /// <summary>
        /// True when simulation is launched in headless batch mode.
        /// </summary>
        public static bool IsHeadless { get; set; } = false;

        /// <summary>
        /// True when deterministic stepping is requested.
        /// </summary>
        public static bool DeterministicMode { get; set; } = false;

        /// <summary>
        /// Time scale multiplier (e.g. 1.0 for real-time, 50.0 for 50x speed).
        /// </summary>
        public static float SimulationSpeed { get; set; } = -1.0f;

        /// <summary>
        /// Fixed delta time for deterministic stepping (e.g., 0.02f for 50Hz).
        /// </summary>
        public static float FixedDeltaTime { get; set; } = 0.02f;

        /// <summary>
        /// Base TCP port for robot command streams.
        /// </summary>
        public static int BasePort { get; set; } = 40404;

        /// <summary>
        /// Base TCP port for secondary simulation streams.
        /// </summary>
        public static int SimBasePort { get; set; } = 50505;

        /// <summary>
        /// Logical instance identifier for multi-agent parallel training.
        /// </summary>
        public static int InstanceId { get; set; } = 0;

        /// <summary>
        /// Seed for deterministic sensor noise.
        /// </summary>
        public static int RandomSeed { get; set; } = 42;

        /// <summary>
        /// Configuration flag to disable all sensor noise.
        /// </summary>
        public static bool DisableSensorNoise { get; set; } = false;

        /// <summary>
        /// Boot target world name.
        /// </summary>
        public static string TargetWorld { get; set; } = "";

        /// <summary>
        /// Boot target custom world JSON path.
        /// </summary>
        public static string TargetCustomWorldPath { get; set; } = "";

        /// <summary>
        /// Explicit boot override of simpler physics mode.
        /// </summary>
        public static bool SimplerPhysicsOverride { get; set; } = true;

        /// <summary>
        /// Flag tracking whether simpler physics override was explicitly specified in CLI args.
        /// </summary>
        public static bool HasSimplerPhysicsOverride { get; set; } = false;

        /// <summary>
        /// Automatically terminates simulation after specified simulation seconds (zero or negative disables).
        /// </summary>
        public static float AutoQuitAfterSeconds { get; set; } = -1.0f;

        /// <summary>
        /// Active scene config override json string path.
        /// </summary>
        public static string SceneConfigOverrideJson { get; set; } = null;

        /// <summary>
        /// Instance status file path ("" if not requested).
        /// </summary>
        public static string StatusFilePath { get; set; } = "";

        /// <summary>
        /// True when pixel frame UDP streaming is requested.
        /// </summary>
        public static bool EnableCameraStream { get; set; } = false;

        // ======================================================================
        //  LOCKSTEP STEPPING (Zero-Latency Synchronous Stepping)
        // ======================================================================
        public static bool LockstepMode { get; set; } = false;
        /// <summary>
        /// Set by SetLockstep, Step, ResetEpisodeState and ResumeForBlockingCommand, and by
        /// HeadlessRunner when ticks run out with no pending work. The status file reports it as
        /// isPaused.
        /// </summary>
        public static bool LockstepPaused { get; set; } = false;
        /// <summary>
        /// Ticks still to run in the current step. HeadlessRunner decrements it on each unpaused
        /// fixed step, and any positive value makes the status STEPPING.
        /// </summary>
        public static int LockstepRemainingTicks { get; set; } = 0;
        /// <summary>
        /// Multiplied by FixedDeltaTime to give deterministic simulated time. ResetEpisodeState
        /// resets it to 0.
        /// </summary>
        public static long LockstepCurrentTick { get; set; } = 0;
        /// <summary>
        /// Size of the last requested step, kept alongside the countdown and zeroed on reset.
        /// </summary>
        public static int LockstepTargetTicks { get; set; } = 0;
        /// <summary>
        /// Echoed in STEP-COMPLETE; it defaults to the command's own id.
        /// </summary>
        public static int LockstepCurrentStepId { get; set; } = 0;
    }
}
