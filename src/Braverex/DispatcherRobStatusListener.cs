/*
 * Sends status updates to every subscribed IRobStatusListener. Each kind of status has its own
 * Fire method, which calls the matching callback on each listener in subscription order. Status
 * objects are passed as they are, so listeners receive the same instances the sender keeps
 * updating.
 */
using System.Collections.Generic;

namespace Braverex
{
    public class DispatcherRobStatusListener
    {
        private List<IRobStatusListener> _robStatusListeners = new List<IRobStatusListener>();

        /// <summary>
        /// Null is ignored; adding the same listener twice makes it receive every event twice, and
        /// one unsubscribe removes only one of the copies.
        /// </summary>
        public void SubscribetoContentChanges(IRobStatusListener robStatusListener)
        {
            if (robStatusListener == null)
            {
                return;
            }

            _robStatusListeners.Add(robStatusListener);
        }

        public void UnsubscribeFromContentChanges(IRobStatusListener contentChangesListener)
        {
            _robStatusListeners.Remove(contentChangesListener);
        }

        public void FireStatusMotorsMT(MotorStatus left, MotorStatus right)
        {
            // Subscribing or unsubscribing from inside a callback makes every Fire loop here
            // throw, because a List cannot be modified while it is being enumerated.
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnMotorMTStatus(left, right);
            }
        }

        public void FireStatusMotorPan(MotorStatus status)
        {
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnMotorPanStatus(status);
            }
        }

        public void FireStatusMotorTilt(MotorStatus status)
        {
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnMotorTiltStatus(status);
            }
        }

        public void FireStatusGaps(HashSet<GapStatus> gap)
        {
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnGapsStatus(gap);
            }
        }
        
        /// <summary>
        /// The list itself is passed, not a copy, so a listener that keeps it sees the distances
        /// written on later steps.
        /// </summary>
        public void FireStatusIRSensorStatus(List<IRSensorStatus> irSensorStatus)
        {
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnIRSensorSatus(irSensorStatus);
            }
        }

        public void FireStatusFalls(HashSet<FallStatus> fall)
        {
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnFallsStatus(fall);
            }
        }

        public void FireStatusWallConnection(WallConnectionStatus battery)
        {
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnWallConnectionStatus(battery);
            }
        }

        public void FireStatusBattery(BatteryStatus battery) {
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnBatteryStatus (battery);
            }
        }
        
        public void FireStatusLeds(LedStatus status)
        {            
            foreach (IRobStatusListener listener in _robStatusListeners)
            {
                listener.OnLedStatus (status);
            }
        }
    }
}
