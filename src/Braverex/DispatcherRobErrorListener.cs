/*
 * Keeps a list of error listeners and passes an exception to each of them in subscription order;
 * null subscriptions are ignored and duplicates are kept.
 */
using System;
using System.Collections.Generic;

namespace Braverex
{
    public class DispatcherRobErrorListener
    {
        private List<IRobErrorListener> _robErrorListeners = new List<IRobErrorListener>();

        public void SubscribeToRobError(IRobErrorListener robCommStatusListener)
        {
            if (robCommStatusListener == null)
            {
                return;
            }

            _robErrorListeners.Add(robCommStatusListener);
        }

        public void UnsubscribeFromRobError(IRobErrorListener robCommStatusListener)
        {
            _robErrorListeners.Remove(robCommStatusListener);
        }

        /// <summary>
        /// A listener that subscribes or unsubscribes from inside OnRobError makes this foreach
        /// throw, because the list changes during enumeration.
        /// </summary>
        public void FireRobCommError(Exception ex)
        {
            foreach (IRobErrorListener l in _robErrorListeners)
                l.OnRobError(ex);
        }
    }
}
