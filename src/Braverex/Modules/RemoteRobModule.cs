/*
 * Turns remote commands into motor, head and LED calls on the simulated robot, and reports their
 * completion back as status messages. Startup does the wiring: it looks up the remote-control
 * module and the robot interface, subscribes to both, and registers one handler per command name.
 * Blocking commands add entries to unlock lists. FixedUpdate is skipped while the lockstep world
 * is paused; otherwise it checks every list each physics tick and posts an UNLOCK status once an
 * entry reaches its target, timeout or stall limit. Queued actions run one at a time:
 * EnqueueAction starts the first, and UpdateActionQueue counts ticks, posts ACTION-FINISHED and
 * starts the next until the queue is empty. One lock guards the queue and the current action.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Braverex.Manager;
using Braverex.Modules.Commands;
using Braverex.Simulator;
using Newtonsoft.Json;
using UnityEngine;

namespace Braverex.Modules
{
    /// <summary>
    /// Execution order 200 makes Unity run this component's FixedUpdate and Update after those of
    /// components with a lower order value, such as the default of zero.
    /// </summary>
    [DefaultExecutionOrder(200)]
    public class RemoteRobModule : MonoBehaviour, IRemoteRobModule, IModule, IRemoteListener
    {
        /// <summary>
        /// Progress record for one MOVEBY-DEGREES command. It adds up how far each wheel's reported
        /// position moves per tick, until both wheels reach their targets or the wheels stall too
        /// often.
        /// </summary>
        private class DegreeUnlock
        {
            public int blockid;
            /// <summary>
            /// Absolute degree targets; a wheel that is not driven gets zero.
            /// </summary>
            public float targetR, targetL;
            /// <summary>
            /// Wheel positions seen on the previous tick, used to take the per-tick change.
            /// </summary>
            public float lastR, lastL;
            /// <summary>
            /// Sums of absolute per-tick changes, so forward and backward motion both count toward
            /// the target.
            /// </summary>
            public float acumR, acumL;
            /// <summary>
            /// True once a wheel has reached its target, or from the start for the wheel that is
            /// not driven.
            /// </summary>
            public bool rightStop, leftStop;
            /// <summary>
            /// Counts ticks where a still-running wheel did not move. It is never reset, so 25 such
            /// ticks in total, not necessarily in a row, end the wait.
            /// </summary>
            public int blockCount;
        }

        /// <summary>
        /// Pending blocking head move, used for both pan and tilt.
        /// </summary>
        private class PosUnlock
        {
            public int blockid;
            /// <summary>
            /// For pan this holds the client's position minus 180, the value passed to MovePan; for
            /// tilt it holds the client's position unchanged.
            /// </summary>
            public int targetPos;
            /// <summary>
            /// Ticks since registration; 250 ticks end the wait even if the position is never
            /// reached.
            /// </summary>
            public int elapsedTicks;
        }

        private string TAG = "RemoteRob";

        // Queued action system
        private readonly Queue<QueuedAction> _actionQueue = new Queue<QueuedAction>();
        /// <summary>
        /// Guards _actionQueue and _currentAction, which are touched by command handlers, the
        /// status query and FixedUpdate.
        /// </summary>
        private readonly object _queueLock = new object();
        /// <summary>
        /// Each list holds blocking commands still waiting to report completion; FixedUpdate
        /// removes an entry once it posts its UNLOCK status.
        /// </summary>
        private readonly List<DegreeUnlock> _degreeUnlocks = new List<DegreeUnlock>();
        private readonly List<TimedUnlock> _timedUnlocks = new List<TimedUnlock>();
        private readonly List<PosUnlock> _panUnlocks = new List<PosUnlock>();
        private readonly List<PosUnlock> _tiltUnlocks = new List<PosUnlock>();

        /// <summary>
        /// Counts waiting actions plus the running one, so two queued actions and one active action
        /// give 3.
        /// </summary>
        public int GetQueueCount()
        {
            lock (_queueLock)
            {
                return _actionQueue.Count + (_currentAction != null ? 1 : 0);
            }
        }

        public bool HasActiveAction()
        {
            return _currentAction != null;
        }

        /// <summary>
        /// Directly set motor speeds, clearing action queue.
        /// </summary>
        public void DirectSetSpeed(int lspeed, int rspeed)
        {
            // Clearing both under the lock stops UpdateActionQueue from starting or finishing a
            // queued action, so nothing overrides these speeds on the next tick. No
            // ACTION-FINISHED or ACTION-QUEUE-CLEARED status is posted.
            lock (_queueLock)
            {
                _actionQueue.Clear();
                _currentAction = null;
            }
            // Right speed goes first, the same order the MOVE command uses. int.MaxValue as the
            // time keeps the wheels turning until another command changes them.
            _iRob?.MoveMT(rspeed, lspeed, int.MaxValue);
        }

        /// <summary>
        /// Deadline for a wait, measured in simulated milliseconds, so it fires on the same tick
        /// however fast the simulation is stepped in real time.
        /// </summary>
        private struct TimedUnlock
        {
            public int blockid;
            public long unlockSimTimeMillis;  // sim time when this should unlock
            public string unlockStatus;        // the UNLOCK status name to send
        }

        /// <summary>
        /// Latest wheel positions, read every tick by the degree-tracking code; within this class
        /// only ResetModuleState and RESET-WHEELS write them.
        /// </summary>
        public float wheelStatusR = 0f;
        public float wheelStatusL = 0f;

        /// <summary>
        /// Latest head angles, compared against blocking and queued pan and tilt targets;
        /// ResetModuleState sets them to 180 and 90.
        /// </summary>
        public float lastPanPosition;
        public float lastTiltPosition;

        protected BraverexManager m;

        /// <summary>
        /// Created in Startup; its reporting is reset on authentication and by ResetModuleState.
        /// </summary>
        public StatusManager statusManager;

        private IRemoteControlModule _rcmodule;
        private IRob _iRob;
        /// <summary>
        /// Set by OnAuthentication and consumed by the next Update, so the lockstep status is sent
        /// from the Update loop. volatile makes the write visible to whichever thread runs Update.
        /// </summary>
        private volatile bool _pendingLockstepStatus = false;
        
        /// <summary>
        /// The action now executing, already removed from _actionQueue. Null means idle, and the
        /// next enqueue or unpaused tick starts the head of the queue.
        /// </summary>
        private QueuedAction _currentAction = null;

        /// <summary>
        /// Returns true if this module has timed unlocks that must be processed
        /// before simulation can advance (e.g., WAIT-BLOCKING commands).
        /// </summary>
        public bool HasPendingBlockingUnlocks
        {
            get
            {
                // Only the unlock lists count here; HasActiveWork adds the queued actions.
                return _timedUnlocks.Count > 0 ||
                       _degreeUnlocks.Count > 0 ||
                       _panUnlocks.Count > 0 ||
                       _tiltUnlocks.Count > 0;
            }
        }

        /// <summary>
        /// Returns true when this module still has work that should keep
        /// lockstep time flowing. This intentionally excludes non-blocking
        /// status requests like GET-ACTION-QUEUE-STATUS.
        /// </summary>
        public bool HasActiveWork
        {
            get
            {
                return HasPendingBlockingUnlocks || HasActiveAction() || GetQueueCount() > 0;
            }
        }

        /// <summary>
        /// Register a timed unlock directly from C# (bypassing command parsing).
        /// The unlock fires at sim time = now + durationInSeconds.
        /// </summary>
        /// <param name="durationInSeconds">How long to wait in simulated seconds.</param>
        /// <param name="statusName">The UNLOCK status to send when timer expires.</param>
        public void RegisterTimedUnlock(int blockid, float durationInSeconds, string statusName = "UNLOCK-MOVE")
        {
            long nowMillis = BraverexSimTime.CurrentTimeMillis;
            // Example: at sim time 10000 ms, 1.5 s rounds to 1500 ms, giving an unlock at 11500
            // ms. The first unpaused FixedUpdate whose sim time reaches that value fires it. A
            // zero or negative duration fires on the next unpaused tick.
            long durationMillis = (long)Mathf.Round(durationInSeconds * 1000f);
            long unlockAt = nowMillis + durationMillis;
            _timedUnlocks.Add(new TimedUnlock
            {
                blockid = blockid,
                unlockSimTimeMillis = unlockAt,
                unlockStatus = statusName
            });
        }

        /// <summary>
        /// Get information about the module
        /// </summary>
        public string GetModuleInfo()
        {
            return "Remote Rob Module";
        }

        /// <summary>
        /// Get the current version of the module
        /// </summary>
        public string GetModuleVersion()
        {
            return "1.1.0";
        }

        /// <summary>
        /// Method used to shut down the module
        /// </summary>
        public void Shutdown()
        {
            // Undoes the registration made in OnEnable and the subscription made in Startup;
            // _rcmodule is null if Startup never ran.
            LockstepManager.UnregisterRobModule(this);
            if (_rcmodule != null)
                _rcmodule.Unsuscribe(this);
        }

        private void OnEnable()
        {
            // Registering on enable makes this module reachable from LockstepManager; Shutdown
            // reverses it.
            LockstepManager.RegisterRobModule(this);
        }

        private void OnDestroy()
        {
            Shutdown();
        }

        public void OnResponse(Response r)
        {

        }

        public void OnStatus(Status s)
        {
        }

        public void OnConnection(int connNumber)
        {
            
        }

        public void OnDisconnection(int connNumber)
        {
            
        }

        public void OnAuthentication(int connNumber)
        {
            // A newly authenticated client starts a fresh sequence of status reports.
            if (statusManager != null)
                statusManager.ResetStatusReporting();
            // The lockstep status is not sent here but deferred to the next Update.
            _pendingLockstepStatus = true;
        }

        private void Update()
        {
            // The flag is cleared before sending, so an authentication that arrives during the
            // send schedules another status.
            if (_pendingLockstepStatus)
            {
                _pendingLockstepStatus = false;
                LockstepManager.SendLockstepStatus();
            }
        }

        public void Start()
        {
            // Needs a BraverexFramework on the same GameObject; Startup does the rest of the wiring.
            BraverexFramework framework = GetComponent<BraverexFramework>();
            Startup(framework.GetBraverexManager());
        }

        /// <summary>
        /// Order within one tick: advance the action queue, then fire timed unlocks, then degree,
        /// pan and tilt unlocks.
        /// </summary>
        private void FixedUpdate()
        {
            // In lockstep mode: freeze ALL action queue and timer processing when World is paused
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused)
            {
                // No processing while paused - motors stay at their current physics state,
                // queued actions don't advance, timers don't fire.
                return;
            }

            // Process queued actions (sequential execution)
            UpdateActionQueue();

            // Check timed unlocks (from WAIT-BLOCKING commands and direct C# calls).
            // Uses sim-time so unlocks fire at exact tick boundaries.
            long currentSimTime = BraverexSimTime.CurrentTimeMillis;
            // Iterates backward so RemoveAt does not shift entries that have not been checked yet.
            for (int i = _timedUnlocks.Count - 1; i >= 0; i--)
            {
                var unlock = _timedUnlocks[i];
                if (currentSimTime >= unlock.unlockSimTimeMillis)
                {
                    // A null or empty status name falls back to UNLOCK-MOVE.
                    string statusKind = !string.IsNullOrEmpty(unlock.unlockStatus) ? unlock.unlockStatus : "UNLOCK-MOVE";
                    Status s = new Status(statusKind);
                    s.PutContents("blockid", unlock.blockid.ToString());
                    _rcmodule?.PostStatus(s);
                    m?.Log(LogLvl.TRACE, TAG, $"{statusKind} message");
                    _timedUnlocks.RemoveAt(i);
                }
            }

            // Check degree movement unlocks
            for (int i = _degreeUnlocks.Count - 1; i >= 0; i--)
            {
                // DegreeUnlock is a class, so changes made through u persist in the list.
                DegreeUnlock u = _degreeUnlocks[i];
                float curR = wheelStatusR;
                float curL = wheelStatusL;
                // Absolute change since the last tick; for example, positions of 90 and then 75
                // add 15 to the total.
                float dR = Mathf.Abs(curR - u.lastR);
                float dL = Mathf.Abs(curL - u.lastL);
                u.acumR += dR;
                u.acumL += dL;
                // A wheel that still has distance to cover but did not move this tick counts as
                // blocked; a wheel already marked stopped does not.
                if ((!u.rightStop && dR == 0) || (!u.leftStop && dL == 0))
                    u.blockCount++;
                u.lastR = curR;
                u.lastL = curL;
                // With an unrecognised wheel name both targets are zero, so both flags become true
                // and the command unlocks on its first tick.
                if (u.acumR >= u.targetR) u.rightStop = true;
                if (u.acumL >= u.targetL) u.leftStop = true;
                // Unlocks when both wheels are done, or after 25 blocked ticks so that a stalled
                // wheel cannot hold the client forever.
                if ((u.rightStop && u.leftStop) || u.blockCount >= 25)
                {
                    Status s2 = new Status("UNLOCK-MOVE");
                    s2.PutContents("blockid", u.blockid.ToString());
                    Debug.Log("UNLOCKED DEGREE MOVEMENT!");
                    _rcmodule?.PostStatus(s2);
                    _degreeUnlocks.RemoveAt(i);
                }
            }

            // Check pan unlocks
            for (int i = _panUnlocks.Count - 1; i >= 0; i--)
            {
                // The counter is incremented before the test, so the timeout fires on the 250th
                // checked tick.
                _panUnlocks[i].elapsedTicks += 1;
                // Adding 180 undoes the shift applied at registration: a client position of 200 is
                // stored as 20 and matches when lastPanPosition rounds to 200.
                if (Mathf.RoundToInt(lastPanPosition) == (_panUnlocks[i].targetPos + 180) || _panUnlocks[i].elapsedTicks >= 250)
                {
                    Status s2 = new Status("UNLOCK-PAN");
                    s2.PutContents("blockid", _panUnlocks[i].blockid.ToString());
                    _rcmodule?.PostStatus(s2);
                    _panUnlocks.RemoveAt(i);
                }
            }

            // Check tilt unlocks
            for (int i = _tiltUnlocks.Count - 1; i >= 0; i--)
            {
                _tiltUnlocks[i].elapsedTicks += 1;
                // Tilt targets are stored unshifted and compared with the rounded angle directly;
                // for example, 89.6 rounds to 90 and matches a target of 90.
                if (Mathf.RoundToInt(lastTiltPosition) == _tiltUnlocks[i].targetPos || _tiltUnlocks[i].elapsedTicks >= 250)
                {
                    Status s2 = new Status("UNLOCK-TILT");
                    s2.PutContents("blockid", _tiltUnlocks[i].blockid.ToString());
                    _rcmodule?.PostStatus(s2);
                    _tiltUnlocks.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Update queued actions - process current action and start next when done
        /// </summary>
        private void UpdateActionQueue()
        {
            // Starting an action here returns at once, so the tick that starts an action never
            // counts toward its duration.
            lock (_queueLock)
            {
                // If no current action, start next from queue
                if (_currentAction == null && _actionQueue.Count > 0)
                {
                    _currentAction = _actionQueue.Dequeue();
                    StartQueuedAction(_currentAction);
                    return;
                }
            }

            // If we have a current action, check if it's complete
            if (_currentAction != null)
            {
            bool isComplete = false;
            // A null type is treated as MOVE, as in StartQueuedAction; the upper-case copy makes
            // matching case-insensitive.
            string actionTypeForTrace = _currentAction.type != null
                ? _currentAction.type.ToUpperInvariant()
                : "MOVE";

                switch (actionTypeForTrace)
                {
                    case "MOVE":
                    case "WAIT":
                    case "STOP":
                        // elapsedTicks is incremented before the test, so a targetTicks of 50
                        // completes on the 50th tick after the start.
                        _currentAction.elapsedTicks++;
                        if (_currentAction.elapsedTicks >= _currentAction.targetTicks)
                        {
                            isComplete = true;
                        }
                        break;

                    case "MOVEBY-DEGREES":
                        _currentAction.elapsedTicks++;
                        float curR = wheelStatusR;
                        float curL = wheelStatusL;
                        // Uses the same accumulation and stall rule as the DegreeUnlock check in
                        // FixedUpdate, except that both wheels are compared against one absolute
                        // degrees value.
                        float dR = Mathf.Abs(curR - _currentAction.lastWheelR);
                        float dL = Mathf.Abs(curL - _currentAction.lastWheelL);
                        _currentAction.acumR += dR;
                        _currentAction.acumL += dL;
                        if ((!_currentAction.rightStop && dR == 0) || (!_currentAction.leftStop && dL == 0))
                            _currentAction.blockCount++;
                        _currentAction.lastWheelR = curR;
                        _currentAction.lastWheelL = curL;
                        if (_currentAction.acumR >= Mathf.Abs(_currentAction.degrees)) _currentAction.rightStop = true;
                        if (_currentAction.acumL >= Mathf.Abs(_currentAction.degrees)) _currentAction.leftStop = true;
                        if ((_currentAction.rightStop && _currentAction.leftStop) || _currentAction.blockCount >= 25)
                        {
                            isComplete = true;
                        }
                        break;

                    case "MOVEPAN":
                        _currentAction.elapsedTicks++;
                        // Completes when the rounded pan angle equals the client's position, or on
                        // tick 251 at the latest.
                        if (Mathf.RoundToInt(lastPanPosition) == _currentAction.pos || _currentAction.elapsedTicks > 250)
                        {
                            isComplete = true;
                        }
                        break;

                    case "MOVETILT":
                        _currentAction.elapsedTicks++;
                        if (Mathf.RoundToInt(lastTiltPosition) == _currentAction.pos || _currentAction.elapsedTicks > 250)
                        {
                            isComplete = true;
                        }
                        break;

                    default:
                        // Unknown action type - complete immediately to unblock queue
                        isComplete = true;
                        break;
                }

                if (isComplete)
                {
                    string finishedId = _currentAction.id;

                    // Send completion status BEFORE dequeuing the next action,
                    // so the client can update its programCounter before seeing
                    // the next action's id.
                    Status s = new Status("ACTION-FINISHED");
                    s.PutContents("id", finishedId);
                    s.PutContents("type", _currentAction.type);
                    s.PutContents("elapsedTicks", _currentAction.elapsedTicks.ToString());
                    // remainingQueue counts only actions still waiting, not the one that just
                    // finished.
                    s.PutContents("remainingQueue", _actionQueue.Count.ToString());
                    s.PutContents("tick", BraverexSimContext.LockstepCurrentTick.ToString());
                    _rcmodule?.PostStatus(s);

                    // Under the lock, either the next action starts in this same tick or the
                    // module goes idle.
                    lock (_queueLock)
                    {
                        if (_actionQueue.Count > 0)
                        {
                            _currentAction = _actionQueue.Dequeue();
                            StartQueuedAction(_currentAction);
                        }
                        else
                        {
                            _currentAction = null;
                            
                            // Stop motors when queue empties so the robot
                            // doesn't keep the last action's speed
                            _iRob?.StopMotors();

                            // Posted after ACTION-FINISHED and carries the same id as
                            // lastActionId.
                            Status emptyQueue = new Status("ACTION-QUEUE-EMPTY");
                            emptyQueue.PutContents("lastActionId", finishedId);
                            emptyQueue.PutContents("tick", BraverexSimContext.LockstepCurrentTick.ToString());
                            _rcmodule?.PostStatus(emptyQueue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Start executing a queued action
        /// </summary>
        private void StartQueuedAction(QueuedAction action)
        {
            // A null action is ignored and no status is posted.
            if (action == null) return;

            // Counting restarts at zero. The duration prefers ticks, then time, then one tick: 1.0
            // s with a fixed step of 0.02 s rounds to 50 ticks, and any positive time yields at
            // least one tick.
            action.elapsedTicks = 0;

            // Calculate target duration
            if (action.ticks > 0)
                action.targetTicks = action.ticks;
            else if (action.time > 0)
                action.targetTicks = Mathf.Max(1, Mathf.RoundToInt(action.time / Time.fixedDeltaTime));
            else
                action.targetTicks = 1;

            action.initialized = true;

            // Type matching is case-insensitive, and a null type means MOVE.
            string actionType = action.type != null ? action.type.ToUpperInvariant() : "MOVE";

            // Execute based on type
            switch (actionType)
            {
                case "MOVE":
                    _iRob?.MoveMT(action.rspeed, action.lspeed, int.MaxValue);
                    break;

                case "WAIT":
                    // WAIT holds the wheels at speed zero for its duration instead of calling
                    // StopMotors.
                    _iRob?.MoveMT(0, 0, int.MaxValue);
                    break;

                case "STOP":
                    _iRob?.StopMotors();
                    // STOP always lasts one tick, overriding any ticks or time given.
                    action.targetTicks = 1;
                    break;

                case "MOVEBY-DEGREES":
                    // Start movement and track
                    action.startWheelR = wheelStatusR;
                    action.startWheelL = wheelStatusL;
                    action.lastWheelR = wheelStatusR;
                    action.lastWheelL = wheelStatusL;
                    action.acumR = 0;
                    action.acumL = 0;
                    action.rightStop = action.wheel == "left";  // Skip non-movement wheel
                    action.leftStop = action.wheel == "right";

                    action.blockCount = 0;
                    // Send motor command
                    int rSpd = action.wheel == "left" ? 0 : action.speed;
                    int lSpd = action.wheel == "right" ? 0 : action.speed;
                    int rDeg = action.wheel == "left" ? 0 : action.degrees;
                    int lDeg = action.wheel == "right" ? 0 : action.degrees;
                    _iRob?.MoveMT(rSpd, rDeg, lSpd, lDeg);
                    break;

                case "MOVEPAN":
                    // The client position is shifted by -180 before it reaches MovePan, as in the
                    // MOVEPAN command; the completion check compares lastPanPosition with the
                    // unshifted pos.
                    _iRob?.MovePan(action.speed, action.pos - 180);
                    break;

                case "MOVETILT":
                    _iRob?.MoveTilt(action.speed, action.pos);
                    break;

                default:
                    m?.Log(LogLvl.ERROR, TAG, "Unknown queued action type: " + action.type);
                    break;
            }

            // Every start, including those triggered inside UpdateActionQueue, posts
            // ACTION-STARTED with the duration in ticks; remainingQueue excludes the started
            // action.
            Status s = new Status("ACTION-STARTED");
            s.PutContents("id", action.id ?? "");
            s.PutContents("type", action.type ?? "");
            s.PutContents("targetTicks", action.targetTicks.ToString());
            s.PutContents("remainingQueue", _actionQueue.Count.ToString());
            _rcmodule?.PostStatus(s);
        }

        /// <summary>
        /// Handle single queued action command
        /// </summary>
        public void HandleQueueAction(Command c)
        {
            // Fields that are not supplied keep QueuedAction's defaults; numbers that do not parse
            // are skipped rather than raising errors.
            QueuedAction action = new QueuedAction();

            // Parse command parameters
            if (c.Parameters != null)
            {
                var p = c.Parameters;
                if (p.ContainsKey("type")) action.type = p["type"];
                // The id comes from id, then blockid, then the command's own numeric id; this
                // chain only runs when parameters exist.
                if (p.ContainsKey("id")) action.id = p["id"];
                else if (p.ContainsKey("blockid")) action.id = p["blockid"];
                else action.id = c.Id.ToString();

                // MOVE parameters
                // Python lspeed/rspeed may be floats (e.g., 51.0 from getattr).
                // Parse as float, then truncate to int.
                if (p.ContainsKey("lspeed") && float.TryParse(p["lspeed"], NumberStyles.Float, CultureInfo.InvariantCulture, out float lsVal))
                    action.lspeed = (int)Math.Truncate(lsVal);
                if (p.ContainsKey("rspeed") && float.TryParse(p["rspeed"], NumberStyles.Float, CultureInfo.InvariantCulture, out float rsVal))
                    action.rspeed = (int)Math.Truncate(rsVal);
                if (p.ContainsKey("ticks") && int.TryParse(p["ticks"], out int t))
                    action.ticks = t;
                // time takes precedence over duration. If time is present but does not parse,
                // duration is tried: time 'abc' with duration '2' gives 2 seconds.
                if (p.ContainsKey("time") && float.TryParse(p["time"], NumberStyles.Float, CultureInfo.InvariantCulture, out float tm))
                    action.time = tm;
                else if (p.ContainsKey("duration") && float.TryParse(p["duration"], NumberStyles.Float, CultureInfo.InvariantCulture, out float d))
                    action.time = d;

                // MOVEBY-DEGREES parameters
                if (p.ContainsKey("wheel")) action.wheel = p["wheel"];
                // degrees must be an integer string; '90.0' fails int.TryParse and leaves the
                // default.
                if (p.ContainsKey("degrees") && int.TryParse(p["degrees"], out int deg))
                    action.degrees = deg;
                if (p.ContainsKey("speed") && float.TryParse(p["speed"], NumberStyles.Float, CultureInfo.InvariantCulture, out float spVal))
                    action.speed = (int)Math.Truncate(spVal);

                // MOVEPAN/MOVETILT parameters
                if (p.ContainsKey("pos") && int.TryParse(p["pos"], out int pos))
                    action.pos = pos;
            }

            EnqueueAction(action);
        }

        /// <summary>
        /// Enqueue an action directly
        /// </summary>
        public void EnqueueAction(QueuedAction action)
        {
            // Enqueue and dequeue happen under one lock. When the module is idle, the new action
            // starts immediately, and ACTION-STARTED is posted before ACTION-QUEUED.
            lock (_queueLock)
            {
                _actionQueue.Enqueue(action);

                if (_currentAction == null)
                {
                    _currentAction = _actionQueue.Dequeue();
                    StartQueuedAction(_currentAction);
                }
            }

            // Resume World lockstep - queued actions require ticks to process
            LockstepManager.ResumeForBlockingCommand();

            Status s = new Status("ACTION-QUEUED");
            s.PutContents("id", action.id);
            s.PutContents("type", action.type);
            // queueSize comes from GetQueueCount and so includes the running action; a single
            // action enqueued while idle reports 1.
            s.PutContents("queueSize", GetQueueCount().ToString());
            _rcmodule?.PostStatus(s);
        }

        /// <summary>
        /// Handle QUEUE-ACTIONS command (multiple actions as JSON)
        /// </summary>
        public void HandleQueueActions(Command c)
        {
            // Without an actions parameter nothing is queued and no status is posted.
            if (c.Parameters == null || !c.Parameters.ContainsKey("actions"))
            {
                m?.Log(LogLvl.ERROR, TAG, "QUEUE-ACTIONS requires 'actions' JSON parameter");
                return;
            }

            try
            {
                string actionsJson = c.Parameters["actions"];
                // Expects a JSON array of objects whose fields map onto QueuedAction.
                List<QueuedAction> actions = JsonConvert.DeserializeObject<List<QueuedAction>>(actionsJson);

                if (actions != null && actions.Count > 0)
                {
                    foreach (var action in actions)
                    {
                        // Missing ids get the first eight characters of a new GUID, so status
                        // messages still name each action.
                        if (string.IsNullOrEmpty(action.id))
                            action.id = Guid.NewGuid().ToString().Substring(0, 8);
                        // Each element goes through EnqueueAction separately and so posts its own
                        // ACTION-QUEUED. An exception part way through leaves the earlier elements
                        // queued.
                        EnqueueAction(action);
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse and enqueue failures are only logged; no error status is posted from here.
                m?.LogError(TAG, "Failed to parse QUEUE-ACTIONS JSON: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Clear the action queue and stop current action
        /// </summary>
        public void ClearActionQueue()
        {
            // Drops the running action without ACTION-FINISHED. Entries in the unlock lists are
            // not touched and still fire.
            lock (_queueLock)
            {
                _actionQueue.Clear();
                _currentAction = null;
            }

            // Motors are stopped here because, with _currentAction now null, UpdateActionQueue
            // never reaches its empty-queue stop.
            _iRob?.StopMotors();

            Status s = new Status("ACTION-QUEUE-CLEARED");
            s.PutContents("tick", BraverexSimContext.LockstepCurrentTick.ToString());
            _rcmodule?.PostStatus(s);
        }

        /// <summary>
        /// Reset all module state for simulation reset or reconnection.
        /// Clears action queue, unlock queues, resets sensor tracking, and stops motors.
        /// </summary>
        public void ResetModuleState()
        {
            lock (_queueLock)
            {
                _actionQueue.Clear();
                _currentAction = null;
            }

            // Pending unlocks are dropped without posting their UNLOCK statuses.
            _timedUnlocks.Clear();
            _degreeUnlocks.Clear();
            _panUnlocks.Clear();
            _tiltUnlocks.Clear();

            wheelStatusR = 0f;
            wheelStatusL = 0f;
            // Pan and tilt tracking restart from 180 and 90 rather than from zero.
            lastPanPosition = 180f;
            lastTiltPosition = 90f;

            _iRob?.StopMotors();

            if (statusManager != null)
                statusManager.ResetStatusReporting();

        }

        /// <summary>
        /// Send current action queue status
        /// </summary>
        public void SendActionQueueStatus()
        {
            // Fields are read under the lock, so the id, type and tick counts all come from the
            // same action. With no action, the id and type are empty and both counts are '0'.
            Status s = new Status("ACTION-QUEUE-STATUS");
            lock (_queueLock)
            {
                s.PutContents("queueSize", _actionQueue.Count.ToString());
                // bool.ToString yields 'True' or 'False'.
                s.PutContents("hasActiveAction", (_currentAction != null).ToString());
                s.PutContents("activeActionId", _currentAction?.id ?? "");
                s.PutContents("activeActionType", _currentAction?.type ?? "");
                s.PutContents("activeActionElapsedTicks", _currentAction?.elapsedTicks.ToString() ?? "0");
                s.PutContents("activeActionTargetTicks", _currentAction?.targetTicks.ToString() ?? "0");
            }
            s.PutContents("tick", BraverexSimContext.LockstepCurrentTick.ToString());
            _rcmodule?.PostStatus(s);
        }


        /// <summary>
        /// Method to start up the module used by the BraverexManager
        /// </summary>
        public void Startup(BraverexManager manager)
        {
            m = manager;

            // If no instance is found, the result is null and the first call on _rcmodule below
            // throws.
            _rcmodule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));
            _iRob = m.GetIRob();

            statusManager = new StatusManager(_rcmodule, _iRob);

            // PlayerPrefs.GetInt returns 0 when the key is absent, so the FrequencyMode member
            // with value 0 is used in that case.
            FrequencyMode fm = (FrequencyMode) PlayerPrefs.GetInt("StatusFrequency");
            _rcmodule.SetFrequencyMode(fm);
            statusManager.SetStatusFrequency(fm);

            // Register this module with RemoteControlModule
            _rcmodule.Suscribe(this);
            _iRob.AddRobStatusListener(new RemoteRobStatusListener(this));

            _rcmodule.RegisterCommand("SET-SENSOR-FREQUENCY", new ExecuteCommand((c, rcmodule) =>
            {
                string frequency = c.Parameters["frequency"];
                // Name matching ignores case; a name that is not a FrequencyMode member makes
                // Enum.Parse throw.
                FrequencyMode mode = (FrequencyMode)Enum.Parse(typeof(FrequencyMode), frequency, true);
                _rcmodule.SetFrequencyMode(mode);
                statusManager.SetStatusFrequency(mode);
            }));

            _rcmodule.RegisterCommand("SET-LEDCOLOR", new ExecuteCommand((c, rcmodule) =>
            {
                var p = c.Parameters;
                var led = p["led"];
                var color = p["color"];
                m.Log(LogLvl.TRACE, TAG, "LED: " + led + " Color: " + color);
                Color col = Color.white;
                ColorUtility.TryParseHtmlString(color, out col);
                // 'off' overrides whatever the parse produced and sets black.
                if (color=="off") col = Color.black;
                _iRob.SetLEDColor(led, col);
            }));

            _rcmodule.RegisterCommand("MOVE", new ExecuteCommand((c, rcmodule) =>  {
                var p = c.Parameters;
                var ti = p["time"];
                int time = 0;
                // A time string of ten or more characters is taken as unlimited; shorter ones are
                // seconds converted to rounded milliseconds, so '2.5' gives 2500.
                if (ti.Length >= 10)
                    time = int.MaxValue;
                else
                    time = Mathf.RoundToInt(float.Parse(p["time"], CultureInfo.InvariantCulture) * 1000);

                int lspeed = (int)Math.Truncate(float.Parse(p["lspeed"], CultureInfo.InvariantCulture));
                int rspeed = (int)Math.Truncate(float.Parse(p["rspeed"], CultureInfo.InvariantCulture));
                m.Log(LogLvl.TRACE, TAG, "MOVE Left: " + lspeed.ToString() + " Right: " + rspeed.ToString() + " Time: " + time.ToString());
                // The right speed is passed before the left one.
                _iRob.MoveMT(rspeed, lspeed, time);
            }));

            _rcmodule.RegisterCommand("WAIT", new ExecuteCommand(this.HandleWait));
            _rcmodule.RegisterCommand("WAIT-BLOCKING", new ExecuteCommand(this.HandleWait));

            _rcmodule.RegisterCommand("MOVE-BLOCKING", new ExecuteCommand((c, rcmodule) =>
            {
                var p = c.Parameters;
                // Milliseconds are divided back into seconds for the unlock, so '1.2345' becomes
                // 1235 ms, then 1.235 s, and an unlock 1235 ms of sim time later.
                int time = Mathf.RoundToInt(float.Parse(p["time"], CultureInfo.InvariantCulture) * 1000);
                int lspeed = (int)Math.Truncate(float.Parse(p["lspeed"], CultureInfo.InvariantCulture));
                int rspeed = (int)Math.Truncate(float.Parse(p["rspeed"], CultureInfo.InvariantCulture));
                int blockid = int.Parse(p["blockid"]);
                // The unlock is registered before time resumes and the motors start, so the
                // deadline counts from the tick the command arrived.
                RegisterTimedUnlock(blockid, time / 1000f, "UNLOCK-MOVE");
                LockstepManager.ResumeForBlockingCommand();
                m.Log(LogLvl.TRACE, TAG, "MOVE-BLOCKING Left: " + lspeed.ToString() + " Right: " + rspeed.ToString());
                _iRob.MoveMT(rspeed, lspeed, time);
            }));

            _rcmodule.RegisterCommand("MOVEBY-DEGREES", new ExecuteCommand((c, rcmodule) =>
            {
                var p = c.Parameters;
                string wheel = p["wheel"];
                int deg = int.Parse(p["degrees"]);
                int speed = (int)Math.Truncate(float.Parse(p["speed"], CultureInfo.InvariantCulture));
                int blockid = int.Parse(p["blockid"]);
                m.Log(LogLvl.TRACE, TAG, "MOVEBY-DEGREES Degrees: " + deg.ToString() + " Speed: " + speed.ToString());
                Debug.Log("MOVE BY DEGREES");

                int r_spd = 0, l_spd = 0, r_deg = 0, l_deg = 0;
                // An unrecognised wheel name leaves all speeds and degrees at zero.
                switch (wheel)
                {
                    case "right": r_spd = speed; r_deg = deg; break;
                    case "left":  l_spd = speed; l_deg = deg; break;
                    case "both":  r_spd = speed; r_deg = deg; l_spd = speed; l_deg = deg; break;
                }
                // Targets use absolute degrees because the tracker sums absolute wheel changes;
                // -90 on 'right' waits for 90 degrees of right-wheel travel.
                _degreeUnlocks.Add(new DegreeUnlock
                {
                    blockid = blockid,
                    targetR = Mathf.Abs(r_deg),
                    targetL = Mathf.Abs(l_deg),
                    lastR = wheelStatusR,
                    lastL = wheelStatusL,
                    acumR = 0,
                    acumL = 0,
                    rightStop = wheel == "left",
                    leftStop = wheel == "right",
                    blockCount = 0
                });
                LockstepManager.ResumeForBlockingCommand();
                _iRob.MoveMT(r_spd, r_deg, l_spd, l_deg);
            }));

            _rcmodule.RegisterCommand("MOVEPAN", new ExecuteCommand((c, rcmodule) =>
            {
                var p = c.Parameters;
                // Client pan positions are shifted down by 180 before MovePan, so 180 becomes 0.
                int pos = int.Parse(p["pos"]) - 180;
                int speed = (int)Math.Truncate(float.Parse(p["speed"], CultureInfo.InvariantCulture));
                m.Log(LogLvl.TRACE, TAG, "MOVE-PAN Degrees: " + pos.ToString() + " Speed: " + speed.ToString());
                _iRob.MovePan(speed, pos);
            }));

            _rcmodule.RegisterCommand("MOVEPAN-BLOCKING", new ExecuteCommand((c, rcmodule) =>
            {
                var p = c.Parameters;
                int pos = int.Parse(p["pos"]) - 180;
                int speed = (int)Math.Truncate(float.Parse(p["speed"], CultureInfo.InvariantCulture));
                int blockid = int.Parse(p["blockid"]);
                m.Log(LogLvl.TRACE, TAG, "MOVEPAN-BLOCKING Degrees: " + pos.ToString() + " Speed: " + speed.ToString());
                // With zero speed, no tracking entry is made: UNLOCK-PAN is posted at once and
                // time is not resumed.
                if (speed != 0)
                {
                    _panUnlocks.Add(new PosUnlock { blockid = blockid, targetPos = pos, elapsedTicks = 0 });
                    LockstepManager.ResumeForBlockingCommand();
                }
                else
                {
                    Status s = new Status("UNLOCK-PAN");
                    s.PutContents("blockid", blockid.ToString());
                    _rcmodule.PostStatus(s);
                }
                // MovePan is issued in both branches.
                _iRob.MovePan(speed, pos);
            }));

            _rcmodule.RegisterCommand("MOVETILT", new ExecuteCommand((c, rcmodule) =>
            {
                var p = c.Parameters;
                // Tilt positions pass through unshifted, unlike pan positions.
                int pos = int.Parse(p["pos"]);
                int speed = (int)Math.Truncate(float.Parse(p["speed"], CultureInfo.InvariantCulture));
                m.Log(LogLvl.TRACE, TAG, "MOVE-TILT Degrees: " + pos.ToString() + " Speed: " + speed.ToString());
                _iRob.MoveTilt(speed, pos);
            }));

            _rcmodule.RegisterCommand("MOVETILT-BLOCKING", new ExecuteCommand((c, rcmodule) =>
            {
                var p = c.Parameters;
                int pos = int.Parse(p["pos"]);
                int speed = (int)Math.Truncate(float.Parse(p["speed"], CultureInfo.InvariantCulture));
                int blockid = int.Parse(p["blockid"]);
                m.Log(LogLvl.TRACE, TAG, "MOVE-TILT Degrees: " + pos.ToString() + " Speed: " + speed.ToString());
                if (speed != 0)
                {
                    _tiltUnlocks.Add(new PosUnlock { blockid = blockid, targetPos = pos, elapsedTicks = 0 });
                    LockstepManager.ResumeForBlockingCommand();
                }
                else
                {
                    Status s = new Status("UNLOCK-TILT");
                    s.PutContents("blockid", blockid.ToString());
                    _rcmodule.PostStatus(s);
                }
                _iRob.MoveTilt(speed, pos);
            }));

            _rcmodule.RegisterCommand("RESET-WHEELS", new ExecuteCommand((c, rcmodule) =>
            {
                m.Log(LogLvl.TRACE, TAG, "RESET-WHEELS");
                _iRob.ResetWheelEncoders(RobMotorEnum.ALL_MOTOR);
                // A MOVEBY-DEGREES sent before the next tick counts from the zeroed encoders.
                wheelStatusR = 0f;
                wheelStatusL = 0f;
            }));

            // Queued action system commands
            _rcmodule.RegisterCommand("QUEUE-ACTION", new ExecuteCommand((c, rcmodule) =>
            {
                HandleQueueAction(c);
            }));

            _rcmodule.RegisterCommand("QUEUE-ACTIONS", new ExecuteCommand((c, rcmodule) =>
            {
                HandleQueueActions(c);
            }));

            _rcmodule.RegisterCommand("CLEAR-ACTION-QUEUE", new ExecuteCommand((c, rcmodule) =>
            {
                ClearActionQueue();
            }));

            _rcmodule.RegisterCommand("GET-ACTION-QUEUE-STATUS", new ExecuteCommand((c, rcmodule) =>
            {
                SendActionQueueStatus();
            }));
        }

        /// <summary>
        /// Shared by WAIT and WAIT-BLOCKING; both post UNLOCK-WAIT when the time has passed.
        /// </summary>
        private void HandleWait(Command c, IRemoteControlModule rcmodule)
        {
            // Both WAIT and WAIT-BLOCKING register a timed unlock that fires
            // after the requested simulated time.

            var parameters = c.Parameters;
            // If neither key is present or the value does not parse, time ends up 0 and the unlock
            // fires on the next unpaused tick.
            float time = 0f;
            if (parameters != null)
            {
                if (parameters.ContainsKey("time"))
                {
                    float.TryParse(parameters["time"], NumberStyles.Float, CultureInfo.InvariantCulture, out time);
                }
                else if (parameters.ContainsKey("duration"))
                {
                    float.TryParse(parameters["duration"], NumberStyles.Float, CultureInfo.InvariantCulture, out time);
                }
            }

            // Defaults to the command's id; a blockid parameter that parses replaces it.
            int unlockBlockId = c.Id;
            if (parameters != null && parameters.ContainsKey("blockid") && int.TryParse(parameters["blockid"], out int explicitBlockId))
            {
                unlockBlockId = explicitBlockId;
            }

            // Registered before resuming, so the pending unlock already exists when time advances.
            RegisterTimedUnlock(unlockBlockId, time, "UNLOCK-WAIT");
            LockstepManager.ResumeForBlockingCommand();
        }
    }
}
