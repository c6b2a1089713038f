/*
 * Told through DispatcherRobErrorListener of errors raised by the robot body.
 */
using System;

namespace Braverex
{
    public interface IRobErrorListener
    {
        void OnRobError(Exception ex);
    }
}
