/*
 * Gives sensing components a throttle on sim time: CanNotify turns true once
 * RemoteNotificationPeriod milliseconds have passed since the last UpdateLastNotificationTime,
 * e.g. last post at 1000 with period 250 allows the next from 1250.
 */
using Braverex.Simulator;
using UnityEngine;
namespace Braverex.Modules
{
    public abstract class ASensingModule : MonoBehaviour
    {
        public long RemoteNotificationPeriod;



        long lastNotificationTime = 0;
        public ASensingModule(long maxRemoteNotificationPeriod)
        {
            RemoteNotificationPeriod = maxRemoteNotificationPeriod;
        }

        protected bool CanNotify()
        {
            long currentTimesSimTime = BraverexSimTime.CurrentTimeMillis;
           return currentTimesSimTime - lastNotificationTime >= RemoteNotificationPeriod;
        }

        protected void UpdateLastNotificationTime()
        {
            lastNotificationTime = BraverexSimTime.CurrentTimeMillis;
        }
    }
}
