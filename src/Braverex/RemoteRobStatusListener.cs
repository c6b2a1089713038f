/*
 * Relays robot status events to the remote-control module. Most callbacks pass the status object
 * straight to the module's statusManager to be sent. The motor callbacks also store the latest
 * variation angle on the module: pan, tilt, and left and right wheel. The module is shared, so
 * these fields always hold the most recent motor event.
 */
using Braverex.Modules;

namespace Braverex
{
    public class RemoteRobStatusListener : IRobStatusListener
    {
        /// <summary>
        /// Set once in the constructor. Every callback writes through it, so this listener must not
        /// be used before a module is supplied.
        /// </summary>
        private RemoteRobModule _rrmodule;

        public RemoteRobStatusListener(RemoteRobModule rrmodule)
        {
            _rrmodule = rrmodule;
        }

        public void OnBatteryStatus(BatteryStatus battery)
        {
            _rrmodule.statusManager.SendBatteryStatus(battery);
        }

        public void OnFallsStatus(System.Collections.Generic.HashSet<FallStatus> fall)
        {
            var status = new Modules.Commands.Status("FALLSTATUS");
            foreach (var f in fall)
            {
                status.PutContents(f.GetId().ToString(), f.ThereIsFall().ToString());
            }
            _rrmodule.statusManager.rcmodule.PostStatus(status);
        }

        public void OnGapsStatus(System.Collections.Generic.HashSet<GapStatus> gaps)
        {
            _rrmodule.statusManager.SendGapsStatus(gaps);
        }

        public void OnIRSensorSatus(System.Collections.Generic.List<IRSensorStatus> irSensorStatus)
        {
            _rrmodule.statusManager.SendIrStatus(irSensorStatus);
        }

        public void OnLedStatus(LedStatus led)
        {
            _rrmodule.statusManager.SendLedStatus(led);
        }

        public void OnMotorPanStatus(MotorStatus status)
        {
            // The pan angle is cached before the status is sent, so the module's field already
            // matches the event while the status goes out.
            _rrmodule.lastPanPosition = status.GetVariationAngle();
            _rrmodule.statusManager.SendPanStatus(status);
        }

        public void OnMotorMTStatus(MotorStatus left, MotorStatus right)
        {
            // Both wheels are sent together as one status. The cached right and left angles are
            // then overwritten from the same pair of events.
            _rrmodule.statusManager.SendWheelsStatus(left, right);
            _rrmodule.wheelStatusR = right.GetVariationAngle();
            _rrmodule.wheelStatusL = left.GetVariationAngle();
        }

        public void OnMotorTiltStatus(MotorStatus status)
        {
            // Same order as pan: cache the tilt angle, then send the status.
            _rrmodule.lastTiltPosition = status.GetVariationAngle();
            _rrmodule.statusManager.SendTiltStatus(status);
        }

        public void OnWallConnectionStatus(WallConnectionStatus wallConnectionStatus)
        {
        }
    }
}
