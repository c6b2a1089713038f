/*
 * Drives the path follower on the same object by rewriting speed and stop values on the path's
 * waypoint objects; it never moves the robot itself. Awake finds the path and the marker ball,
 * records for each waypoint whether it counts as a curve (speed at or below 25), and keeps the
 * follower disabled until it is started. Scene settings are read on start and on every applied,
 * loaded or reset config event, and each read reapplies the mode. Each physics step waits for the
 * detector to see a robot, then watches the follower's state. In the variable modes it also
 * rerolls speeds and sometimes arms a stop at the follower's current target. Reset and disable
 * clear all stops and return the robot to its waiting state.
 */
using System;
using System.Collections.Generic;
using Braverex;
using Braverex.Simulator;
using Braverex.Simulator.Scenes.Configuration;
using UnityEngine;

/// <summary>
/// Orchestrates Robot2's path follower behavior across the three different scene modes.
/// Listens to scene configuration updates for speed, stop times, stop chance, and active-green-ball toggles.
/// 'This script compliments and abstracts the controls of PathFollower.cs component.'
/// </summary>
[DefaultExecutionOrder(-100)]
[RequireComponent(typeof(PathFollower))]
public class PathFollowModeController : MonoBehaviour
{
    /// <summary>
    /// Represents the three distinct behavior modes requested.
    /// </summary>
    public enum FollowMode
    {
        /// <summary>
        /// Mode 1: Fixed speeds, the minimum speed on curves (waypoints at or below 25) and the maximum speed on straights.
        /// </summary>
        Mode1 = 0,

        /// <summary>
        /// Mode 2: Variably changing speeds: low on curves, high on straights.
        /// Speed changes occur based on the configurable interval.
        /// </summary>
        Mode2 = 1,

        /// <summary>
        /// Mode 3: Variable speeds + unpredictable random stop behavior.
        /// </summary>
        Mode3 = 2
    }

    /// <summary>
    /// ReadSceneSettings overwrites this from the scene config, so the inspector value only holds
    /// until settings are first read.
    /// </summary>
    [Header("Current Mode & Target Path")]
    [SerializeField] private FollowMode currentMode = FollowMode.Mode1;

    /// <summary>
    /// The direct children of this object are the waypoints. If it is left empty, ResolveRobot2Path
    /// looks it up by name.
    /// </summary>
    [SerializeField] private FollowPathSequence robot2Path;

    /// <summary>
    /// Seconds of accumulated fixed steps before a new random base speed is applied. Scene settings
    /// never overwrite it.
    /// </summary>
    [Header("Script Parameters (Not Scene Settings)")]
    [Tooltip("Interval in seconds between variable speed changes in Mode 2 and Mode 3")]
    [SerializeField] private float speedVarianceInterval = 4f;

    /// <summary>
    /// This timer only advances while the follower is traversing, so time spent waiting or blocked
    /// does not count toward the next roll.
    /// </summary>
    [Tooltip("Interval in seconds between random stop chance evaluations in Mode 3")]
    [SerializeField] private float stopInterval = 5f;

    /// <summary>
    /// With 0.25 and a base speed of 24, curves get 18 and straights get 30 (see
    /// ApplyVariableSpeeds).
    /// </summary>
    [Tooltip(
        "Factor by which speed is lowered on lower waypoints (curves) and increased on higher waypoints (straights)")]
    [SerializeField] private float curveFactor = 0.25f;

    public FollowMode CurrentMode { get { return currentMode; } }

    public float SpeedVarianceInterval { get { return speedVarianceInterval; } }

    public float StopInterval { get { return stopInterval; } }

    [Header("Green Ball Setting")]
    [Tooltip(
        "Reference to the attached green ball GameObject on this robot (e.g. CylinderMidBall or Ball). Auto-detected if null.")]
    [SerializeField] private GameObject greenBallObject;

    /// <summary>
    /// ReadSceneSettings replaces both speed bounds and orders them so the minimum never exceeds
    /// the maximum. Any non-positive bound falls back to these defaults.
    /// </summary>
    [Header("Scene Settings Cache (Managed via UI/PlayerPrefs)")]
    [SerializeField] private float minSpeed = 20f;
    [SerializeField] private float maxSpeed = 30f;

    /// <summary>
    /// Bounds, in seconds, for a random stop's wait. They are ordered and given fallbacks the same
    /// way as the speeds.
    /// </summary>
    [SerializeField] private float minStopTime = 1f;
    [SerializeField] private float maxStopTime = 3f;

    /// <summary>
    /// Compared against Random.value on each roll, so 1 always arms a stop.
    /// </summary>
    [Range(0f, 1f)]
    [SerializeField] private float stopChance = 0.5f;

    /// <summary>
    /// The GreenBall setting overwrites this. Set it through IsGreenBallActive so the ball changes
    /// at once.
    /// </summary>
    [SerializeField] private bool isGreenBallActive = true;

    [Header("Detection / Start Trigger")]
    [Tooltip("If true, the robot will only start moving along its path once SlowBraverexObjectDetector detects a robot in range.")]
    [SerializeField] private bool startOnlyWhenRobotInRange = true;

    /// <summary>
    /// StartMoving sets this and ResetMovement clears it. While it is false and the in-range option
    /// is on, the follower stays disabled and FixedUpdate returns early.
    /// </summary>
    [SerializeField] private bool hasStarted = false;
    public bool StartOnlyWhenRobotInRange { get { return startOnlyWhenRobotInRange; } set { startOnlyWhenRobotInRange = value; } }
    public bool HasStarted { get { return hasStarted; } }

    /// <summary>
    /// Per-waypoint snapshot taken by CacheWaypoints. Reading it from the list gives a copy, so the
    /// loops below only write through the Point reference, and those writes do reach the shared
    /// waypoint.
    /// </summary>
    private struct WaypointData
    {
        public FollowPathPoint Point;
        public float OriginalSpeed;
        public bool IsCurve;
    }

    private PathFollower _pathFollower;
    /// <summary>
    /// When this is null, Awake and FixedUpdate fall back to the component on the same object.
    /// </summary>
    public SlowBraverexObjectDetector ObjectDetector
    {
        get { return objectDetector; }
        set { objectDetector = value; }
    }

    [Tooltip("Reference to the SlowBraverexObjectDetector component on this robot.")]
    [SerializeField] private SlowBraverexObjectDetector objectDetector;

    public bool IsGreenBallActive
    {
        get { return isGreenBallActive; }
        set
        {
            // The ball is shown or hidden in the same call, so changing the setting from outside
            // takes effect without waiting for a config event.
            isGreenBallActive = value;
            ApplyGreenBall();
        }
    }

    public GameObject GreenBallObject
    {
        get { return greenBallObject; }
        set { greenBallObject = value; }
    }

    private Rigidbody _rb;

    /// <summary>
    /// Kinematic bodies are skipped, and Awake makes this one kinematic.
    /// </summary>
    private void ZeroRigidbodyVelocity()
    {
        if (_rb != null && !_rb.isKinematic)
        {
            _rb.linearVelocity = Vector3.zero;
            _rb.angularVelocity = Vector3.zero;
        }
    }

    /// <summary>
    /// Rebuilds the list from the path's direct children, in hierarchy order, skipping children
    /// that have no FollowPathPoint. A null path leaves the list empty. Curves are classified from
    /// each point's live speed, so recaching after speeds were rewritten can reclassify a point:
    /// with a base of 20 and factor 0.25, a straight set to 25 would become a curve.
    /// </summary>
    public void CacheWaypoints()
    {
        _waypoints.Clear();
        if (robot2Path == null)
        {
            return;
        }

        foreach (Transform pointTransform in robot2Path.transform)
        {
            var point = pointTransform.GetComponent<FollowPathPoint>();
            if (point != null)
                _waypoints.Add(new WaypointData
                {
                    Point = point,
                    OriginalSpeed = point.Speed,
                    IsCurve = point.Speed <= 25f
                });
        }
    }

    private bool _registeredToConfigManager;
    private float _speedVarianceTimer;
    private float _stopIntervalTimer;
    /// <summary>
    /// The one waypoint armed with a random stop. While it is set, no further stop is rolled.
    /// </summary>
    private FollowPathPoint _activeStopPoint;
    private readonly List<WaypointData> _waypoints = new();
    /// <summary>
    /// The follower's state on the previous monitored step, used to detect the switch from WAITING
    /// to TRAVERSING.
    /// </summary>
    private PathFollower.FollowingState _lastTraverseState;

    private void Awake()
    {
        _pathFollower = GetComponent<PathFollower>();
        if (objectDetector == null)
        {
            objectDetector = GetComponent<SlowBraverexObjectDetector>();
        }

        // Turning off the follower's own halt-on-near means that detecting the other robot only
        // starts this robot rather than freezing it.
        if (disablePathFollowerStopOnNear && _pathFollower != null)
        {
            _pathFollower.stopOnRobotNear = false;
        }

        // The body is made kinematic with no gravity and only X and Z rotation frozen; the
        // follower moves the robot by setting its transform directly.
        _rb = GetComponent<Rigidbody>();
        if (_rb != null)
        {
            // Clear stray forces/velocities accumulated by the internal PathFollower 
            // during consecutive editor scene reset iterations.
            if (!_rb.isKinematic)
            {
                _rb.linearVelocity = Vector3.zero;
                _rb.angularVelocity = Vector3.zero;
            }
            _rb.isKinematic = true;
            _rb.useGravity = false;
            _rb.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
        }

        // The path has to be resolved first, because caching reads its children.
        ResolveRobot2Path();
        CacheWaypoints();

        ResolveGreenBall();
        ApplyGreenBall();

        // ✅ Disable PathFollower early in Awake (before Start)
        if (startOnlyWhenRobotInRange && !hasStarted && _pathFollower != null)
        {
            // Keeps the follower's FixedUpdate from running until StartMoving enables it.
            _pathFollower.enabled = false;
        }
    }

    /// <summary>
    /// Scans child hierarchy for known green ball objects.
    /// </summary>
    public void ResolveGreenBall()
    {
        // Only searches when no ball is set, so a reference assigned in the inspector or by code
        // always wins.
        if (greenBallObject == null)
        {
            // Check direct rotation pivot / child CylinderMidBall
            var cylinderMid = transform.Find("RotationPivot/ScalePivot/CylinderMidBall");
            if (cylinderMid != null)
            {
                greenBallObject = cylinderMid.gameObject;
                return;
            }

            // Fallback search for any child named CylinderMidBall or Ball
            var children = GetComponentsInChildren<Transform>(true);
            foreach (var child in children)
            {
                if (child.name.Equals("CylinderMidBall", StringComparison.OrdinalIgnoreCase))
                {
                    greenBallObject = child.gameObject;
                    break;
                }
            }

            if (greenBallObject == null)
            {
                foreach (var child in children)
                {
                    if (child.name.Equals("Ball", StringComparison.OrdinalIgnoreCase))
                    {
                        greenBallObject = child.gameObject;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows or hides the green ball according to the current setting.
    /// </summary>
    public void ApplyGreenBall()
    {
        // Retries the lookup, does nothing if no ball exists, and calls SetActive only when the
        // state actually differs.
        if (greenBallObject == null)
        {
            ResolveGreenBall();
        }

        if (greenBallObject != null && greenBallObject.activeSelf != isGreenBallActive)
        {
            greenBallObject.SetActive(isGreenBallActive);
        }
    }

    /// <summary>
    /// Locates Robot2Path inside the scene environment's RobotPaths holder without using Resources.Load.
    /// </summary>
    public void ResolveRobot2Path()
    {
        if (robot2Path == null)
        {
            // Find within RobotPaths scene parent (already instantiated in scene hierarchy)
            var paths = GameObject.Find("RobotPaths");
            if (paths != null)
            {
                var r2 = paths.transform.Find("Robot2Path");
                if (r2 != null)
                {
                    robot2Path = r2.GetComponent<FollowPathSequence>();
                }
            }
        }

        // Runs even when the path was already set, so the follower always gets this controller's
        // path.
        if (_pathFollower != null && robot2Path != null)
        {
            _pathFollower.RobotPath = robot2Path;
        }
    }

    private void Start()
    {
        // If registration succeeds it already reads the settings once. The read below still
        // ensures they are applied when no config manager exists yet.
        TryRegisterConfigManager();
        ReadSceneSettings();
    }

    private void FixedUpdate()
    {
        // Returning here while lockstep is paused also stops the speed and stop timers from
        // advancing.
        if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) return;

        if (!_registeredToConfigManager)
        {
            // Retried every step until the config manager exists, so a manager created later still
            // gets subscribed.
            TryRegisterConfigManager();
        }

        // While waiting to start, the method returns before state monitoring and the timers, so no
        // speed changes or stops happen before the start.
        if (startOnlyWhenRobotInRange && !hasStarted)
        {
            if (objectDetector == null)
            {
                objectDetector = GetComponent<SlowBraverexObjectDetector>();
            }

            // On the first in-range step the robot starts moving and the rest of this step runs as
            // usual.
            if (objectDetector != null && objectDetector.IsBraverexInRange())
            {
                StartMoving();
            }
            else
            {
                ZeroRigidbodyVelocity();
                return;
            }
        }

        MonitorStateTransitions();

        // Mode1 needs no per-step work, because its speeds are fixed when the mode is applied.
        switch (currentMode)
        {
            case FollowMode.Mode2:
                UpdateVariableSpeedTimer();
                break;
            case FollowMode.Mode3:
                UpdateVariableSpeedTimer();
                UpdateStopIntervalTimer();
                break;
        }
    }

    private void OnDestroy()
    {
        if (SceneConfigManager.Instance)
        {
            SceneConfigManager.Instance.OnConfigApplied -= OnConfigUpdated;
            SceneConfigManager.Instance.OnConfigLoaded -= OnConfigUpdated;
            SceneConfigManager.Instance.OnConfigReset -= OnConfigReset;
        }
    }

    private void OnDisable()
    {
        // ResetMovement also clears hasStarted, so re-enabling this component waits for the
        // detector again.
        ClearActiveStops();
        ResetMovement();
    }

    private void TryRegisterConfigManager()
    {
        // The flag prevents double subscription, which would run each handler twice per event.
        if (_registeredToConfigManager || SceneConfigManager.Instance == null)
        {
            return;
        }

        SceneConfigManager.Instance.OnConfigApplied += OnConfigUpdated;
        SceneConfigManager.Instance.OnConfigLoaded += OnConfigUpdated;
        SceneConfigManager.Instance.OnConfigReset += OnConfigReset;
        _registeredToConfigManager = true;

        ReadSceneSettings();
    }

    private void OnConfigUpdated(SceneConfigData config)
    {
        ReadSceneSettings();
    }

    private void OnConfigReset(SceneConfigData config)
    {
        // Resetting first leaves hasStarted false when ApplyCurrentMode runs, so the follower is
        // disabled again.
        ResetMovement();
        ReadSceneSettings();
    }

    /// <summary>
    /// Reads scene toggles and range values from SceneConfig registry.
    /// </summary>
    public void ReadSceneSettings()
    {
        // Read Mode dropdown selection
        var modeIndex = SceneConfigManager.GetToggleIndex("ModeSelector", (int)FollowMode.Mode1);
        // A matching label overrides the index, ignoring case, so "mode3" selects Mode3. Any other
        // label keeps the index.
        string modeSelection = SceneConfigManager.GetToggleSelection("ModeSelector", "");
        if (string.Equals(modeSelection, "Mode2", StringComparison.OrdinalIgnoreCase))
        {
            modeIndex = (int)FollowMode.Mode2;
        }
        else if (string.Equals(modeSelection, "Mode3", StringComparison.OrdinalIgnoreCase))
        {
            modeIndex = (int)FollowMode.Mode3;
        }
        else if (string.Equals(modeSelection, "Mode1", StringComparison.OrdinalIgnoreCase))
        {
            modeIndex = (int)FollowMode.Mode1;
        }

        // Out-of-range indices are clamped: 7 becomes Mode3 and -1 becomes Mode1.
        currentMode = (FollowMode)Mathf.Clamp(modeIndex, (int)FollowMode.Mode1, (int)FollowMode.Mode3);

        // Read Speed slider range
        var speedRange =
            SceneConfigManager.GetRange("Speed", new Vector2(20f, 30f));
        // A reversed range such as (30, 20) becomes min 20 and max 30.
        minSpeed = Mathf.Min(speedRange.x, speedRange.y);
        maxSpeed = Mathf.Max(speedRange.x, speedRange.y);
        // Each bound is checked against zero on its own.
        if (minSpeed <= 0f)
        {
            minSpeed = 20f;
        }

        if (maxSpeed <= 0f)
        {
            maxSpeed = 30f;
        }

        // Read StopTimes slider range
        var stopTimesRange =
            SceneConfigManager.GetRange("StopTimes", new Vector2(1f, 3f));
        minStopTime = Mathf.Min(stopTimesRange.x, stopTimesRange.y);
        maxStopTime = Mathf.Max(stopTimesRange.x, stopTimesRange.y);
        if (minStopTime <= 0f)
        {
            minStopTime = 1f;
        }

        if (maxStopTime <= 0f)
        {
            maxStopTime = 3f;
        }

        // Read StopChance single input (handle percentage or fraction values safely)
        var rawChance = SceneConfigManager.GetFloat("StopChance", 0.5f);
        // A value above 1 is read as a percentage, so 50 becomes 0.5. Otherwise the value is
        // clamped, so 0.3 stays 0.3 and -0.2 becomes 0.
        stopChance = rawChance > 1f ? rawChance / 100f : Mathf.Clamp01(rawChance);

        // Read GreenBall toggle
        isGreenBallActive = SceneConfigManager.GetBool("GreenBall", true);

        // Every read reapplies the mode, which also resets both timers and clears any armed stop.
        ApplyCurrentMode();
    }

    /// <summary>
    /// Immediately applies current mode parameters and green ball state.
    /// </summary>
    public void ApplyCurrentMode()
    {
        // Zeroing the timers means the next reroll and the next stop roll each wait a full
        // interval from now.
        _speedVarianceTimer = 0f;
        _stopIntervalTimer = 0f;
        ClearActiveStops();

        if (robot2Path != null && _pathFollower != null)
        {
            _pathFollower.RobotPath = robot2Path;
        }

        switch (currentMode)
        {
            case FollowMode.Mode1:
                ApplyMode1Speeds();
                break;

            case FollowMode.Mode2:
            case FollowMode.Mode3:
                // Rolling once now means new speeds apply without waiting a full interval.
                ApplyVariableSpeeds();
                break;
        }

        ApplyGreenBall();

        // Config events can arrive while the robot is still waiting, so the follower is disabled
        // again here.
        if (startOnlyWhenRobotInRange && !hasStarted && _pathFollower != null)
        {
            _pathFollower.enabled = false;
        }
    }

    /// <summary>
    /// With min 20 and max 30, every curve gets 20 and every straight gets 30. Stop flags are
    /// cleared as well, so Mode1 never pauses.
    /// </summary>
    private void ApplyMode1Speeds()
    {
        for (int i = 0; i < _waypoints.Count; i++)
        {
            var data = _waypoints[i];
            if (data.Point == null)
            {
                continue;
            }

            data.Point.Speed = data.IsCurve ? minSpeed : maxSpeed;
            data.Point.Stop = false;
            data.Point.StopWait = 0f;
        }
    }

    private void UpdateVariableSpeedTimer()
    {
        _speedVarianceTimer += Time.fixedDeltaTime;
        // At the default 4 s and a 0.02 s step this fires every 200 steps. Setting the timer to
        // zero drops any overshoot.
        if (_speedVarianceTimer >= speedVarianceInterval)
        {
            _speedVarianceTimer = 0f;
            ApplyVariableSpeeds();
        }
    }

    private void ApplyVariableSpeeds()
    {
        // One base speed is drawn for the whole path. For example, min 20 and max 30 drawing 24
        // with factor 0.25 gives slow 18 and fast 30. The slow speed is floored at 1, and stop
        // flags are left untouched.
        float baseSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
        float slowSpeed = Mathf.Max(1f, baseSpeed * (1f - curveFactor));
        float fastSpeed = baseSpeed * (1f + curveFactor);

        for (int i = 0; i < _waypoints.Count; i++)
        {
            var data = _waypoints[i];
            if (data.Point == null)
            {
                continue;
            }

            data.Point.Speed = data.IsCurve ? slowSpeed : fastSpeed;
        }
    }

    private void UpdateStopIntervalTimer()
    {
        // Also checked here so the timer pauses during WAITING, REACHED and ROBOT_NEAR.
        if (_pathFollower == null || _pathFollower.TraverseState != PathFollower.FollowingState.TRAVERSING)
        {
            return;
        }

        _stopIntervalTimer += Time.fixedDeltaTime;
        if (_stopIntervalTimer >= stopInterval)
        {
            _stopIntervalTimer = 0f;
            EvaluateRandomStop();
        }
    }

    private void EvaluateRandomStop()
    {
        if (_pathFollower == null)
        {
            return;
        }

        // 'PathFollower' active traverse state needed to intercept the segmentation target
        if (_pathFollower.TraverseState != PathFollower.FollowingState.TRAVERSING || _activeStopPoint != null)
        {
            return;
        }

        // The roll happens at most once per interval, and only when no stop is already armed.
        if (UnityEngine.Random.value <= stopChance)
        {
            float duration = UnityEngine.Random.Range(minStopTime, maxStopTime);
            ScheduleStop(duration);
        }
    }

    private void ScheduleStop(float duration)
    {
        // Arms the follower's current target, so the follower sees Stop when it arrives there and
        // waits for StopWait. If the target is null, nothing is armed and another roll stays
        // possible.
        if (_pathFollower != null && _pathFollower.pointB != null)
        {
            _activeStopPoint = _pathFollower.pointB;
            _activeStopPoint.Stop = true;
            _activeStopPoint.StopWait = duration;
        }
    }

    private void MonitorStateTransitions()
    {
        if (_pathFollower == null)
        {
            return;
        }

        var currentState = _pathFollower.TraverseState;

        // WAITING followed by TRAVERSING means the follower finished a stop. The flag is cleared
        // so that point does not stop again on the next lap, and the FreezeAll the follower set
        // while waiting is undone.
        if (_lastTraverseState == PathFollower.FollowingState.WAITING &&
            currentState == PathFollower.FollowingState.TRAVERSING)
        {
            ClearActiveStops();

            if (_rb != null)
            {
                _rb.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }

            ZeroRigidbodyVelocity();
        }
        else if (currentState == PathFollower.FollowingState.TRAVERSING && _rb != null)
        {
            // FreezeAll already contains the X and Z rotation bits, so the mask test alone would
            // pass for it; the equality check catches that case.
            if (_rb.constraints == RigidbodyConstraints.FreezeAll
                || (_rb.constraints & (RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ))
                != (RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ))
            {
                _rb.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
                ZeroRigidbodyVelocity();
            }
        }

        // Only runs after the start gate, so the first monitored step compares against the default
        // INITIAL.
        _lastTraverseState = currentState;
    }

    private void ClearActiveStops()
    {
        if (_activeStopPoint != null)
        {
            _activeStopPoint.Stop = false;
            _activeStopPoint.StopWait = 0f;
            _activeStopPoint = null;
        }

        // Clears the flags on every cached waypoint, not just the armed one, so stops set on those
        // points by anything else are wiped too.
        for (int i = 0; i < _waypoints.Count; i++)
        {
            if (_waypoints[i].Point != null)
            {
                _waypoints[i].Point.Stop = false;
                _waypoints[i].Point.StopWait = 0f;
            }
        }
    }

    /// <summary>
    /// Public so callers can start the robot without waiting for the detector. The follower resumes
    /// from its current state, which is not reset here.
    /// </summary>
    public void StartMoving()
    {
        hasStarted = true;
        if (_pathFollower != null)
        {
            if (disablePathFollowerStopOnNear)
            {
                _pathFollower.stopOnRobotNear = false;

                // If it was halted in ROBOT_NEAR before disabling the option, transition it back to TRAVERSING now
                if (_pathFollower.TraverseState == PathFollower.FollowingState.ROBOT_NEAR)
                {
                    _pathFollower.TraverseState = PathFollower.FollowingState.TRAVERSING;
                }
            }

            if (robot2Path != null)
            {
                _pathFollower.RobotPath = robot2Path;
            }

            // Re-assigning the path and enabling the follower happen even if the robot had already
            // started.
            _pathFollower.enabled = true;
        }
    }

    /// <summary>
    /// Neither the position nor the follower's state is touched here; PathFollower.ResetPath does
    /// that and then calls this.
    /// </summary>
    public void ResetMovement()
    {
        hasStarted = false;
        _speedVarianceTimer = 0f;
        _stopIntervalTimer = 0f;
        ClearActiveStops();

        // With the in-range option off, the follower stays enabled and keeps running after a
        // reset.
        if (startOnlyWhenRobotInRange && _pathFollower != null)
        {
            _pathFollower.enabled = false;
        }

        if (_rb != null)
        {
            _rb.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
        }

        ZeroRigidbodyVelocity();
    }

    /// <summary>
    /// Read in Awake and again in StartMoving.
    /// </summary>
    [Tooltip(
        "If true, disables PathFollower's built-in stop on nearby robot so this leader robot does not freeze when followed.")]
    [SerializeField] private bool disablePathFollowerStopOnNear = true;
}
