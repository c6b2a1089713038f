/*
 * Drives a simulated four-wheeled vehicle through a wheel controller and republishes its state to
 * subscribed listeners. Every unpaused physics step, FixedUpdate drains the battery according to
 * motor power, copies wheel angles and speeds into motor statuses, copies IR intensities into
 * sensor statuses, and fires each to the status dispatcher stamped with simulation time. Move
 * commands clamp speeds, record target wheel statuses, set wheel power and start a single
 * coroutine that later calls StopMotors, either after a duration or once both wheels have turned
 * far enough. Start must run first, because it finds the wheel controller and builds the status
 * lists that later calls index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Braverex.Simulator;
using UnityEngine;

namespace Braverex
{
    /// <summary>
    /// DefaultExecutionOrder(100) makes Unity call Start and FixedUpdate here after components left
    /// at the default order of 0.
    /// </summary>
    [DefaultExecutionOrder(100)]
    public class AGVRob : MonoBehaviour, IRob
    {
        private static int MOTOR_COUNT = 4;
        private static int ANGLE_CONVERSION_FACTOR = 10000;
        /// <summary>
        /// MoveMT clamps every commanded wheel speed into the range from MIN_ANG_VEL to MAX_ANG_VEL
        /// before it reaches the wheels or the wheel statuses.
        /// </summary>
        private static short MAX_ANG_VEL = 100;
        private static short MIN_ANG_VEL = -100;
        private static int MAX_COLOR_VALUE = 4095;

        /// <summary>
        /// InitMotors overwrites this with the last enabled controller among the children, and
        /// SetSimplerPhysics does the same again; all motion, battery and motor readings go through
        /// it.
        /// </summary>
        public ABraverexWheelController wheels;

        public bool DrawIRRays;
        public bool EnableSensorNoise;
        /// <summary>
        /// InitIrSensors replaces the inspector contents with the child sensors; entry i feeds
        /// _irSensors[i].
        /// </summary>
        public List<VirtualIRSensor> virtualIRSensors;
        public bool SimplerPhysics = true;

        /// <summary>
        /// Holds the one pending stop routine; every move and StopMotors cancels it first, so an
        /// older timer or angle watch cannot stop a newer move.
        /// </summary>
        private Coroutine _moveCoroutine;

        private LEDController leds;
        /// <summary>
        /// Refers to the same dictionary object the LEDController holds, assigned in InitLeds.
        /// </summary>
        public Dictionary<string, VirtualLED> virtualLEDs;

        public GameObject braverexSmartphone;

        private int _min_battery = 310;
        private int _max_battery = 400;

        /// <summary>
        /// Percentage that starts at 100, is lowered every physics step by motor power, and is
        /// raised back only by ResetBatteryLevel.
        /// </summary>
        private float _current_battery_level = 100.0f;

        /// <summary>
        /// A single instance is refilled and fired again every step, so listeners receive the same
        /// object each time.
        /// </summary>
        private BatteryStatus _battery = new BatteryStatus();
        private MotorStatus _leftWheelMotor;
        private MotorStatus _rightWheelMotor;
        private List<ObstacleSensorStatus> _obstacles = new List<ObstacleSensorStatus>();
        private WheelStatus _leftWheelStatus;
        private WheelStatus _rightWheelStatus;
        private List<BumpStatus> _bumps = new List<BumpStatus>();
        private List<FallStatus> _falls = new List<FallStatus>();
        private List<GapStatus> _gaps = new List<GapStatus>();
        private List<IRSensorStatus> _irSensors = new List<IRSensorStatus>();
        private List<LedStatus> _leds = new List<LedStatus>();
        private WallConnectionStatus _wallConnectonStatus = new WallConnectionStatus();
        private StopWarningType _lastStopWarning;
        private bool _braverexBaseSleep;
        private bool _isTimedMove;
        private float _timedMoveStopSimTime;

        private DispatcherRobStatusListener _dispatcherRobStatusListener = new DispatcherRobStatusListener();
        private DispatcherStopWarningListener _dispatcherStopWarningListener = new DispatcherStopWarningListener();
        private DispatcherRobErrorListener _dispatcherRobErrorListener = new DispatcherRobErrorListener();
        private DispatcherWheelStatusListener _dispatcherWheelStatusListener = new DispatcherWheelStatusListener();


        // ===========
        // Angle movement variables
        // ===========
        private bool  _isAngleMove;
        /// <summary>
        /// The target and accumulated angles are in degrees and ignore direction, because each step
        /// adds the absolute change in wheel rotation.
        /// </summary>
        private float _targetAngleR;
        private float _targetAngleL;
        private float _lastAngleCheckR;
        private float _lastAngleCheckL;
        private float _acumAngleR;
        private float _acumAngleL;
        private bool  _rightAngleStop;
        private bool  _leftAngleStop;
        // ===========

        // Start is called before the first frame update
        void Start()
        {
            // InitMotors must run before FixedUpdate, since every step reads the wheels it
            // selects; the status lists must exist before any getter or update indexes them.
            InitObstacles();
            InitBumps();
            InitFalls();
            InitGaps();
            InitIrSensors();
            InitMotors();
            InitWheels();
            InitLeds();

            // Requires a BraverexFramework component on the same GameObject, otherwise GetComponent
            // returns null and reading smartphone throws.
            SetSmartphone(gameObject.GetComponent<BraverexFramework>().smartphone);
        }

        void FixedUpdate()
        {
            // in LOCKSTEP + Paused we do NOT advance time
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused)
                return;

            // One timestamp is taken for the whole step, so the battery, motor and IR statuses
            // fired together carry the same simulation time.
            DateTime now = BraverexSimTime.Now;
            UpdateBateryStatus(now);
            UpdateAllMotorStatus(now);
            UpdateAllSensors(now);

            // Runs after the status updates, so a stop decided here is reflected in the wheel
            // statuses fired by StopMotors, while the motor statuses already fired this step still
            // show the wheels running.
            UpdateMovementStep();
        }
        
        private void UpdateMovementStep()
        {
            // Timed move timeout
            if (_isTimedMove && BraverexSimTime.CurrentTimeSeconds >= _timedMoveStopSimTime)
            {
                _isTimedMove = false;
                StopMotors();
            }

            // Degree move
            if (_isAngleMove)
            {
                float curR = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.RIGHT);
                // The absolute change makes backward turning count the same as forward; for
                // example, readings of 10 then 4 degrees add 6.
                float deltaR = Mathf.Abs(curR - _lastAngleCheckR);
                _acumAngleR += deltaR;
                _lastAngleCheckR = curR;

                float curL = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.LEFT);
                float deltaL = Mathf.Abs(curL - _lastAngleCheckL);
                _acumAngleL += deltaL;
                _lastAngleCheckL = curL;

                if (_acumAngleR >= _targetAngleR) _rightAngleStop = true;
                if (_acumAngleL >= _targetAngleL) _leftAngleStop = true;

                // A wheel that reaches its target first keeps turning; the motors stop only when
                // both flags are set.
                if (_rightAngleStop && _leftAngleStop)
                {
                    _isAngleMove = false;
                    StopMotors();
                }
            }
        }

        private void OnValidate()
        {
            // Unity can call OnValidate in the editor before Start has filled the list, hence the
            // null check.
            if (virtualIRSensors != null)
            {
                foreach (VirtualIRSensor s in virtualIRSensors)
                {
                    s.SetDrawRays(DrawIRRays);
                    s.AddNoise = EnableSensorNoise;
                }
            }
        }

        private void ResetBatteryLevel()
        {
            _current_battery_level = 100.0f;
            // Math.Round rounds halves to the even integer, so 98.5 is stored as 98 and 99.5 as
            // 100.
            _battery.SetBattery(Convert.ToInt32(Math.Round(_current_battery_level)));

            // ILUSION LOCKSTEP:
            _battery.SetLastUpdate(BraverexSimTime.Now);

            // Fired immediately so listeners see the reset value without waiting for the next
            // physics step.
            _dispatcherRobStatusListener.FireStatusBattery(_battery);
        }

        private void UpdateBateryStatus(DateTime updateDate)
        {
            float Left_pwr = Mathf.Abs(wheels.GetWheelCurrentPW(ABraverexWheelController.Wheel.LEFT));
            float Right_pwr = Mathf.Abs(wheels.GetWheelCurrentPW(ABraverexWheelController.Wheel.RIGHT));
            float discharge_amount = 0;
            // Full power on both wheels (100 each) with a 0.02 s fixed step removes 200 / 400 ×
            // 0.02 = 0.01 per step, which is 0.5 percent per simulated second; stopped wheels
            // remove nothing.
            discharge_amount = ((Left_pwr + Right_pwr) / 400) * Time.fixedDeltaTime;
            _current_battery_level = _current_battery_level - discharge_amount;

            _battery.SetBattery(Convert.ToInt32(Math.Round(_current_battery_level)));
            _battery.SetLastUpdate(updateDate);

            _dispatcherRobStatusListener.FireStatusBattery(_battery);
        }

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

        private void UpdateAllMotorStatus(DateTime updateDate)
        {
            float motorLeftAngularVelocity = wheels.GetWheelAngularVelocity(ABraverexWheelController.Wheel.LEFT);
            float motorRightAngularVelocity = wheels.GetWheelAngularVelocity(ABraverexWheelController.Wheel.RIGHT);
            // The wheel rotation is what is stored as the motor's variation angle.
            float motorLeftDistance = wheels.GetWheelRotation(ABraverexWheelController.Wheel.LEFT);
            float motorRightDistance = wheels.GetWheelRotation(ABraverexWheelController.Wheel.RIGHT);

            // Every motor status reports a voltage of 0.
            float motorVoltages = 0f;  // leave it for now

            UpdateMotorStatus(_leftWheelMotor, motorLeftDistance, motorLeftAngularVelocity, motorVoltages);
            UpdateMotorStatus(_rightWheelMotor, motorRightDistance, motorRightAngularVelocity, motorVoltages);

            // ILUSION LOCKSTEP:
            _leftWheelMotor.SetLastUpdate(updateDate);
            _rightWheelMotor.SetLastUpdate(updateDate);

            // Both motors go to listeners in one event, left first.
            _dispatcherRobStatusListener.FireStatusMotorsMT(_leftWheelMotor, _rightWheelMotor);
        }


        private void UpdateWheelStatus(WheelStatus wheelStatus, float targetAngVel, DateTime updateDate)
        {
            wheelStatus.SetTargetAngularVelocity(targetAngVel);

            // Whether a wheel is moving comes from the commanded speed, not a measured one, so a
            // target of 0 reports not moving even while the wheel still coasts.
            if (targetAngVel == 0)
            {
                wheelStatus.SetIsMoving(false);
            }
            else
            {
                wheelStatus.SetIsMoving(true);
            }

            // ILUSION LOCKSTEP:
            wheelStatus.SetLastUpdate(updateDate);

            // Each wheel fires its own event, so UpdateBothWheelsStatus produces two events, left
            // then right.
            _dispatcherWheelStatusListener.FireWheelMovement(wheelStatus);

        }

        private void UpdateBothWheelsStatus(float angVelR, float angVelL)
        {
            DateTime now = BraverexSimTime.Now;
            UpdateWheelStatus(_leftWheelStatus, angVelL, now);
            UpdateWheelStatus(_rightWheelStatus, angVelR, now);
        }


        private void UpdateAllSensors(DateTime updateDate)
        {
            // The loop length comes from the child sensors while _irSensors has one entry per
            // IRSensorStatusId value; more child sensors than ids would throw
            // ArgumentOutOfRangeException, and the child search order decides which status each
            // sensor feeds.
            for (int i = 0; i < virtualIRSensors.Count; i++)
            {
                // Convert.ToInt32 on a float rounds halves to even, so an intensity of 12.5
                // becomes 12 and 13.5 becomes 14.
                int sensorIRValue = Convert.ToInt32(virtualIRSensors[i].CurrentIRIntensity);
                UpdateIRSensorStatus(_irSensors[i], sensorIRValue);

                // ILUSION LOCKSTEP:
                _irSensors[i].SetLastUpdate(updateDate);
            }

            _dispatcherRobStatusListener.FireStatusIRSensorStatus(_irSensors);
        }

        //Init Methods

        private void InitIrSensors()
        {
            virtualIRSensors = GetComponentsInChildren<VirtualIRSensor>().ToList();

            // We configure the virtual ir sensors
            foreach (VirtualIRSensor virtualIRSensor in virtualIRSensors)
            {
                virtualIRSensor.SetDrawRays(DrawIRRays);
                virtualIRSensor.AddNoise = EnableSensorNoise;
                virtualIRSensor.UpdateSensor();
            }

            //Creamos los Estados de los Sensores.
            foreach (IRSensorStatus.IRSensorStatusId irSensorId in Enum.GetValues(typeof(IRSensorStatus.IRSensorStatusId)))
            {
                // Enum.GetValues returns ids ordered by underlying value, which fixes the list
                // order callers and UpdateAllSensors rely on.
                IRSensorStatus irSensorStatus = new IRSensorStatus(irSensorId);
                _irSensors.Add(irSensorStatus);
            }
        }

        private void InitLeds()
        {
            // GetComponentInChildren also searches this GameObject; with no LEDController found,
            // leds is null and the next line throws.
            leds = gameObject.GetComponentInChildren<LEDController>();
            virtualLEDs = leds.leds;

            foreach (LedStatus.LedStatusId led_id in Enum.GetValues(typeof(LedStatus.LedStatusId)))
            {
                LedStatus status = new LedStatus(led_id);
                _leds.Add(status);
            }
        }

        private void InitMotors()
        {
            foreach (ABraverexWheelController wc in gameObject.GetComponentsInChildren<ABraverexWheelController>())
            {
                // When several controllers are enabled the last one found wins; when none is
                // enabled, wheels keeps whatever the inspector assigned.
                if (wc.enabled == true) wheels = wc;
            }

            //Creamos los estados de los motores y ruedas.
            _leftWheelMotor = new MotorStatus(MotorStatus.MotorStatusId.Left);
            _rightWheelMotor = new MotorStatus(MotorStatus.MotorStatusId.Right);
        }

        private void InitWheels()
        {
            //Creamos los estados de los estados de las ruedas.
            _leftWheelStatus = new WheelStatus(WheelStatus.WheelStatusId.Left);
            _rightWheelStatus = new WheelStatus(WheelStatus.WheelStatusId.Right);
        }

        /// <summary>
        /// Gaps, falls, obstacles and bumps each get one default status per enum id here;
        /// FixedUpdate updates none of them and the getters return them as built.
        /// </summary>
        private void InitGaps()
        {
            foreach (GapStatus.GapStatusId gap_id in Enum.GetValues(typeof(GapStatus.GapStatusId)))
            {
                GapStatus status = new GapStatus(gap_id);
                _gaps.Add(status);
            }
        }

        private void InitFalls()
        {
            foreach (FallStatus.FallStatusId fall_id in Enum.GetValues(typeof(FallStatus.FallStatusId)))
            {
                FallStatus fallStatus = new FallStatus(fall_id);
                _falls.Add(fallStatus);
            }
        }

        private void InitObstacles()
        {
            //Creamos los estados del sensor de obastaculos.
            foreach (ObstacleSensorStatus.ObstacleSensorStatusId obstacleSensorId in Enum.GetValues(typeof(ObstacleSensorStatus.ObstacleSensorStatusId)))
            {
                ObstacleSensorStatus obstacleSensorStatus = new ObstacleSensorStatus(obstacleSensorId);
                _obstacles.Add(obstacleSensorStatus);

            }
        }

        private void InitBumps()
        {
            foreach (BumpStatus.BumpStatusId bump_id in Enum.GetValues(typeof(BumpStatus.BumpStatusId)))
            {
                BumpStatus status = new BumpStatus(bump_id);
                _bumps.Add(status);
            }
        }


        //IRob Implementation

        public void AddRobErrorListener(IRobErrorListener listener)
        {
            _dispatcherRobErrorListener.SubscribeToRobError(listener);
        }

        /// <summary>
        /// The add and remove methods forward straight to the matching dispatcher, which keeps the
        /// subscriber lists.
        /// </summary>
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

        /// <summary>
        /// Watches both wheels from the moment the move starts and calls StopMotors once each has
        /// turned through at least the absolute value of its limit, whichever direction it turns.
        /// </summary>
        private IEnumerator AngleStopMotorsRoutine(int limitAngleR, int limitAngleL)
        {
            // Wait until the wheels reach the limit

            bool rightStop = false;
            bool leftStop = false;

            // The sign is dropped, so limits of -360 and 360 both wait for one full turn.
            float targetR = Mathf.Abs(limitAngleR);
            float targetL = Mathf.Abs(limitAngleL);

            float lastR = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.RIGHT);
            float lastL = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.LEFT);

            float acumR = 0f;
            float acumL = 0f;

            do
            {
                // Waiting before the first reading means the first delta covers one physics step,
                // and even a limit of 0 stops only after that step.
                yield return new WaitForFixedUpdate();
                float currentR = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.RIGHT);
                float deltaR = Mathf.Abs(currentR - lastR);
                acumR += deltaR;

                float currentL = wheels.GetWheelCurrentRotationDegrees(ABraverexWheelController.Wheel.LEFT);
                float deltaL = Mathf.Abs(currentL - lastL);
                acumL += deltaL;

                lastR = currentR;
                lastL = currentL;

                // The flags latch, so a wheel that has reached its limit stays counted as done.
                if (acumR >= targetR) rightStop = true;
                if (acumL >= targetL) leftStop = true;
            } while (!rightStop || !leftStop);

            Debug.Log("STOP DEGREE MOVEMENT!");
            // StopMotors cancels _moveCoroutine, which is this routine, so it is the last thing
            // the routine does.
            StopMotors();
        }

        public void AddWheelStatusListener(IWheelStatusListener listener)
        {
            _dispatcherWheelStatusListener.SubscribetoWheelStatus(listener);
        }

        public void ConfigureInfrared(byte infraredId, byte commandCode, byte dataByteLow, byte dataByteHigh)
        {
        }

        public List<GapStatus> GetLastGapsStatus()
        {
            // A new list is returned, so callers can add or remove entries without changing the
            // internal list.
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
            // Each call builds a new two-item list, left motor first.
            return new List<MotorStatus>
            {
                _leftWheelMotor,
                _rightWheelMotor
            };
        }

        public List<ObstacleSensorStatus> GetLastStatusObstacles()
        {
            return new List<ObstacleSensorStatus>(_obstacles);
        }

        public StopWarningType GetLastStopWarning()
        {
            return _lastStopWarning;
        }

        public void MaxValueMotors(int m1Tension, int m1Time, int m2Tension, int m2Time, int panTension, int panTime, int tiltTension, int tiltTime)
        {
            // The tension and time arguments have no effect; the call only wakes the base.
            AwakeBraverexBase();
        }

        /// <summary>
        /// Angle-limited move: replaces any running stop routine, applies clamped speeds and starts
        /// AngleStopMotorsRoutine with the angle limits, a wheel at speed 0 having none.
        /// </summary>
        public void MoveMT(int angVelR, int angleR, int angVelL, int angleL)
        {
            if (_moveCoroutine != null) // This make sure only one routine its living
            {
                StopCoroutine(_moveCoroutine);
                _moveCoroutine = null;
            }

            // Clamp velocity sign and direction
            int r = Math.Max(MIN_ANG_VEL, angVelR);
            r = Math.Min(MAX_ANG_VEL, r);
            int l = Math.Max(MIN_ANG_VEL, angVelL);
            l = Math.Min(MAX_ANG_VEL, l);

            // Wheel statuses are fired before power is applied, so listeners see the new target
            // before the wheels respond.
            UpdateBothWheelsStatus(r, l);
            wheels.SetWheelsPW(r, l);

            _moveCoroutine = StartCoroutine(AngleStopMotorsRoutine(r == 0 ? 0 : angleR, l == 0 ? 0 : angleL));
        }

        /// <summary>
        /// Counts fixed steps instead of reading a clock: with a 0.02 s step, 1.5 s takes about 75
        /// steps before StopMotors runs.
        /// </summary>
        private IEnumerator DelayedStopMotorsRoutine(float durationInSeconds)
        {
            for (float elapsed = 0f; elapsed < durationInSeconds; elapsed += Time.fixedDeltaTime)
            {
                yield return new WaitForFixedUpdate();
            }

            StopMotors();
        }

        /// <summary>
        /// Timed move, with time in milliseconds.
        /// </summary>
        public void MoveMT(int angVelR, int angVelL, long time)
        {
            if (_moveCoroutine != null) // This make sure only one routine its living
            {
                StopCoroutine(_moveCoroutine);
                _moveCoroutine = null;
            }

            //Corregimos velocidades que nos vienen mal (también llevan su dirección)
            int r = Math.Max(MIN_ANG_VEL, angVelR);
            r = Math.Min(MAX_ANG_VEL, r);
            int l = Math.Max(MIN_ANG_VEL, angVelL);
            l = Math.Min(MAX_ANG_VEL, l);

            UpdateBothWheelsStatus(r, l);

            // Tests the unclamped inputs; clamping never turns a nonzero speed into zero, so the
            // result matches the clamped values.
            if (angVelL == 0 && angVelR == 0)
            {
                // StopMotors fires a second, zero wheel status after the one just sent, and no
                // timer is started.
                StopMotors();
                return;
            }

            wheels.SetWheelsPW(r, l);

            // A negative time, or one of int.MaxValue or more, starts no timer, so the wheels run
            // until the next command; 1500 becomes a 1.5 s timer.
            if (time >= 0 && time < int.MaxValue)
            {
                _moveCoroutine = StartCoroutine(DelayedStopMotorsRoutine(time / 1000f));
            }
        }

        public void StopMotors()
        {
            // Cancelling first keeps a pending timer or angle watch from acting after this stop.
            if (_moveCoroutine != null) // This make sure only one routine its living
            {
                StopCoroutine(_moveCoroutine);
                _moveCoroutine = null;
            }

            //Paramos rueda izquierda
            wheels.StopWheel(ABraverexWheelController.Wheel.LEFT);
            //Paramos rueda derecha
            wheels.StopWheel(ABraverexWheelController.Wheel.RIGHT);

            //Desactivamos error provocado por petición de parada
            wheels.ResetWheelError(ABraverexWheelController.Wheel.LEFT);
            wheels.ResetWheelError(ABraverexWheelController.Wheel.RIGHT);

            // Listeners receive zero targets and not-moving flags for both wheels once the wheels
            // are stopped.
            UpdateBothWheelsStatus(0, 0);

        }

        public void MovePan(int angVel, int angle)
        {
            // Not valid for normal Braverex
        }

        public void MoveTilt(int angVel, int angle)
        {
            // Not valid for normal Braverex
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
        /// Clears the sleep flag and issues a zero-speed timed move, which goes through StopMotors
        /// and so also cancels any move in progress.
        /// </summary>
        private void AwakeBraverexBase()
        {
            if (_braverexBaseSleep)
            {
                _braverexBaseSleep = false;
                MoveMT(0, 0, 0);
            }
        }

        public void ResetPanTiltOffset()
        {
            AwakeBraverexBase();
        }

        public void ResetRob()
        {
            // Clearing these flags ends any step-based timed or angle move checked in
            // UpdateMovementStep.
            _isTimedMove = false;
            _isAngleMove = false;
            _timedMoveStopSimTime = 0f;
            wheels.StopWheel(ABraverexWheelController.Wheel.LEFT);
            wheels.StopWheel(ABraverexWheelController.Wheel.RIGHT);

            //Desactivamos error provocado por petición de parada
            wheels.ResetWheelError(ABraverexWheelController.Wheel.LEFT);
            wheels.ResetWheelError(ABraverexWheelController.Wheel.RIGHT);

            //Reiniciamos los encoders
            ResetWheelEncoders(RobMotorEnum.ALL_MOTOR);

            // Black means off, so this switches every LED off without changing their stored
            // colours.
            SetLEDColor("all", Color.black);

            // Also fires a battery event with the restored level of 100.
            ResetBatteryLevel();
        }

        public void ResetWheelEncoders(RobMotorEnum motor)
        {
            // Waking the base first may stop the motors through the zero-speed move.
            AwakeBraverexBase();

            // Both encoders are reset whatever motor value is passed.
            wheels.ResetWheelEncoder(ABraverexWheelController.Wheel.LEFT);
            wheels.ResetWheelEncoder(ABraverexWheelController.Wheel.RIGHT);

            //Desactivamos error provocado por petición de parada
            wheels.ResetWheelError(ABraverexWheelController.Wheel.LEFT);
            wheels.ResetWheelError(ABraverexWheelController.Wheel.RIGHT);
        }

        public void SetLEDColor(string led, Color color)
        {
            // Only the exact, case-sensitive string "all" selects every LED; any other name goes
            // to a single LED.
            if (led != "all")
            {
                // Black is treated as off: the LED is switched off and its colour is left as it
                // was, while any other colour switches it on and sets that colour.
                if (color != Color.black)
                {
                    leds.SetLedStatus(led, true);
                    leds.SetLedColor(led, color);
                }
                else
                {
                    leds.SetLedStatus(led, false);
                }
                return;
            }
            // If "all"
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

        public void SetLEDsMode(LEDsModeEnum mode)
        {
        }

        public void SetOperationMode(byte operationMode)
        {
            AwakeBraverexBase();
        }

        public void SetRobStatusPeriod(int period)
        {
            AwakeBraverexBase();
        }

        private int CalcBattery(int value)
        {
            if (value > _max_battery)
            {
                _max_battery = value;
            }
            else if (value < _min_battery)
            {
                _min_battery = value;
            }

            return Convert.ToInt32(Math.Round(((Convert.ToSingle(value - _min_battery) / Convert.ToSingle(_max_battery - _min_battery)) * 100.0f)));
        }

        public GameObject GetSmartphone()
        {
            return braverexSmartphone;
        }

        public void SetSmartphone(GameObject smartphone)
        {
            braverexSmartphone = smartphone;
        }

        public bool HasPanTilt()
        {
            // MovePan and MoveTilt have empty bodies, matching the absence of a pan/tilt unit
            // reported here.
            return false;
        }

        /// <summary>
        /// Only stores the flag and selects the wheel controller again, so enabling a different
        /// controller before calling this changes which one wheels uses.
        /// </summary>
        public void SetSimplerPhysics(bool simplerPhysics)
        {
            SimplerPhysics = simplerPhysics;
            foreach (ABraverexWheelController wc in gameObject.GetComponentsInChildren<ABraverexWheelController>())
            {
                if (wc.enabled == true) wheels = wc;
            }
        }
    }
}
