/*
 * Holds the stop-warning listeners, ignoring null subscriptions; it offers only subscribe and
 * unsubscribe.
 */
using System.Collections.Generic;

namespace Braverex
{
    public class DispatcherStopWarningListener
    {
        private List<IStopWarningListener> _stopWarningListeners = new List<IStopWarningListener>();

        public void SubscribetoStopWarnings(IStopWarningListener swListener)
        {
            if (swListener == null)
            {
                return;
            }

            _stopWarningListeners.Add(swListener);
        }

        public void UnsubscribeFromStopWarnings(IStopWarningListener swListener)
        {
            // Remove drops the first matching entry and does nothing if the listener is absent.
            _stopWarningListeners.Remove(swListener);
        }
    } 
}
