/*
 * Holds the lockstep control logic shared by remote command handlers and HeadlessRunner: it arms
 * tick counts, pauses and resumes Unity's clock, resets episodes and builds status messages. Step
 * and ExecuteStepCommand write the context's tick fields and time settings. HeadlessRunner then
 * counts those ticks down each fixed step and calls NotifyStepComplete. Every message goes out
 * through BroadcastStatus to whichever command modules are registered or can be found in the
 * scene. Module references are cached in static fields and looked up again by scene search when
 * empty. A rolling real-time window measures effective speed, and that value feeds both status
 * messages and the status file.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
using Braverex.Modules;
using Braverex.Modules.Commands;
using Braverex.Simulator;

namespace Braverex.Simulator
{
    public static class LockstepManager
    {
        private const string TAG = "LockstepManager";
        /// <summary>
        /// Same value as HeadlessRunner's idle cap. If the two differed, the runner would overwrite
        /// this one on its next paused frame.
        /// </summary>
        private const int IDLE_LOCKSTEP_FPS = 200;

        /// <summary>
        /// Cached modules are filled by the Register calls or lazily by the Get methods. Being
        /// static, they persist across scene loads until they are unregistered or destroyed.
        /// </summary>
        private static RemoteRobModule _cachedRobModule;
        private static BraverexFramework _cachedFramework;
        private static RemoteSimControl _cachedSimControl;
        private static RemoteControlModule _cachedRcModule;

        /// <summary>
        /// State of the effective-speed sampling window. A start time of 0 means no window has
        /// opened yet, and the last computed speed is returned between samples.
        /// </summary>
        private static double _speedWindowStartRealtime = 0.0;
        private static long _speedWindowStartTick = 0;
        private static float _lastEffectiveSpeed = 0f;

        // ---------------------------------------------------------------
        // MODULE REGISTRATION AND HELPERS
        // ---------------------------------------------------------------
        public static void RegisterRobModule(RemoteRobModule mod) { _cachedRobModule = mod; }
        /// <summary>
        /// Clears the cache only if the same instance is still cached, so a late unregister from an
        /// old module cannot drop a newer registration. The other Unregister methods follow the
        /// same rule.
        /// </summary>
        public static void UnregisterRobModule(RemoteRobModule mod) { if (_cachedRobModule == mod) _cachedRobModule = null; }

        public static void RegisterFramework(BraverexFramework fw) { _cachedFramework = fw; }
        public static void UnregisterFramework(BraverexFramework fw) { if (_cachedFramework == fw) _cachedFramework = null; }

        public static void RegisterSimControl(RemoteSimControl sc) { _cachedSimControl = sc; }
        public static void UnregisterSimControl(RemoteSimControl sc) { if (_cachedSimControl == sc) _cachedSimControl = null; }

        public static void RegisterRemoteControl(RemoteControlModule rc) { _cachedRcModule = rc; }
        public static void UnregisterRemoteControl(RemoteControlModule rc) { if (_cachedRcModule == rc) _cachedRcModule = null; }

        public static RemoteRobModule GetRobModule()
        {
            // Unity's overloaded null check also treats a destroyed cached object as null, so a
            // module removed along with its scene is searched for again. The result stays null
            // when no such object exists.
            if (_cachedRobModule == null) _cachedRobModule = UnityEngine.Object.FindAnyObjectByType<RemoteRobModule>();
            return _cachedRobModule;
        }

        public static BraverexFramework GetFramework()
        {
            if (_cachedFramework == null) _cachedFramework = UnityEngine.Object.FindAnyObjectByType<BraverexFramework>();
            return _cachedFramework;
        }

        public static RemoteSimControl GetSimControl()
        {
            if (_cachedSimControl == null) _cachedSimControl = UnityEngine.Object.FindAnyObjectByType<RemoteSimControl>();
            return _cachedSimControl;
        }

        public static RemoteControlModule GetRcModule()
        {
            if (_cachedRcModule == null) _cachedRcModule = UnityEngine.Object.FindAnyObjectByType<RemoteControlModule>();
            return _cachedRcModule;
        }

        /// <summary>
        /// Resets core state for a fresh episode reset (e.g. called on RESET-SIMULATION).
        /// </summary>
        public static void ResetEpisodeState(bool sendStatus = true)
        {
            // 1. Re-initialize simulation seed to restart deterministic stream
            if (BraverexSimContext.IsHeadless || BraverexSimContext.DeterministicMode || BraverexSimContext.LockstepMode)
            {
                // Reseeding here, as the runner does on scene load, makes every episode after a
                // reset draw the same random stream.
                UnityEngine.Random.InitState(BraverexSimContext.RandomSeed);
            }

            // 2. Reset tick counters
            BraverexSimContext.LockstepCurrentTick = 0;
            BraverexSimContext.LockstepRemainingTicks = 0;
            BraverexSimContext.LockstepTargetTicks = 0;

            // 3. Reset the robot module state
            var robMod = GetRobModule();
            if (robMod != null)
            {
                robMod.ResetModuleState();
            }

            // 4. Pause the lockstep scheduling
            if (BraverexSimContext.LockstepMode)
            {
                // Unlike SetLockstep, this leaves Time.fixedDeltaTime unchanged. It only freezes
                // the clock until the next Step.
                BraverexSimContext.LockstepPaused = true;
                Time.captureDeltaTime = BraverexSimContext.FixedDeltaTime;
                Time.timeScale = 0f;
                Application.targetFrameRate = IDLE_LOCKSTEP_FPS;
            }

            // 5. Sync physics transforms
            Physics.SyncTransforms();

            // 6. Send initial status to controller after reset
            if (sendStatus)
            {
                // With sendStatus false, the reset sends no LOCKSTEP-STATUS message.
                SendLockstepStatus();
            }
        }

        /// <summary>
        /// Toggles Lockstep Mode on/off.
        /// </summary>
        public static void SetLockstep(bool enabled)
        {
            // Called before any state changes, so a runner is present to apply the time settings
            // and count ticks.
            HeadlessBootstrapper.EnsureRunnerExists();

            BraverexSimContext.LockstepMode = enabled;

            if (enabled)
            {
                // Enabling lockstep also turns deterministic mode on, and the disable branch below
                // leaves it on.
                BraverexSimContext.DeterministicMode = true;
                BraverexSimContext.LockstepPaused = true;
                BraverexSimContext.LockstepRemainingTicks = 0;

                // Fixed delta time configuration
                Time.fixedDeltaTime = BraverexSimContext.FixedDeltaTime;
                Time.captureDeltaTime = BraverexSimContext.FixedDeltaTime;
                Time.timeScale = 0f;
                Application.targetFrameRate = IDLE_LOCKSTEP_FPS;

                Debug.Log($"[{TAG}] Lockstep Mode ENABLED. Physics paused at tick {BraverexSimContext.LockstepCurrentTick}.");
            }
            else
            {
                BraverexSimContext.LockstepPaused = false;
                BraverexSimContext.LockstepRemainingTicks = 0;
                // A capture delta of zero turns capture mode off and returns Unity to real frame
                // times. The frame cap becomes the platform default in headless runs and 60
                // otherwise.
                Time.captureDeltaTime = 0f;
                Time.timeScale = BraverexSimContext.SimulationSpeed > 0 ? BraverexSimContext.SimulationSpeed : 1.0f;
                Application.targetFrameRate = BraverexSimContext.IsHeadless ? -1 : 60;
                Debug.Log($"[{TAG}] Lockstep Mode DISABLED. Resumed timeScale={Time.timeScale}.");
            }

            // The controller is told the new lockstep state in both directions.
            SendLockstepStatus();
        }

        /// <summary>
        /// Calculates real-time effective speed multiple.
        /// </summary>
        public static float CalculateEffectiveSpeed()
        {
            double currentRealtime = Time.realtimeSinceStartupAsDouble;

            // The first call only opens the window and returns the previous speed, which is 0 at
            // startup.
            if (_speedWindowStartRealtime <= 0.0)
            {
                _speedWindowStartRealtime = currentRealtime;
                _speedWindowStartTick = BraverexSimContext.LockstepCurrentTick;
                return _lastEffectiveSpeed;
            }

            const double SPEED_SAMPLE_WINDOW_SECONDS = 0.35;
            double diffSec = currentRealtime - _speedWindowStartRealtime;
            // Speed is recomputed only after at least 0.35 s of real time. For example, 175 ticks
            // of 0.02 s over 0.35 s gives 3.5 / 0.35 = 10×.
            if (diffSec >= SPEED_SAMPLE_WINDOW_SECONDS)
            {
                long tickDiff = BraverexSimContext.LockstepCurrentTick - _speedWindowStartTick;
                // A negative tick difference, as after a reset zeroes the tick counter, keeps the
                // old speed but still restarts the window.
                if (diffSec > 0 && tickDiff >= 0)
                {
                    _lastEffectiveSpeed = (float)((tickDiff * BraverexSimContext.FixedDeltaTime) / diffSec);
                }
                _speedWindowStartRealtime = currentRealtime;
                _speedWindowStartTick = BraverexSimContext.LockstepCurrentTick;
            }

            return _lastEffectiveSpeed;
        }

        /// <summary>
        /// Updates the instance status/heartbeat file (JSON written via a temporary file).
        /// </summary>
        public static void UpdateStatusFile(string explicitState = null)
        {
            // An empty path means no status file was requested, so nothing is written and the
            // speed window is not advanced.
            if (string.IsNullOrEmpty(BraverexSimContext.StatusFilePath)) return;

            // Any failure in building or writing the file is swallowed, so a status write never
            // throws into the frame loop.
            try
            {
                // The speed window is shared with SendLockstepStatus and NotifyStepComplete, so
                // any caller may close a window that another one opened.
                float effectiveSpeed = CalculateEffectiveSpeed();
                string path = System.IO.Path.GetFullPath(BraverexSimContext.StatusFilePath);
                string dir = System.IO.Path.GetDirectoryName(path);
                // A relative path resolves against the working directory, and missing parent
                // folders are created.
                if (!string.IsNullOrEmpty(dir) && !System.IO.Directory.Exists(dir))
                {
                    System.IO.Directory.CreateDirectory(dir);
                }

                // State priority: an explicit value such as EXITED comes first, then STEPPING
                // while ticks remain, then ACTIVE or IDLE depending on pending robot work, and
                // FREE_RUN outside lockstep.
                string state = explicitState;
                if (state == null)
                {
                    if (BraverexSimContext.LockstepMode)
                    {
                        if (BraverexSimContext.LockstepRemainingTicks > 0)
                        {
                            state = "STEPPING";
                        }
                        else
                        {
                            bool hasWork = HasActiveWork();
                            state = hasWork ? "ACTIVE" : "IDLE";
                        }
                    }
                    else
                    {
                        state = "FREE_RUN";
                    }
                }

                int pid = 0;
                // If the process id cannot be read, pid stays 0 instead of the whole write being
                // dropped.
                try { pid = System.Diagnostics.Process.GetCurrentProcess().Id; } catch { }

                // Numbers are formatted with the invariant culture, so decimals use dots under any
                // locale. isPaused is true only while lockstep is on and paused.
                string json = "{" +
                    $"\"instanceId\":{BraverexSimContext.InstanceId}," +
                    $"\"pid\":{pid}," +
                    $"\"tick\":{BraverexSimContext.LockstepCurrentTick}," +
                    "\"simTime\":" + BraverexSimTime.CurrentTimeSeconds.ToString("F2", CultureInfo.InvariantCulture) + "," +
                    "\"realTime\":" + Time.realtimeSinceStartup.ToString("F2", CultureInfo.InvariantCulture) + "," +
                    "\"effectiveSpeed\":" + effectiveSpeed.ToString("F1", CultureInfo.InvariantCulture) + "," +
                    "\"targetSpeed\":" + BraverexSimContext.SimulationSpeed.ToString("F1", CultureInfo.InvariantCulture) + "," +
                    "\"asFastAsPossible\":" + (BraverexSimContext.SimulationSpeed <= 0f ? "true" : "false") + "," +
                    "\"isPaused\":" + ((BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) ? "true" : "false") + "," +
                    "\"status\":\"" + state + "\"," +
                    $"\"robotPort\":{BraverexSimContext.BasePort}," +
                    $"\"simPort\":{BraverexSimContext.SimBasePort}," +
                    $"\"timestamp\":{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}" +
                    "}";

                // The JSON is written completely to a .tmp file before it replaces the old file,
                // so the file at the final path is never half-written.
                string tempPath = path + ".tmp";
                System.IO.File.WriteAllText(tempPath, json);
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                System.IO.File.Move(tempPath, path);
            }
            catch
            {
            }
        }

        public static void WriteStatusFileOnExit()
        {
            UpdateStatusFile("EXITED");
        }

        /// <summary>
        /// Returns the Application.targetFrameRate needed when
        /// actively stepping or waking up.
        /// </summary>
        public static int GetActiveSteppingFrameRate()
        {
            // Returns -1 (Unity's platform default) in headless runs or at as-fast-as-possible
            // speed. Otherwise the rate is ticks per real second: speed 1 with a 0.02 s step gives
            // 50, and speed 0.5 is raised to 1 and so also gives 50, which is the floor.
            if (BraverexSimContext.IsHeadless || BraverexSimContext.SimulationSpeed <= 0f) return -1;
            float speed = Mathf.Max(1f, BraverexSimContext.SimulationSpeed);
            return Mathf.Max(50, Mathf.RoundToInt(speed / BraverexSimContext.FixedDeltaTime));
        }

        public static bool HasActiveWork()
        {
            // Without a robot module there is never pending work, so lockstep pauses as soon as
            // its ticks run out.
            var robMod = GetRobModule();
            if (robMod == null) return false;
            return robMod.HasActiveWork;
        }

        /// <summary>
        /// Prepares Unity scheduling for a command that must be fulfilled indefinitely
        /// while TCP handler thread is blocked, e.g. BLOCK-MOVEMENT or BLOCK-ROTATE.
        /// </summary>
        public static void ResumeForBlockingCommand()
        {
            // Outside lockstep the clock already runs freely, so nothing changes.
            if (!BraverexSimContext.LockstepMode) return;

            HeadlessBootstrapper.EnsureRunnerExists();
            // Unpauses without arming any ticks. HeadlessRunner then takes its no-ticks branch,
            // keeps stepping only while the robot module reports work, and pauses once the work is
            // done.
            BraverexSimContext.LockstepPaused = false;
            Time.fixedDeltaTime = BraverexSimContext.FixedDeltaTime;
            Time.captureDeltaTime = BraverexSimContext.FixedDeltaTime;
            Time.timeScale = 1f;
            Application.targetFrameRate = GetActiveSteppingFrameRate();
        }

        /// <summary>
        /// Schedules N physics ticks.
        /// </summary>
        public static void Step(int ticks, int stepId = 0)
        {
            // A count of zero or less becomes a single tick.
            if (ticks <= 0) ticks = 1;

            HeadlessBootstrapper.EnsureRunnerExists();

            var rcMod = GetRcModule();
            if (rcMod != null)
            {
                // Pending remote-control commands are processed before the ticks are armed, so
                // their effects are in place for the first tick.
                rcMod.ProcessCommands();
            }

            // Stepping turns lockstep on even if it was off, without the logging and status
            // message that SetLockstep sends.
            BraverexSimContext.LockstepMode = true;
            BraverexSimContext.DeterministicMode = true;
            // The runner decrements the remaining count, while the target keeps the size of the
            // request.
            BraverexSimContext.LockstepRemainingTicks = ticks;
            BraverexSimContext.LockstepTargetTicks = ticks;
            // Echoed back in STEP-COMPLETE, so the controller can match each completion to its
            // request.
            BraverexSimContext.LockstepCurrentStepId = stepId;
            BraverexSimContext.LockstepPaused = false;

            Time.fixedDeltaTime = BraverexSimContext.FixedDeltaTime;
            Time.captureDeltaTime = BraverexSimContext.FixedDeltaTime;
            Time.timeScale = 1f;
            Application.targetFrameRate = GetActiveSteppingFrameRate();
        }

        /// <summary>
        /// Parses step parameters from a Command, including optional inline action.
        /// </summary>
        public static void ExecuteStepCommand(Command c)
        {
            // Defaults are one tick and the command's own id as the step id.
            int ticks = 1;
            int stepId = c.Id;

            if (c.Parameters != null)
            {
                // Only the first of ticks, time and duration that is present and parses is used.
                // Time and duration are seconds divided by the current fixed step: time 0.1 at
                // 0.02 s gives 5 ticks, and 0.001 rounds to 0 and is raised to 1.
                if (c.Parameters.ContainsKey("ticks") && int.TryParse(c.Parameters["ticks"], out int t))
                {
                    // A parsed value of 0 or less is raised to 1 later by Step.
                    ticks = t;
                }
                else if (c.Parameters.ContainsKey("time") && float.TryParse(c.Parameters["time"], NumberStyles.Float, CultureInfo.InvariantCulture, out float tm))
                {
                    ticks = Mathf.Max(1, Mathf.RoundToInt(tm / Time.fixedDeltaTime));
                }
                else if (c.Parameters.ContainsKey("duration") && float.TryParse(c.Parameters["duration"], NumberStyles.Float, CultureInfo.InvariantCulture, out float dur))
                {
                    ticks = Mathf.Max(1, Mathf.RoundToInt(dur / Time.fixedDeltaTime));
                }

                if (c.Parameters.ContainsKey("stepId") && int.TryParse(c.Parameters["stepId"], out int sid))
                {
                    stepId = sid;
                }

                // Inline action execution (fused speed update)
                if (c.Parameters.ContainsKey("action") || c.Parameters.ContainsKey("lspeed") || c.Parameters.ContainsKey("rspeed"))
                {
                    // Speeds are set before Step arms the ticks, so the first tick already runs
                    // with them. An action key alone still sets both sides, to 0.
                    ApplyInlineAction(c.Parameters);
                }
            }

            // Runs even when there are no parameters, giving a one-tick step.
            Step(ticks, stepId);
        }

        private static void ApplyInlineAction(Dictionary<string, string> par)
        {
            var robMod = GetRobModule();
            if (robMod != null)
            {
                // A side that is missing from the parameters, or fails to parse, is set to 0.
                // Parsed values are truncated toward zero, so 12.9 becomes 12 and -3.7 becomes -3.
                int newL = 0, newR = 0;
                if (par.ContainsKey("lspeed")) { float.TryParse(par["lspeed"], NumberStyles.Float, CultureInfo.InvariantCulture, out float lf); newL = (int)Math.Truncate(lf); }
                if (par.ContainsKey("rspeed")) { float.TryParse(par["rspeed"], NumberStyles.Float, CultureInfo.InvariantCulture, out float rf); newR = (int)Math.Truncate(rf); }
                robMod.DirectSetSpeed(newL, newR);
            }
        }

        /// <summary>
        /// Sends lockstep telemetry status response to the controller.
        /// </summary>
        public static void SendLockstepStatus()
        {
            float effectiveSpeed = CalculateEffectiveSpeed();
            Status s = new Status("LOCKSTEP-STATUS");
            // Booleans are written with bool.ToString, so they read True or False.
            s.PutContents("enabled", BraverexSimContext.LockstepMode.ToString());
            s.PutContents("paused", BraverexSimContext.LockstepPaused.ToString());
            s.PutContents("remainingTicks", BraverexSimContext.LockstepRemainingTicks.ToString());
            s.PutContents("currentTick", BraverexSimContext.LockstepCurrentTick.ToString());
            s.PutContents("effectiveSpeed", effectiveSpeed.ToString("F1", CultureInfo.InvariantCulture));
            s.PutContents("simTime", BraverexSimTime.CurrentTimeSeconds.ToString("F2", CultureInfo.InvariantCulture));
            s.PutContents("realTime", Time.realtimeSinceStartup.ToString("F2", CultureInfo.InvariantCulture));
            // Reported time scale: 0 while lockstep is paused, the measured effective speed in
            // as-fast-as-possible mode, and the configured speed otherwise.
            float displayTimeScale = (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused)
                ? 0f
                : (BraverexSimContext.SimulationSpeed <= 0f ? effectiveSpeed : BraverexSimContext.SimulationSpeed);
            s.PutContents("timeScale", displayTimeScale.ToString("F2", CultureInfo.InvariantCulture));
            s.PutContents("fixedDeltaTime", BraverexSimContext.FixedDeltaTime.ToString("F4", CultureInfo.InvariantCulture));
            s.PutContents("seed", BraverexSimContext.RandomSeed.ToString());
            s.PutContents("asFastAsPossible", (BraverexSimContext.SimulationSpeed <= 0f).ToString());

            BroadcastStatus(s);
        }

        /// <summary>
        /// Sends a STEP-COMPLETE notification to the controller.
        /// </summary>
        public static void NotifyStepComplete()
        {
            Status s = new Status("STEP-COMPLETE");
            s.PutContents("stepId", BraverexSimContext.LockstepCurrentStepId.ToString());
            s.PutContents("tick", BraverexSimContext.LockstepCurrentTick.ToString());
            // In deterministic runs, both the millisecond and the seconds values come from the
            // same tick-based clock.
            s.PutContents("simTimeMillis", BraverexSimTime.CurrentTimeMillis.ToString());
            s.PutContents("simTime", BraverexSimTime.CurrentTimeSeconds.ToString("F4", CultureInfo.InvariantCulture));
            s.PutContents("effectiveSpeed", CalculateEffectiveSpeed().ToString("F1", CultureInfo.InvariantCulture));

            // Robot pose
            BraverexFramework fw = GetFramework();
            // Pose fields appear only when a framework object is found. Euler angles are in
            // degrees from 0 to 360, with yaw about the vertical y axis.
            if (fw != null)
            {
                Vector3 pos = fw.transform.position;
                Vector3 rot = fw.transform.eulerAngles;
                s.PutContents("x", pos.x.ToString("F6", CultureInfo.InvariantCulture));
                s.PutContents("y", pos.y.ToString("F6", CultureInfo.InvariantCulture));
                s.PutContents("z", pos.z.ToString("F6", CultureInfo.InvariantCulture));
                s.PutContents("yaw", rot.y.ToString("F4", CultureInfo.InvariantCulture));
                s.PutContents("pitch", rot.x.ToString("F4", CultureInfo.InvariantCulture));
                s.PutContents("roll", rot.z.ToString("F4", CultureInfo.InvariantCulture));
            }

            // Action queue diagnostics
            RemoteRobModule robMod = GetRobModule();
            // Queue diagnostics are likewise left out when no robot module exists.
            if (robMod != null)
            {
                s.PutContents("actionQueueSize", robMod.GetQueueCount().ToString());
                s.PutContents("hasActiveAction", robMod.HasActiveAction().ToString());
            }

            BroadcastStatus(s);
        }

        /// <summary>
        /// Delivers a status message to all active command channels.
        /// </summary>
        public static void BroadcastStatus(Status status)
        {
            // Delivered to both channels when both exist. Each call has its own try block, so an
            // exception in one channel is logged as a warning and does not stop delivery to the
            // other.
            if (status == null) return;

            RemoteSimControl simCtrl = GetSimControl();
            if (simCtrl != null)
            {
                try { simCtrl.PostStatus(status); }
                catch (Exception e) { Debug.LogWarning($"[{TAG}] Error posting status to RemoteSimControl: {e.Message}"); }
            }

            RemoteControlModule rcMod = GetRcModule();
            if (rcMod != null)
            {
                try { rcMod.PostStatus(status); }
                catch (Exception e) { Debug.LogWarning($"[{TAG}] Error posting status to RemoteControlModule: {e.Message}"); }
            }
        }
    }
}
