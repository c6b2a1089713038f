/*
 * Receives the robot body's status events through DispatcherRobStatusListener. The status objects
 * are the body's own instances, updated in place on later steps.
 */
using System.Collections.Generic;

namespace Braverex
{
    public interface IRobStatusListener
    {
        void OnMotorMTStatus(MotorStatus left, MotorStatus right);

        void OnMotorPanStatus(MotorStatus status);

        void OnMotorTiltStatus(MotorStatus status);

        void OnGapsStatus(HashSet<GapStatus> gaps);

        void OnIRSensorSatus(List<IRSensorStatus> irSensorStatus);

        void OnFallsStatus(HashSet<FallStatus> fall);

        void OnWallConnectionStatus(WallConnectionStatus wallConnectionStatus);

        void OnBatteryStatus(BatteryStatus battery);

        void OnLedStatus(LedStatus led);
    }
}
