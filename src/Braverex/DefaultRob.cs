/*
 * Simulates the robot body as a Unity component. Start finds the wheel, pan/tilt, LED and infrared
 * components among the children and builds one status object per enum id. Every fixed physics
 * step, FixedUpdate drains the battery, copies motor and infrared readings into those objects and
 * pushes them to the status dispatcher. Move commands clamp speeds, announce the new wheel targets
 * through the wheel dispatcher and hand power to the wheel controller. A coroutine held in
 * _moveCoroutine ends timed or angle-limited moves through StopMotors, and each command cancels
 * the previous coroutine first. Status instances are reused and mutated in place, so listeners
 * keeping a reference see later values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Braverex;
using Braverex.Simulator;
using UnityEngine;

namespace Braverex
{
    /// <summary>
    /// Order 100 makes Unity run this component's Start and FixedUpdate after components left at
    /// the default order of 0.
    /// </summary>
    [DefaultExecutionOrder(100)]
    public class DefaultRob : MonoBehaviour, IRob
    {
        /// <summary>
        /// Overwritten in InitMotors and SetSimplerPhysics by the last enabled
        /// ABraverexWheelController among the children; the inspector value survives only when none
        /// is enabled.
        /// </summary>
        [Header("Motors")] public ABraverexWheelController  wheels;
        private PanTiltController  panTilt;
        [Header("IR sensors")] public bool DrawIRRays = false;
        public bool EnableSensorNoise = false;
        /// <summary>
        /// Rebuilt from the children in InitIrSensors; entry i feeds _irSensors[i] every step, so
        /// child order must match the IRSensorStatusId order.
        /// </summary>
        public List<VirtualIRSensor> VirtualIRSensors;
        /// <summary>
        /// Handle of the coroutine that will end the current move; every move command and
        /// StopMotors cancel it first, so an older timer cannot stop a newer move.
        /// </summary>
        private Coroutine _moveCoroutine;
        private LEDController leds;
        [Header("Leds")]
        public Dictionary<string, VirtualLED> VirtualLEDs;
        [Header("Smartphone")]
        public GameObject braverexSmartphone;
        public bool SimplerPhysics = true;
        private int _min_battery = 310;
        private int _max_battery = 400;
        /// <summary>
        /// Charge as a float percentage starting at 100; kept fractional so per-step drains of
        /// about a hundredth of a unit add up, and rounded only when copied into _battery.
        /// </summary>
        private float _current_battery_level = 100f;
        /// <summary>
        /// A single BatteryStatus instance that is refilled and refired on every step and on reset.
        /// </summary>
        private BatteryStatus _battery = new BatteryStatus();
        
        private List<ObstacleSensorStatus> _obstacles = new List<ObstacleSensorStatus>();
        private List<BumpStatus> _bumps = new List<BumpStatus>();
        private List<FallStatus> _falls = new List<FallStatus>();
        private List<GapStatus> _gaps = new List<GapStatus>();
        private List<IRSensorStatus> _irSensors = new List<IRSensorStatus>();
        private List<LedStatus> _leds = new List<LedStatus> ();
        private WallConnectionStatus _wallConnectonStatus = new WallConnectionStatus();

        // --- SENSOR STATE REPRESENTATION ---
        private MotorStatus _panMotor;
        private MotorStatus _tiltMotor;
        private MotorStatus _leftWheelMotor;
        private MotorStatus _rightWheelMotor;

        private WheelStatus _leftWheelStatus;
        private WheelStatus _rightWheelStatus;

        // --- DISPATCHERS ---
        private DispatcherRobStatusListener  _dispatcherRobStatusListener = new DispatcherRobStatusListener ();
        private DispatcherStopWarningListener _dispatcherStopWarningListener = new DispatcherStopWarningListener();
        private DispatcherRobErrorListener _dispatcherRobErrorListener = new DispatcherRobErrorListener();
        private DispatcherWheelStatusListener _dispatcherWheelStatusListener = new DispatcherWheelStatusListener();

        //---
        private StopWarningType _lastStopWarning;

        // --- UNITY MONOBEHAVIOUR METHODS ---
        
        // before the first frame update
        private void Start()
        {
            // Each Init builds its state before use; Unity calls Start before this component's
            // first FixedUpdate, so wheels, panTilt, the motor statuses and _irSensors all exist
            // when FixedUpdate reads them.
            InitObstacles();
            InitBumps();
            InitFalls();
            InitGaps();
            InitIrSensors();
            InitMotors();
            InitWheels();
            InitLeds();
            // Requires a BraverexFramework component on the same GameObject, because GetComponent
            // returns null without one and the field access would then throw.
            this.SetSmartphone(this.gameObject.GetComponent<BraverexFramework>().smartphone);
        }

        // called each and every FIXED (time step is a fixed interval) time step of the simulation
        private void FixedUpdate()
        {
            // Skip the step while the lockstep simulation is paused
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused)
            {
                return;
            }

            // One timestamp is shared by the battery, motor and sensor updates, so every status
            // fired in a step carries the same time.
            DateTime now = BraverexSimTime.Now;

            // Battery drain reads wheel power before this step's movement check, so a move that
            // UpdateMovementStep stops below is still charged for this step.
            UpdateBateryStatus(now);
            UpdateAllMotorStatus(now);
            UpdateAllSensors(now);

            // --- MOVEMENT HANDLERS ---
            UpdateMovementStep();

        }

        // --- TIMERS AND ANGLES ---
        private bool _isTimedMove;
        /// <summary>
        /// Stop deadline in simulated seconds, compared with BraverexSimTime.CurrentTimeSeconds.
        /// </summary>
        private float _timedMoveStopSimTime;

        private bool _isAngleMove;
        /// <summary>
        /// Degrees each wheel must turn before its side counts as done.
        /// </summary>
        private float _targetAngleR, _targetAngleL;
        /// <summary>
        /// Rotation reading from the previous step, used to compute the change since then.
        /// </summary>
        private float _lastAngleCheckR, _lastAngleCheckL;
        /// <summary>
        /// Sum of absolute per-step rotation changes since the move began.
        /// </summary>
        private float _acumAngleR, _acumAngleL;
        /// <summary>
        /// Latched per wheel: once a wheel reaches its target it stays done, and the move ends only
        /// when both sides are latched.
        /// </summary>
        private bool _rightAngleStop = false;
        private bool _leftAngleStop = false;

        /// <summary>
        /// Step-driven counterpart of the move coroutines: while the matching flag is set, it
        /// checks the time deadline and the angle targets once per fixed step and calls StopMotors
        /// when a move is done.
        /// </summary>
        private void UpdateMovementStep()
        {
            // Process pure classic time
            if (_isTimedMove && BraverexSimTime.CurrentTimeSeconds >= _timedMoveStopSimTime)
            {
                _isTimedMove = false;
                this.StopMotors();
            }

            // Process Angular Movements
            if (_isAngleMove)
            {
                float currentR = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.RIGHT);
                // The absolute difference counts rotation in either direction as progress; e.g.
                // readings 10, 22, 34 against a 20-degree target add 12 and then 24, latching on
                // the second step.
                float deltaR = Mathf.Abs(currentR - _lastAngleCheckR);
                _acumAngleR += deltaR;
                _lastAngleCheckR = currentR;

                float currentL = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.LEFT);
                float deltaL = Mathf.Abs(currentL - _lastAngleCheckL);
                _acumAngleL += deltaL;
                _lastAngleCheckL = currentL;

                if (_acumAngleR >= _targetAngleR) _rightAngleStop = true;
                if (_acumAngleL >= _targetAngleL) _leftAngleStop = true;

                // A wheel that reaches its target early keeps its power until the other wheel also
                // reaches its own target.
                if (_rightAngleStop && _leftAngleStop)
                {
                    _isAngleMove = false;
                    this.StopMotors();
                }
            }
        }


        // --- OnValidate() - runs in the Editormode each time there is a change made in the Editor ---

        private void OnValidate()
        {
            // OnValidate can run in the editor before Start has filled the list, hence the null
            // check; it pushes inspector toggles to the sensors straight away.
            if (VirtualIRSensors != null)
            {
                foreach (var v in VirtualIRSensors)
                {
                    v.SetDrawRays(DrawIRRays);
                    v.AddNoise = EnableSensorNoise;
                }
            }
        }

        // --- LOGIC METHODS ---

        private void ResetBatteryLevel () {
            // Restores full charge and fires it at once, so listeners see the reset without
            // waiting for the next step.
            _current_battery_level = 100f;
            _battery.SetBattery(Convert.ToInt32(Math.Round(_current_battery_level)));
            _battery.SetLastUpdate (BraverexSimTime.Now);
            _dispatcherRobStatusListener.FireStatusBattery (_battery);
        }
        
        /// <summary>
        /// Drains charge by the sum of absolute wheel power and pan/tilt speeds, scaled so a
        /// combined load of 400 costs one percentage point per simulated second.
        /// </summary>
        private void UpdateBateryStatus(DateTime updateDate)
        {
            
            // 1. Calculate consumption based on wheel power (PW), pan, & tilt
            float wheelConsumptionL = Mathf.Abs(wheels.GetWheelCurrentPW(ABraverexWheelController.Wheel.LEFT));
            float wheelConsumptionR = Mathf.Abs(wheels.GetWheelCurrentPW(ABraverexWheelController.Wheel.RIGHT));
            // Consume a little more power if they use motors
            float panConsumption = Mathf.Abs(panTilt.PanSpeed);
            float tiltConsumption = Mathf.Abs(panTilt.TiltSpeed);
            
            // Power units per second based on a 400 max power capacity
            float powerUsedPerSecond = (wheelConsumptionL + wheelConsumptionR + panConsumption + tiltConsumption) / 400f;
            // E.g. both wheels at power 100 with pan and tilt still give 200/400 = 0.5 per second;
            // with a 0.02 s fixed step that is 0.01 per step, so a full charge lasts 200 seconds
            // at that load.
            float powerUsedPerFrame = powerUsedPerSecond * Time.fixedDeltaTime;
            
            // 2. Subtract power based on movement and time since last update
            _current_battery_level -= powerUsedPerFrame;
            

            // 3. Create new battery status based on current levels
            _battery.SetBattery( Convert.ToInt32(Math.Round(_current_battery_level)));
            // The stored level went through Math.Round, which rounds halves to even: 98.5 is
            // reported as 98 and 99.5 as 100.
            _battery.SetLastUpdate(updateDate);

            // 4. Fire status on listeners
            _dispatcherRobStatusListener.FireStatusBattery(_battery);
        }

        /// <summary>
        /// Copies one set of readings into a MotorStatus; the caller stamps the time and fires it
        /// afterwards.
        /// </summary>
        private void UpdateMotorStatus(MotorStatus ms, float motorAngle, float motorVelocities, float motorVoltages)
        {
            ms.SetVariationAngle(motorAngle);

            ms.SetAngularVelocity(motorVelocities);

            ms.SetVoltage(motorVoltages);
        }

        private void UpdateIRSensorStatus(IRSensorStatus irSensor, int sensorDistance)
        {
            irSensor.SetDistance(sensorDistance);
        }

        /// <summary>
        /// Reads all four motors, stamps them with the step time, then fires pan, tilt and the
        /// wheel pair to the status listeners.
        /// </summary>
        private void UpdateAllMotorStatus(DateTime updateDate)
        {
            float leftWheelVel = wheels.GetWheelAngularVelocity(ABraverexWheelController.Wheel.LEFT);
            float rightWheelVel = wheels.GetWheelAngularVelocity(ABraverexWheelController.Wheel.RIGHT);

            float leftWheelRotation = wheels.GetWheelRotation(ABraverexWheelController.Wheel.LEFT);
            float rightWheelRotation = wheels.GetWheelRotation(ABraverexWheelController.Wheel.RIGHT);

            // Only the pan and tilt positions are rounded.
            int currentPanPos = Convert.ToInt32(Math.Round(panTilt.GetPanPosition()));
            int currentTiltPos = Convert.ToInt32(Math.Round(panTilt.GetTiltPosition()));

            // fills the MotorStatus objects with values obtained above
            UpdateMotorStatus(_panMotor, currentPanPos, 0, 0);
            UpdateMotorStatus(_tiltMotor, currentTiltPos, 0, 0);
            // Wheels pass their rotation as the variation angle together with their angular
            // velocity; voltage is 0 for every motor, and so is the velocity of pan and tilt.
            UpdateMotorStatus(_leftWheelMotor, leftWheelRotation, leftWheelVel, 0);
            UpdateMotorStatus(_rightWheelMotor, rightWheelRotation, rightWheelVel, 0);
            
            // set the updated time
            _panMotor.SetLastUpdate(updateDate);
            _tiltMotor.SetLastUpdate(updateDate);
            _leftWheelMotor.SetLastUpdate(updateDate);
            _rightWheelMotor.SetLastUpdate(updateDate);
            
            // post update on listeners
            _dispatcherRobStatusListener.FireStatusMotorPan(_panMotor);
            _dispatcherRobStatusListener.FireStatusMotorTilt(_tiltMotor);
            // The two wheels are fired together as one left/right pair, while pan and tilt are
            // fired separately.
            _dispatcherRobStatusListener.FireStatusMotorsMT(_leftWheelMotor, _rightWheelMotor);
        }

        /// <summary>
        /// Records the requested target, not the measured speed: a wheel counts as moving exactly
        /// when its target is non-zero, so 0 gives not moving and -5 gives moving.
        /// </summary>
        private void UpdateWheelStatus(WheelStatus wheelStatus, float targetAngVel, DateTime updateDate)
        {
            wheelStatus.SetTargetAngularVelocity(targetAngVel);

            // Check if the motor is stopped
            if (targetAngVel == 0)
            {
                wheelStatus.SetIsMoving(false);
            }
            else
            {
                wheelStatus.SetIsMoving(true);
            }

            wheelStatus.SetLastUpdate(updateDate);

            _dispatcherWheelStatusListener.FireWheelMovement(wheelStatus);
        }

        /// <summary>
        /// Arguments come right first, then left, matching MoveMT; both wheels get the same
        /// timestamp and are fired left first, then right.
        /// </summary>
        private void UpdateBothWheelsStatus(float angVelR, float angVelL)
        {
            DateTime now = BraverexSimTime.Now;

            UpdateWheelStatus(_leftWheelStatus, angVelL, now);
            UpdateWheelStatus(_rightWheelStatus, angVelR, now);
        }

        /// <summary>
        /// Needs _irSensors to have at least as many entries as VirtualIRSensors, because sensor i
        /// feeds status i; the whole list is fired once after every entry is updated.
        /// </summary>
        private void UpdateAllSensors(DateTime updateDate)
        {
            for (int i = 0; i < VirtualIRSensors.Count; i++)
            {
                int currentIRSensorDistance = Convert.ToInt32(VirtualIRSensors[i].CurrentIRIntensity);
                UpdateIRSensorStatus(_irSensors[i], currentIRSensorDistance);
                _irSensors[i].SetLastUpdate(updateDate);
            }

            // posts a change on sensors
            _dispatcherRobStatusListener.FireStatusIRSensorStatus(_irSensors);
        }
        
        // --- INITIALIZATION METHODS ---

        // populates the virtual IR sensor list of our rob and updates each sensor once
        private void InitIrSensors()
        {
            // Replaces any inspector list with the active VirtualIRSensor components on this
            // object and its children, in hierarchy order.
            VirtualIRSensors = gameObject.GetComponentsInChildren<VirtualIRSensor>().ToList();
            foreach (var sensor in VirtualIRSensors)
            {
                sensor.SetDrawRays(DrawIRRays);
                sensor.AddNoise = EnableSensorNoise;
                // Each sensor is updated once so it already holds a reading when the first
                // FixedUpdate copies it.
                sensor.UpdateSensor ();
            }

            // One status per IRSensorStatusId in enum order, which fixes the index each physical
            // sensor is paired with.
            foreach (IRSensorStatus.IRSensorStatusId sensorName in (IRSensorStatus.IRSensorStatusId[]) Enum.GetValues(typeof(IRSensorStatus.IRSensorStatusId)))
            {
                _irSensors.Add(new IRSensorStatus(sensorName));
            }
        }

        private void InitLeds()
        {
            // Takes the first LEDController found; VirtualLEDs then refers to that controller's
            // own dictionary, not to a separate one.
            leds = gameObject.GetComponentInChildren<LEDController>();
            VirtualLEDs = leds.leds;

            foreach (LedStatus.LedStatusId ledName in (LedStatus.LedStatusId[]) Enum.GetValues(typeof(LedStatus.LedStatusId)))
            {
                _leds.Add(new LedStatus(ledName));
            }
        }

        private void InitMotors()
        {
            // Keeps the last enabled controller it meets, so when several are enabled the later
            // one in hierarchy order wins.
            foreach (ABraverexWheelController w in gameObject.GetComponentsInChildren<ABraverexWheelController>())
            {
                if (w.enabled)
                {
                    wheels = w;
                }
            }
            panTilt = gameObject.GetComponentInChildren<PanTiltController>();

            _panMotor = new MotorStatus(MotorStatus.MotorStatusId.Pan);
            _tiltMotor = new MotorStatus(MotorStatus.MotorStatusId.Tilt);
            _leftWheelMotor = new MotorStatus(MotorStatus.MotorStatusId.Left);
            _rightWheelMotor = new MotorStatus(MotorStatus.MotorStatusId.Right);
        }
        
        private void InitWheels()
        {
            _leftWheelStatus = new WheelStatus(WheelStatus.WheelStatusId.Left);
            _rightWheelStatus = new WheelStatus(WheelStatus.WheelStatusId.Right);
        }

        /// <summary>
        /// Like the other Init methods, this builds one status per enum value; the GetLast methods
        /// return copies of these lists.
        /// </summary>
        private void InitGaps()
        {
            foreach (GapStatus.GapStatusId gapName in (GapStatus.GapStatusId[]) Enum.GetValues(typeof(GapStatus.GapStatusId)))
            {
                _gaps.Add(new GapStatus(gapName));
            }
        }
        
        private void InitFalls()
        {
            foreach (FallStatus.FallStatusId fallName in (FallStatus.FallStatusId[]) Enum.GetValues(typeof(FallStatus.FallStatusId)))
            {
                _falls.Add(new FallStatus(fallName));
            }
        }
        
        private void InitObstacles ()
        {
            foreach (ObstacleSensorStatus.ObstacleSensorStatusId obsName in (ObstacleSensorStatus.ObstacleSensorStatusId[]) Enum.GetValues(typeof(ObstacleSensorStatus.ObstacleSensorStatusId)))
            {
                _obstacles.Add(new ObstacleSensorStatus(obsName));
            }
        }

        private void InitBumps()
        {
            foreach (BumpStatus.BumpStatusId bumpName in (BumpStatus.BumpStatusId[]) Enum.GetValues(typeof(BumpStatus.BumpStatusId)))
            {
                _bumps.Add(new BumpStatus(bumpName));
            }
        }
        
        // --- INTERFACE IMPLEMENTATIONS ---
        
        public void AddRobErrorListener(IRobErrorListener listener)
        {
            // The dispatcher drops null listeners; a listener added twice is notified twice.
            _dispatcherRobErrorListener.SubscribeToRobError(listener);
        }

        public void AddRobStatusListener(IRobStatusListener listener)
        {
            _dispatcherRobStatusListener.SubscribetoContentChanges(listener);
        }

        public void RemoveRobStatusListener(IRobStatusListener listener)
        {
            _dispatcherRobStatusListener.UnsubscribeFromContentChanges(listener);
        }
        
        public void AddStopWarningListener(IStopWarningListener listener)
        {
            _dispatcherStopWarningListener.SubscribetoStopWarnings(listener);
        }
        
        public void AddWheelStatusListener(IWheelStatusListener listener)
        {
            _dispatcherWheelStatusListener.SubscribetoWheelStatus(listener);
        }

        /// <summary>
        /// Coroutine form of the angle stop, with the signs of the limits ignored. E.g. limits -90
        /// and 180 end the move once the right wheel has turned 90 degrees and the left 180, in
        /// either direction. Because it waits one fixed step before each check, even limits of 0
        /// leave the wheels running for one step.
        /// </summary>
        private IEnumerator AngleStopMotorsRoutine(int limitAngleR, int limitAngleL)
        {
            bool rightStop = false;
            bool leftStop = false;

            float targetR = Mathf.Abs(limitAngleR);
            float targetL = Mathf.Abs(limitAngleL);
            
            float lastR = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.RIGHT);
            float lastL = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.LEFT);

            float acumR = 0f;
            float acumL = 0f;

            do
            {
               // Waiting before the first comparison lets the wheels move before their rotation is
               // measured.
               yield return new WaitForFixedUpdate();

                float currentR = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.RIGHT);
                float deltaR = Mathf.Abs(currentR - lastR);
                acumR += deltaR;

                float currentL = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.LEFT);
                float deltaL = Mathf.Abs(currentL - lastL);
                acumL += deltaL;

                lastR = currentR;
                lastL = currentL;

                if (acumR >= targetR) rightStop = true;
                if (acumL >= targetL) leftStop = true;
            }
            while (!(rightStop && leftStop));
            
            Debug.Log("STOP DEGREE MOVEMENT!");

            // StopMotors also clears _moveCoroutine and sends zero wheel targets to the listeners.
            StopMotors();
        }
        
        public void ConfigureInfrared(byte infraredId, byte commandCode, byte dataByteLow, byte dataByteHigh)
        {
        }
        
        public List<GapStatus> GetLastGapsStatus()
        {
            // Returns a new list holding the same status objects, so callers can reorder the list,
            // but edits to an entry change the live status.
            return new List<GapStatus>(_gaps);
        }

        public List<BumpStatus> GetLastStatusBumps()
        {
            return new List<BumpStatus>(_bumps);
        }

        public List<FallStatus> GetLastStatusFalls()
        {
            return new List<FallStatus>(_falls);
        }

        public List<IRSensorStatus> GetLastStatusIRs()
        {
            return new List<IRSensorStatus>(_irSensors);
        }

        public List<MotorStatus> GetLastStatusMotors()
        {
            // Built fresh each call in pan, tilt, left, right order around the live MotorStatus
            // instances.
            return new List<MotorStatus> {_panMotor, _tiltMotor, _leftWheelMotor, _rightWheelMotor};
        }
        
        public List<ObstacleSensorStatus> GetLastStatusObstacles()
        {
            return new List<ObstacleSensorStatus>(_obstacles);
        }

        public StopWarningType GetLastStopWarning()
        {
            return _lastStopWarning;
        }

        private static int MOTOR_COUNT = 4;
        private static int ANGLE_CONVERSION_FACTOR = 10000;
        /// <summary>
        /// Wheel speed bounds that both MoveMT overloads clamp to.
        /// </summary>
        private static short MAX_ANG_VEL = 100;
        private static short MIN_ANG_VEL = -100;
        private static short PT_ANG_VEL = 6;
        private static int MAX_PAN_ANGLE = 343;
        private static int MIN_PAN_ANGLE = 11;

        private static short MAX_PAN_ANG_VEL = 100;
        private static short MIN_PAN_ANG_VEL = 0;
        private static short MAX_TILT_ANG_VEL = 100;
        private static short MIN_TILT_ANG_VEL = 0;
        // Tilt clamp values are in degrees.
        private static int MAX_TILT_ANGLE = 105;
        private static int MIN_TILT_ANGLE = 7;
        private static int MAX_COLOR_VALUE = 4095;
        
        /// <summary>
        /// Angle-limited move: cancels any running move, clamps both speeds to -100..100, sets the
        /// wheel power and starts AngleStopMotorsRoutine, which stops once each wheel has turned
        /// its own angle. E.g. angVelR 150 becomes 100 and angVelL -130 becomes -100.
        /// </summary>
        public void MoveMT(int angVelR, int angleR, int angVelL, int angleL)
        {
            if (_moveCoroutine != null)
            {
                StopCoroutine(_moveCoroutine);
                _moveCoroutine = null;
            }

            // Clamp the speeds to the allowed range
            int realAngVelR = Math.Max(MIN_ANG_VEL, angVelR);
            realAngVelR = Math.Min(MAX_ANG_VEL, realAngVelR);
            int realAngVelL = Math.Max(MIN_ANG_VEL, angVelL);
            realAngVelL = Math.Min(MAX_ANG_VEL, realAngVelL);

            // we dispatch the event first to allow listeners check the status before its change
            UpdateBothWheelsStatus(realAngVelR, realAngVelL);
            wheels.SetWheelsPW(realAngVelR, realAngVelL);
            
            _moveCoroutine = StartCoroutine(AngleStopMotorsRoutine(realAngVelR == 0 ? 0 : angleR, realAngVelL == 0 ? 0 : angleL));
        }

        /// <summary>
        /// Counts time by adding the fixed step on each wait instead of reading a clock; e.g. 1.5 s
        /// with a 0.02 s step waits about 75 steps, and 0 or a negative duration stops without
        /// waiting.
        /// </summary>
        private IEnumerator DelayedStopMotorsRoutine(float durationInSeconds)
        {   
            // Wait fixed steps until the duration has elapsed
            for (float elapsed = 0f; elapsed < durationInSeconds; elapsed += Time.fixedDeltaTime)
            {
                yield return new WaitForFixedUpdate();
            }
            
            // Stop the motors when the time is reached
            StopMotors();
        }
        
        /// <summary>
        /// Timed move; time is in milliseconds.
        /// </summary>
        public void MoveMT(int angVelR, int angVelL, long time)
        {
            if (_moveCoroutine != null)
            {
                StopCoroutine(_moveCoroutine);
                _moveCoroutine = null;
            }

            // Clamp the speeds to the allowed range
            int realAngVelR = Math.Max(MIN_ANG_VEL, angVelR);
            realAngVelR = Math.Min(MAX_ANG_VEL, realAngVelR);
            int realAngVelL = Math.Max(MIN_ANG_VEL, angVelL);
            realAngVelL = Math.Min(MAX_ANG_VEL, realAngVelL);

            // we dispatch the event first to allow listeners check the status before its change
            UpdateBothWheelsStatus(realAngVelR, realAngVelL);

            // Zero speed on both wheels means stop
            if (angVelL == 0 && angVelR == 0)
            {
                // The zero/zero status was already sent above and StopMotors sends 0/0 again, so
                // wheel listeners get two notifications. Clamping never turns a non-zero speed
                // into zero, so testing the raw values gives the same result.
                StopMotors();
                return;
            }

            wheels.SetWheelsPW(realAngVelR, realAngVelL);

            // E.g. 1500 becomes 1.5 seconds. A negative time, or one at Int32.MaxValue or above,
            // schedules no stop, so the wheels keep this power until the next move or stop
            // command.
            if (time >= 0 && time < Int32.MaxValue) // there is a valid time
            {
                _moveCoroutine = StartCoroutine(DelayedStopMotorsRoutine(time /1000f));
            }
        }

        /// <summary>
        /// Cancels the running move coroutine first so it cannot stop a later move, then halts both
        /// wheels, clears their error and announces zero targets.
        /// </summary>
        public void StopMotors()
        {
            if (_moveCoroutine != null)
            {
                StopCoroutine(_moveCoroutine);
                _moveCoroutine = null;
            }
            
            wheels.StopWheel(ABraverexWheelController.Wheel.LEFT);
            wheels.StopWheel(ABraverexWheelController.Wheel.RIGHT);
            wheels.ResetWheelError(ABraverexWheelController.Wheel.LEFT);
            wheels.ResetWheelError(ABraverexWheelController.Wheel.RIGHT);
            
            UpdateBothWheelsStatus(0, 0);
        }
        // sets the position on the pan joint
        public void MovePan(int angVel, int angle)
        {
            // Speed and angle go to the pan/tilt controller unchanged; only tilt is clamped in
            // this class.
            panTilt.SetPanTargetPosition(angVel, angle);
        }

        // sets the position on the tilt joint
        public void MoveTilt(int angVel, int angle)
        {
            // Tilt target is limited to 7..105 degrees, so 120 becomes 105 and 0 becomes 7; the
            // speed is passed on unclamped.
            int clampedAngle = Mathf.Clamp(angle, MIN_TILT_ANGLE, MAX_TILT_ANGLE);
            panTilt.SetTiltTargetPosition(angVel, clampedAngle);
        }

        public void RemoveRobErrorListener(IRobErrorListener listener)
        {
            _dispatcherRobErrorListener.UnsubscribeFromRobError(listener);
        }
        
        public void RemoveStopWarningListener(IStopWarningListener listener)
        {
            _dispatcherStopWarningListener.UnsubscribeFromStopWarnings(listener);
        }
        
        public void RemoveWheelStatusListener(IWheelStatusListener listener)
        {
            _dispatcherWheelStatusListener.UnsubscribeFromWheelStatus(listener);
        }

        /// <summary>
        /// Returns the body to its start state: clears the step-driven move flags, halts both
        /// wheels and zeroes their encoders, resets pan and tilt, turns all LEDs off and refills
        /// the battery, firing its status. The wheels are halted directly rather than through
        /// StopMotors, so no wheel-status event is sent.
        /// </summary>
        public void ResetRob()
        {
            // Immediately abort any current movement computation
            _isTimedMove = false;
            _isAngleMove = false;
            _timedMoveStopSimTime = 0f;
            
            wheels.StopWheel(ABraverexWheelController.Wheel.LEFT);
            wheels.StopWheel(ABraverexWheelController.Wheel.RIGHT);
            ResetWheelEncoders (RobMotorEnum.ALL_MOTOR);

            panTilt.ResetPan();
            panTilt.ResetTilt();
            
            this.SetLEDColor ("all", Color.black);
            ResetBatteryLevel();
        }

        public void ResetWheelEncoders(RobMotorEnum motor)
        {
            // Clears the encoder and the error on both wheels.
            wheels.ResetWheelEncoder(ABraverexWheelController.Wheel.LEFT);
            wheels.ResetWheelEncoder(ABraverexWheelController.Wheel.RIGHT);
            wheels.ResetWheelError(ABraverexWheelController.Wheel.LEFT);
            wheels.ResetWheelError(ABraverexWheelController.Wheel.RIGHT);
        }
        
        /// <summary>
        /// led names a single LED or the special value "all". Black switches the LED off and leaves
        /// its stored color as it was; any other color switches it on and sets that color. E.g.
        /// ("all", Color.red) lights every LED red.
        /// </summary>
        public void SetLEDColor(string led, Color color)
        {
            if (led != "all")
            {
                if (color != Color.black)
                {
                    leds.SetLedStatus(led, true);
                    leds.SetLedColor(led, color);
                }
                else
                {
                    leds.SetLedStatus(led, false);
                }
            }
            else
            {
                if (color != Color.black)
                {
                    leds.SetAllLedStatus(true);
                    leds.SetAllLedColors(color);
                }
                else
                {
                    leds.SetAllLedStatus(false);
                }
            }
        }

        public void SetSmartphone(GameObject smartphone)
        {
            braverexSmartphone = smartphone;
        }

        public void SetLEDsMode(LEDsModeEnum mode)
        {
        }

        public void SetRobStatusPeriod(int period)
        {
        }
        
        /// <summary>
        /// Stores the flag and repeats the controller selection from InitMotors, so later commands
        /// go to whichever wheel controller is enabled at the moment of this call.
        /// </summary>
        public void SetSimplerPhysics(bool simplerPhysics) {
            SimplerPhysics = simplerPhysics;
            foreach (ABraverexWheelController w in gameObject.GetComponentsInChildren<ABraverexWheelController>())
            {
                if (w.enabled)
                {
                    wheels = w;
                }
            }
        }
    }
}
