/*
 * Turns base robot readings into throttled status messages posted through the remote control
 * module. Wheel, pan and tilt reports need two things: their period must have elapsed and their
 * angle must have changed. Battery reports need only the period, while IR and gap reports go out
 * whenever values change, with no timer. Each kind keeps its own last-sent snapshot and a
 * first-report flag that bypasses every gate; ResetStatusReporting clears these so the next call
 * of each sender posts at once. SetStatusFrequency swaps the periods and the IR change threshold
 * between presets and passes the pan/tilt period on to irob.
 */
using Braverex.Modules.Commands;
using System.Collections.Generic;
using static Braverex.BatteryStatus;
using static Braverex.GapStatus;
using static Braverex.IRSensorStatus;
using static Braverex.MotorStatus;
using Braverex.Simulator;

namespace Braverex.Modules
{
    public class StatusManager
    {
        /// <summary>
        /// Sim-time milliseconds of the last posted message of each kind; they move only when a
        /// message is actually posted.
        /// </summary>
        private long lastWheelStatusTime = 0;
        private long lastPanStatusTime = 0;
        private long lastTiltStatusTime = 0;
        private long lastBatteryStatusTime = 0;
        /// <summary>
        /// Unrounded angles as last posted; new readings are compared to these exactly, so a drift
        /// of 0.2 degrees triggers a report even when the rounded value sent stays the same.
        /// </summary>
        private float lastWheelPosR = 0;
        private float lastWheelPosL = 0;
        private float lastPanPos = 0;
        private float lastTiltPos = 0;

        private string TAG = "RemoteRob:StatusManager";
        /// <summary>
        /// Static, so SetStatusFrequency on any instance changes the IR threshold for all
        /// instances, while the three periods below are per instance. Until SetStatusFrequency
        /// runs, the values 500, 500, 3000 and 2 apply, which match none of the presets.
        /// </summary>
        private static int MIN_IR_CHANGE_TO_STATUS = 2;
        private int PT_STATUS_PERIOD = 500;
        private int WHEEL_STATUS_PERIOD = 500;
        private int BATTERY_STATUS_PERIOD = 3000;

        /// <summary>
        /// Presets chosen by SetStatusFrequency; periods are milliseconds of sim time and the IR
        /// value is a distance difference.
        /// </summary>
        private static int PT_STATUS_PERIOD_LOW = 1000;
        private static int WHEEL_STATUS_PERIOD_LOW = 1000;
        private static int BATTERY_STATUS_PERIOD_LOW = 15000;
        private static int MIN_IR_CHANGE_TO_STATUS_LOW = 5;

        private static int PT_STATUS_PERIOD_NORMAL = 333;
        private static int WHEEL_STATUS_PERIOD_NORMAL = 333;
        private static int BATTERY_STATUS_PERIOD_NORMAL = 10000;
        private static int MIN_IR_CHANGE_TO_STATUS_NORMAL = 2;

        private static int PT_STATUS_PERIOD_FAST = 100;
        private static int WHEEL_STATUS_PERIOD_FAST = 100;
        private static int BATTERY_STATUS_PERIOD_FAST = 5000;
        private static int MIN_IR_CHANGE_TO_STATUS_FAST = 1;

        private static int PT_STATUS_PERIOD_MAX = 5;
        private static int WHEEL_STATUS_PERIOD_MAX = 5;
        private static int BATTERY_STATUS_PERIOD_MAX = 500;
        private static int MIN_IR_CHANGE_TO_STATUS_MAX = 0;

        private static int PT_STATUS_PERIOD_UNLIMITED = 1;
        private static int WHEEL_STATUS_PERIOD_UNLIMITED = 1;
        private static int BATTERY_STATUS_PERIOD_UNLIMITED = 100;
        private static int MIN_IR_CHANGE_TO_STATUS_UNLIMITED = 0;

        /// <summary>
        /// Cleared by ResetStatusReporting; while false, the matching sender posts on its next call
        /// whatever the time or value.
        /// </summary>
        private bool _firstWheelsReported = false;
        private bool _firstPanReported = false;
        private bool _firstTiltReported = false;
        private bool _firstBatteryReported = false;
        private bool _firstIrReported = false;
        private bool _firstGapsReported = false;

        /// <summary>
        /// Last-sent snapshots, kept in the enumeration order of the input collections and compared
        /// by position.
        /// </summary>
        List<bool> lastGaps;
        List<bool> lastObstacles = null;
        List<int> lastIRs = null;

        internal IRemoteControlModule rcmodule;
        private IRob irob;

        /// <summary>
        /// rcmodule receives every posted status and irob receives the pan/tilt period chosen in
        /// SetStatusFrequency.
        /// </summary>
        public StatusManager(IRemoteControlModule rcmodule, IRob irob)
        { 
            this.rcmodule = rcmodule;
            this.irob = irob;
        }

        /// <summary>
        /// Report times are left as they are, since the first-report flags already bypass the
        /// timers; lastIRs and lastGaps go to null so the IR and gap senders rebuild them.
        /// </summary>
        public void ResetStatusReporting()
        {
            _firstWheelsReported = false;
            _firstPanReported = false;
            _firstTiltReported = false;
            _firstBatteryReported = false;
            _firstIrReported = false;
            _firstGapsReported = false;
            lastWheelPosR = 0;
            lastWheelPosL = 0;
            lastPanPos = 0;
            lastTiltPos = 0;
            lastIRs = null;
            lastGaps = null;
        }

        /// <summary>
        /// True once period milliseconds have passed: with lastTime 1000 and period 500, it turns
        /// true at sim time 1500 and stays true.
        /// </summary>
        private bool Timeout(long lastTime, long period)
        {
            return lastTime + period <= BraverexSimTime.CurrentTimeMillis;
        }


        /// <summary>
        /// If the period has passed but neither wheel angle changed, nothing is posted and the time
        /// is not updated, so the next change posts at once instead of waiting another period.
        /// Speeds are sent but never compared.
        /// </summary>
        public void SendWheelsStatus(MotorStatus left, MotorStatus right)
        {
            if (!_firstWheelsReported || Timeout(lastWheelStatusTime, WHEEL_STATUS_PERIOD))
            {
                if (!_firstWheelsReported || left.GetVariationAngle() != lastWheelPosL || right.GetVariationAngle() != lastWheelPosR)
                {
                    _firstWheelsReported = true;
                    lastWheelStatusTime = BraverexSimTime.CurrentTimeMillis;

                    lastWheelPosL = left.GetVariationAngle();
                    lastWheelPosR = right.GetVariationAngle();
                    Status wheelsStatus = new Status("WHEELS");
                    // Angles and speeds are rounded to whole numbers and sent as strings; the
                    // timestamp is the same sim time stored as the new reference.
                    wheelsStatus.PutContents("wheelPosR", UnityEngine.Mathf.RoundToInt(right.GetVariationAngle()).ToString());
                    wheelsStatus.PutContents("wheelPosL", UnityEngine.Mathf.RoundToInt(left.GetVariationAngle()).ToString());
                    wheelsStatus.PutContents("wheelSpeedR", UnityEngine.Mathf.RoundToInt(right.GetAngularVelocity()).ToString());
                    wheelsStatus.PutContents("wheelSpeedL", UnityEngine.Mathf.RoundToInt(left.GetAngularVelocity()).ToString());
                    wheelsStatus.PutContents("timestamp", lastWheelStatusTime.ToString());
                    rcmodule.PostStatus(wheelsStatus);
                }
            }
        }

        /// <summary>
        /// Battery acts as a heartbeat: it posts once per period even when the level has not
        /// changed.
        /// </summary>
        public void SendBatteryStatus(BatteryStatus batteryStatus)
        {
            if (!_firstBatteryReported || Timeout(lastBatteryStatusTime, BATTERY_STATUS_PERIOD))
            {
                _firstBatteryReported = true;
                lastBatteryStatusTime = BraverexSimTime.CurrentTimeMillis;

                Status heartbeat = new Status("BAT-BASE");
                heartbeat.PutContents("level", batteryStatus.GetBattery().ToString());
                heartbeat.PutContents("timestamp", lastBatteryStatusTime.ToString());
                rcmodule.PostStatus(heartbeat);
            }

        }

        /// <summary>
        /// Same two gates as the wheels, applied to the single pan angle with the shared pan/tilt
        /// period.
        /// </summary>
        public void SendPanStatus(MotorStatus status)
        {
            if (!_firstPanReported || Timeout(lastPanStatusTime, PT_STATUS_PERIOD))
            {
                if (!_firstPanReported || status.GetVariationAngle() != lastPanPos)
                {
                    _firstPanReported = true;
                    lastPanStatusTime = BraverexSimTime.CurrentTimeMillis;
                    lastPanPos = status.GetVariationAngle();

                    Status panStatus = new Status("PAN");
                    panStatus.PutContents("panPos", UnityEngine.Mathf.RoundToInt(status.GetVariationAngle()).ToString());
                    panStatus.PutContents("timestamp", lastPanStatusTime.ToString());
                    rcmodule.PostStatus(panStatus);
                }
            }
        }

        /// <summary>
        /// Tilt keeps its own timer and snapshot, so pan and tilt are throttled independently
        /// though they share PT_STATUS_PERIOD.
        /// </summary>
        public void SendTiltStatus(MotorStatus status)
        {
            if (!_firstTiltReported || Timeout(lastTiltStatusTime, PT_STATUS_PERIOD))
            {
                if (!_firstTiltReported || status.GetVariationAngle() != lastTiltPos)
                {
                    _firstTiltReported = true;
                    lastTiltStatusTime = BraverexSimTime.CurrentTimeMillis;
                    lastTiltPos = status.GetVariationAngle();

                    Status tiltStatus = new Status("TILT");
                    tiltStatus.PutContents("tiltPos", UnityEngine.Mathf.RoundToInt(status.GetVariationAngle()).ToString());
                    tiltStatus.PutContents("timestamp", lastTiltStatusTime.ToString());
                    rcmodule.PostStatus(tiltStatus);
                }
            }
        }
        /// <summary>
        /// Sends on the first call, or after a reset cleared lastGaps, and afterwards only when
        /// GapsChanged sees a difference; there is no timer.
        /// </summary>
        public void SendGapsStatus(HashSet<GapStatus> gaps)
        {

            if (!_firstGapsReported || lastGaps == null)
            {
                _firstGapsReported = true;
                SendGapsMessage(gaps);
                int index = 0;

                lastGaps = new List<bool>();

                foreach (GapStatus status in gaps) //In a perfect world, lastGaps should be empty and this function should add elements
                {
                    // Inserting at an index that grows by one each pass appends, so lastGaps ends
                    // up in the set's enumeration order.
                    lastGaps.Insert(index, status.ThereIsGap());
                    index++;
                }
            }
            else if (GapsChanged(gaps))
            {

                SendGapsMessage(gaps);
                int index = 0;
                lastGaps.Clear();
                foreach (GapStatus status in gaps)
                {
                    lastGaps.Insert(index, status.ThereIsGap());
                    index++;
                }
            }
        }

        /// <summary>
        /// Compares the new flags by position with lastGaps. An index past the end of lastGaps
        /// throws and is caught, which counts as a change; if the new set has fewer items than
        /// lastGaps, only the leading items are compared.
        /// </summary>
        public bool GapsChanged(HashSet<GapStatus> newGaps)
        {

            try
            {
                int index = 0;
                foreach (GapStatus status in newGaps)
                {
                    // XOR of two bools is true exactly when they differ.
                    if (lastGaps[index] ^ status.ThereIsGap())
                    {
                        return true;
                    }

                    index++;
                }
            }
            catch (System.Exception)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Posts a GAPSTATUS message with one True or False entry per gap, keyed by
        /// GapIndexToString of its id.
        /// </summary>
        public void SendGapsMessage(HashSet<GapStatus> gaps)
        {
            Status gapsStatus = new Status("GAPSTATUS");
            foreach (GapStatus status in gaps)
            {
                gapsStatus.PutContents(GapIndexToString(status.GetId()), status.ThereIsGap().ToString());
            }
            rcmodule.PostStatus(gapsStatus);

        }

        /// <summary>
        /// Reports a change when the sensor count differs from the snapshot or any distance moved
        /// by more than the threshold. The snapshot is replaced only on a change, so slow drift is
        /// measured from the last sent value: with threshold 2 and 10 last sent, readings 11 and 12
        /// are not reported, while 13 is and becomes the new reference.
        /// </summary>
        private bool CheckIRsChanged(List<IRSensorStatus> irSensorStatus)
        {
            bool changed = false;
            // A null snapshot becomes empty, so any non-empty input differs in count and is
            // reported.
            if (lastIRs == null) { lastIRs = new List<int>(); }
            if (lastIRs.Count != irSensorStatus.Count)
            {
                changed = true;
            }
            else
            {
                int index = 0;
                foreach (IRSensorStatus status in irSensorStatus)
                {
                    // Strictly greater: at threshold 0, as in the MAX and UNLIMITED presets, a
                    // difference of 1 counts; at 2, a difference of exactly 2 does not.
                    if (System.Math.Abs(status.GetDistance() - lastIRs[index]) > MIN_IR_CHANGE_TO_STATUS)
                    {
                        changed = true;
                        break;
                    }
                    index++;
                }
            }
            if (changed) UpdateLastIRs(irSensorStatus);
            return changed;
        }

        /// <summary>
        /// Copies distances in list order; lastIRs must already exist, which both callers ensure.
        /// </summary>
        private void UpdateLastIRs(List<IRSensorStatus> irSensorStatus)
        {
            lastIRs.Clear();
            foreach (IRSensorStatus status in irSensorStatus)
            {
                lastIRs.Add(status.GetDistance());
            }
        }
        /// <summary>
        /// IR reports are driven only by change, never by the frequency periods; the first call
        /// after construction or a reset posts unconditionally and stores the baseline.
        /// </summary>
        public void SendIrStatus(List<IRSensorStatus> irSensorStatus)
        {
            if (!_firstIrReported)
            {
                _firstIrReported = true;
                if (lastIRs == null) { lastIRs = new List<int>(); }
                UpdateLastIRs(irSensorStatus);
                SendIrStatusMessage(irSensorStatus);
            }
            else
            {
                if (CheckIRsChanged(irSensorStatus))
                {
                    SendIrStatusMessage(irSensorStatus);
                }
            }
        }

        /// <summary>
        /// Posts an IRS message with one distance entry per sensor, keyed by IrIndexToString of its
        /// id.
        /// </summary>
        public void SendIrStatusMessage(List<IRSensorStatus> irSensorStatus)
        {
           
            Status imageStatus = new Status("IRS");
            foreach (IRSensorStatus status in irSensorStatus)
            {
                imageStatus.PutContents(IrIndexToString(status.GetId()), status.GetDistance().ToString());
            }
            rcmodule.PostStatus(imageStatus);
        }

        /// <summary>
        /// Pairs every IRSensorStatusId value, in declaration order, with the flag at the same
        /// position, so the list needs at least as many entries as the enum has values or indexing
        /// throws.
        /// </summary>
        public void SendObstaclesMessage(List<bool> irSensorStatus)
        {
           
            Status imageStatus = new Status("OBSTACLES");
            int index = 0;
            foreach (IRSensorStatusId id in System.Enum.GetValues(typeof(IRSensorStatusId)))
            {
                imageStatus.PutContents(IrIndexToString(id), irSensorStatus[index].ToString());
                index++;
            }
            rcmodule.PostStatus(imageStatus);
        }

        /// <summary>
        /// Flags each sensor whose distance exceeds the current MIN_IR_CHANGE_TO_STATUS, in the
        /// set's enumeration order.
        /// </summary>
        private List<bool> CalcObstacles(HashSet<IRSensorStatus> irSensorStatus)
        {
            List<bool> ob = new List<bool>(irSensorStatus.Count - 1);
            foreach (IRSensorStatus status in irSensorStatus)
            {
                ob.Add(status.GetDistance() > MIN_IR_CHANGE_TO_STATUS);
            }
            return ob;
        }

        /// <summary>
        /// Posts on every call, with no throttling or change check.
        /// </summary>
        public void SendLedStatus(LedStatus led)
        {
            Status ledStatus = new Status("LED");
            // The id is shifted by one to match LedIndexToString's 1-based numbering: id 0 becomes
            // 1, named Front-LL.
            ledStatus.PutContents("id", LedIndexToString((int)led.GetId() + 1));

            // The color array needs at least three entries, read as R, G and B.
            int[] color = led.GetColor();
            ledStatus.PutContents("R", "" + color[0]);
            ledStatus.PutContents("G", "" + color[1]);
            ledStatus.PutContents("B", "" + color[2]);

            rcmodule.PostStatus(ledStatus);
        }

        /// <summary>
        /// Eight IR sensor ids; an id not listed yields null.
        /// </summary>
        public string IrIndexToString(IRSensorStatus.IRSensorStatusId index)
        {
            switch (index)
            {
                case IRSensorStatus.IRSensorStatusId.IRSensorFrontLeftLeft: return "Front-LL";
                case IRSensorStatus.IRSensorStatusId.IRSensorFrontLeft: return "Front-L";
                case IRSensorStatus.IRSensorStatusId.IRSensorFrontCenter: return "Front-C";
                case IRSensorStatus.IRSensorStatusId.IRSensorFrontRight: return "Front-R";
                case IRSensorStatus.IRSensorStatusId.IRSensorFrontRightRight: return "Front-RR";
                case IRSensorStatus.IRSensorStatusId.IRSensorRearRight: return "Back-R";
                case IRSensorStatus.IRSensorStatusId.IRSensorRearCenter: return "Back-C";
                case IRSensorStatus.IRSensorStatusId.IRSensorRearLeft: return "Back-L";
            }
            return null;
        }

        /// <summary>
        /// Seven names for 1 to 7; unlike the IR names there is no Back-C, and any other number
        /// yields null.
        /// </summary>
        public string LedIndexToString(int index)
        {
            switch (index)
            {
                case 1: return "Front-LL";
                case 2: return "Front-L";
                case 3: return "Front-C";
                case 4: return "Front-R";
                case 5: return "Front-RR";
                case 6: return "Back-R";
                case 7: return "Back-L";
            }
            return null;
        }

        /// <summary>
        /// Four floor-gap ids; any other id yields null.
        /// </summary>
        public string GapIndexToString(GapStatusId index)
        {
            switch (index)
            {
                case GapStatusId.Gap1: return "Front-L";
                case GapStatusId.Gap2: return "Front-R";
                case GapStatusId.Gap3: return "Back-R";
                case GapStatusId.Gap4: return "Back-L";
            }
            return null;
        }

        /// <summary>
        /// Each preset calls irob.SetRobStatusPeriod with the pan/tilt period before overwriting
        /// the local values. HIGH uses the FAST constants, and a mode without a case leaves
        /// everything unchanged. New periods take effect at the next Timeout check, still measured
        /// from the last post.
        /// </summary>
        public void SetStatusFrequency(FrequencyMode frequency)
        {
            switch (frequency)
            {
                case FrequencyMode.LOW:
                    irob.SetRobStatusPeriod(PT_STATUS_PERIOD_LOW);
                    PT_STATUS_PERIOD = PT_STATUS_PERIOD_LOW;
                    WHEEL_STATUS_PERIOD = WHEEL_STATUS_PERIOD_LOW;
                    BATTERY_STATUS_PERIOD = BATTERY_STATUS_PERIOD_LOW;
                    MIN_IR_CHANGE_TO_STATUS = MIN_IR_CHANGE_TO_STATUS_LOW;
                    break;
                case FrequencyMode.NORMAL:
                    irob.SetRobStatusPeriod(PT_STATUS_PERIOD_NORMAL);
                    PT_STATUS_PERIOD = PT_STATUS_PERIOD_NORMAL;
                    WHEEL_STATUS_PERIOD = WHEEL_STATUS_PERIOD_NORMAL;
                    BATTERY_STATUS_PERIOD = BATTERY_STATUS_PERIOD_NORMAL;
                    MIN_IR_CHANGE_TO_STATUS = MIN_IR_CHANGE_TO_STATUS_NORMAL;

                    break;
                case FrequencyMode.HIGH:
                    irob.SetRobStatusPeriod(PT_STATUS_PERIOD_FAST);
                    PT_STATUS_PERIOD = PT_STATUS_PERIOD_FAST;
                    WHEEL_STATUS_PERIOD = WHEEL_STATUS_PERIOD_FAST;
                    BATTERY_STATUS_PERIOD = BATTERY_STATUS_PERIOD_FAST;
                    MIN_IR_CHANGE_TO_STATUS = MIN_IR_CHANGE_TO_STATUS_FAST;

                    break;
                case FrequencyMode.MAX:
                    irob.SetRobStatusPeriod(PT_STATUS_PERIOD_MAX);
                    PT_STATUS_PERIOD = PT_STATUS_PERIOD_MAX;
                    WHEEL_STATUS_PERIOD = WHEEL_STATUS_PERIOD_MAX;
                    BATTERY_STATUS_PERIOD = BATTERY_STATUS_PERIOD_MAX;
                    MIN_IR_CHANGE_TO_STATUS = MIN_IR_CHANGE_TO_STATUS_MAX;

                    break;
                case FrequencyMode.UNLIMITED:
                    irob.SetRobStatusPeriod(PT_STATUS_PERIOD_UNLIMITED);
                    PT_STATUS_PERIOD = PT_STATUS_PERIOD_UNLIMITED;
                    WHEEL_STATUS_PERIOD = WHEEL_STATUS_PERIOD_UNLIMITED;
                    BATTERY_STATUS_PERIOD = BATTERY_STATUS_PERIOD_UNLIMITED;
                    MIN_IR_CHANGE_TO_STATUS = MIN_IR_CHANGE_TO_STATUS_UNLIMITED;

                    break;
                default:
                    break;
            }


        }

    }
}
