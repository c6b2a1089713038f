/*
 * Sends wheel status changes to subscribed listeners in subscription order, ignoring null
 * subscriptions.
 */
using System.Collections.Generic;

namespace Braverex
{
    public class DispatcherWheelStatusListener
    {
        private List<IWheelStatusListener> _wheelStatusListeners = new List<IWheelStatusListener>();

        public void SubscribetoWheelStatus(IWheelStatusListener wsListener)
        {
            if (wsListener == null)
            {
                return;
            }

            _wheelStatusListeners.Add(wsListener);
        }

        public void UnsubscribeFromWheelStatus(IWheelStatusListener wsListener)
        {
            _wheelStatusListeners.Remove(wsListener);
        }

        /// <summary>
        /// DefaultRob calls this once per wheel for every move or stop command, passing the same
        /// WheelStatus object each time.
        /// </summary>
        public void FireWheelMovement(WheelStatus wheelStatus)
        {
            foreach (IWheelStatusListener l in _wheelStatusListeners)
            {
                l.OnWheelMovement(wheelStatus);
            }
        }
    }
}
