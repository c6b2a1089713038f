/*
 * Sets Unity's clock every frame from the shared simulation flags. In lockstep, each frame is held
 * to one fixed step, and the frame cap switches between an idle value and a stepping value. In
 * headless or deterministic free run, the time scale is raised and the fixed cap is lifted.
 * FixedUpdate counts down the ticks armed by LockstepManager.Step, pauses when they run out and
 * nothing is pending, and reports completion back through LockstepManager. The component also
 * writes the status file on a real-time timer, quits once a target simulated duration is reached,
 * and on start loads the requested world scene once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Braverex.Simulator.UI;

namespace Braverex.Simulator
{
    /// <summary>
    /// The high execution order makes Unity run this component's Update and FixedUpdate after
    /// components with the default order of 0, so its countdown and time-scale changes come after
    /// their work for that frame or tick.
    /// </summary>
    [DefaultExecutionOrder(10000)]
    public class HeadlessRunner : MonoBehaviour
    {
        /// <summary>
        /// Set just before a scene load so that a second call cannot start another load.
        /// </summary>
        private bool _sceneTransitionRequested = false;

        /// <summary>
        /// Frame cap while lockstep is paused: frames, and with them the status-file timer in
        /// Update, keep running at a bounded rate instead of stopping or spinning at full speed.
        /// </summary>
        private const int IDLE_LOCKSTEP_FPS = 200;

        /// <summary>
        /// Accumulates unscaled seconds, so status writes keep their pace even while timeScale is
        /// 0.
        /// </summary>
        private float _statusFileTimer = 0f;

        private void Start()
        {
            // Once the requested scene is active, the scene-name checks make this call a no-op.
            CheckSceneTransition();
        }
        
        private void OnApplicationQuit()
        {
            // Writes a final status whose state is EXITED, overriding the state that would
            // otherwise be computed.
            LockstepManager.WriteStatusFileOnExit();
        }

        private void Update()
        {
            if (BraverexSimContext.LockstepMode)
            {
                // captureDeltaTime makes every frame advance game time by exactly this amount,
                // whatever the wall-clock time. With timeScale 1 a frame therefore carries one
                // fixed step, and the frame rate alone sets real-time speed. The check avoids
                // reassigning the value every frame.
                if (Time.captureDeltaTime != BraverexSimContext.FixedDeltaTime)
                {
                    Time.captureDeltaTime = BraverexSimContext.FixedDeltaTime;
                }

                // A pause from the UI holds the simulation the same way a lockstep pause does, but
                // it never touches LockstepPaused.
                bool isUiPausedOrMenuOpened = UIController.instance != null && UIController.instance.simulationPaused;
                if (BraverexSimContext.LockstepPaused || isUiPausedOrMenuOpened)
                {
                    if (Time.timeScale != 0f)
                    {
                        Time.timeScale = 0f;
                    }
                    // Paused frames still run at the idle cap rather than stopping, so the status
                    // write below keeps happening.
                    if (Application.targetFrameRate != IDLE_LOCKSTEP_FPS)
                    {
                        Application.targetFrameRate = IDLE_LOCKSTEP_FPS;
                    }
                }
                else
                {
                    if (Time.timeScale != 1f)
                    {
                        Time.timeScale = 1f;
                    }
                    // In this branch the frame rate equals ticks per real second. For example,
                    // speed 2 with a 0.02 s step gives 100 frames per second, about twice real
                    // time.
                    int steppingFrameRate = LockstepManager.GetActiveSteppingFrameRate();
                    if (Application.targetFrameRate != steppingFrameRate)
                    {
                        Application.targetFrameRate = steppingFrameRate;
                    }
                }
            }
            else if (BraverexSimContext.IsHeadless || BraverexSimContext.DeterministicMode)
            {
                // A speed of zero or less means as fast as possible and becomes a 100× time scale.
                // A targetFrameRate of -1 makes Unity use its platform default instead of a fixed
                // cap.
                float targetTimeScale = BraverexSimContext.SimulationSpeed <= 0f ? 100f : BraverexSimContext.SimulationSpeed;
                if (Time.timeScale != targetTimeScale)
                {
                    Time.timeScale = targetTimeScale;
                }
                if (Application.targetFrameRate != -1)
                {
                    Application.targetFrameRate = -1;
                }
            }

            // Periodically write status file (e.g. every 350ms)
            _statusFileTimer += Time.unscaledDeltaTime;
            // The timer resets to zero instead of subtracting 0.35, so one long frame triggers a
            // single write, not a burst.
            if (_statusFileTimer >= 0.350f)
            {
                _statusFileTimer = 0f;
                // Passing null lets the state be derived from the lockstep fields.
                LockstepManager.UpdateStatusFile(null);
            }
        }

        private void FixedUpdate()
        {
            if (BraverexSimContext.LockstepMode)
            {
                bool isUiPausedOrMenuOpened = UIController.instance != null && UIController.instance.simulationPaused;
                // timeScale 0 stops further fixed steps until Step or ResumeForBlockingCommand
                // sets it back to 1. The early return also skips the auto-quit check below.
                if (BraverexSimContext.LockstepPaused || isUiPausedOrMenuOpened)
                {
                    Time.timeScale = 0f;
                    return;
                }

                // Counts down the ticks armed by Step. For Step(3), the third fixed step after
                // arming brings the count to 0 and ends the step.
                if (BraverexSimContext.LockstepRemainingTicks > 0)
                {
                    BraverexSimContext.LockstepRemainingTicks--;
                    if (BraverexSimContext.LockstepRemainingTicks <= 0)
                    {
                        BraverexSimContext.LockstepRemainingTicks = 0;
                        // If the robot module still reports work, running continues past the
                        // planned ticks, and the no-ticks branch below pauses the simulation once
                        // that work ends.
                        bool hasWork = LockstepManager.HasActiveWork();
                        if (!hasWork)
                        {
                            // We just finished the planned ticks and everything is settled: completely pause the simulation!
                            BraverexSimContext.LockstepPaused = true;
                            Time.timeScale = 0f;
                            Application.targetFrameRate = IDLE_LOCKSTEP_FPS;
                        }
                        // Always notify step complete so that blocking commands (like MOTORS-SET-SPEEDS blocking) 
                        // receive their state update and can print final TCP response, without unsubscribing early!
                        LockstepManager.NotifyStepComplete();
                    }
                }
                else
                {
                    // No stepping is currently planned: check if we have a pending action
                    bool hasWork = LockstepManager.HasActiveWork();
                    // Reached when no ticks are armed, for example after ResumeForBlockingCommand
                    // or when work outlasts a step. Running continues only while work remains, and
                    // this branch sends no STEP-COMPLETE.
                    if (!hasWork)
                    {
                        // Pause simulation if we have no pending work and no pending ticks
                        BraverexSimContext.LockstepPaused = true;
                        Time.timeScale = 0f;
                        Application.targetFrameRate = IDLE_LOCKSTEP_FPS;
                    }
                    else
                    {
                        // Action resumed, unpause simulation
                        BraverexSimContext.LockstepPaused = false;
                        Time.timeScale = 1.0f;
                    }
                }
            }

            // Checked on every unpaused fixed step, in free run as well as in lockstep. With
            // AutoQuitAfterSeconds at 60, the process exits with code 0 on the first step where
            // the simulated clock reads 60 s or more; a value of zero or less disables the check.
            float currentSimSeconds = BraverexSimTime.CurrentTimeSeconds;
            if (BraverexSimContext.AutoQuitAfterSeconds > 0 && currentSimSeconds >= BraverexSimContext.AutoQuitAfterSeconds)
            {
                Debug.Log($"[HeadlessRunner] Target simulation duration reached ({currentSimSeconds:F2}s / {BraverexSimContext.AutoQuitAfterSeconds}s). Exiting simulation.");
                Application.Quit(0);
            }
        }

        /// <summary>
        /// A custom world path takes precedence over a named scene. In both cases, headless,
        /// deterministic and lockstep runs reseed the random generator before loading, so the new
        /// scene's random draws start from the configured seed.
        /// </summary>
        private void CheckSceneTransition()
        {
            if (_sceneTransitionRequested) return;

            string currentScene = SceneManager.GetActiveScene().name;

            if (!string.IsNullOrEmpty(BraverexSimContext.TargetCustomWorldPath))
            {
                if (currentScene != "CustomWorld")
                {
                    _sceneTransitionRequested = true;
                    Debug.Log($"[HeadlessRunner] Transitioning to CustomWorld with JSON: {BraverexSimContext.TargetCustomWorldPath}");
                    
                    BraverexSimContext.LoadedCustomWorld = BraverexSimContext.TargetCustomWorldPath;
                    if (BraverexSimContext.IsHeadless || BraverexSimContext.DeterministicMode || BraverexSimContext.LockstepMode)
                    {
                        UnityEngine.Random.InitState(BraverexSimContext.RandomSeed);
                    }
                    SceneManager.LoadScene("CustomWorld");
                    return;
                }
            }
            else if (!string.IsNullOrEmpty(BraverexSimContext.TargetWorld))
            {
                if (currentScene != BraverexSimContext.TargetWorld)
                {
                    _sceneTransitionRequested = true;
                    Debug.Log($"[HeadlessRunner] Transitioning to Scene: {BraverexSimContext.TargetWorld}");
                    if (BraverexSimContext.IsHeadless || BraverexSimContext.DeterministicMode || BraverexSimContext.LockstepMode)
                    {
                        UnityEngine.Random.InitState(BraverexSimContext.RandomSeed);
                    }
                    SceneManager.LoadScene(BraverexSimContext.TargetWorld);
                }
            }
        }
    }
}
