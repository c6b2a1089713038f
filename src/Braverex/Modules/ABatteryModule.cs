/*
 * Shared base for phone battery modules. NotifyBattery hands every level to subscribed listeners
 * and posts a BAT-PHONE status when the throttle period has elapsed and CurrentBattery differs
 * from its value at the last post. As in the accelerometer base, the period tracks the remote
 * frequency mode once rcModule is set; 50 ms applies before that or for modes without a case.
 */
using Braverex.Modules.Commands;
using Braverex.Simulator;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Modules
{
    public abstract class ABatteryModule : ASensingModule, IBatteryModule
    {
        protected IRemoteControlModule rcModule;
        protected Manager.BraverexManager db;

        public abstract void Startup(Manager.BraverexManager manager);
        public abstract void Shutdown();
        public abstract string GetModuleInfo();
        public abstract string GetModuleVersion();
        public abstract float GetBatteryLevel();
        public abstract void SetRefreshInterval(int millis);

        float _lastBattery;
        /// <summary>
        /// Read by NotifyBattery to decide whether a remote post is due, while the level argument
        /// is what gets sent.
        /// </summary>
        public float CurrentBattery;
        bool _firstBatteryReported;

        public void Suscribe(IBatteryListener listener)
        {
            listeners.Add(listener);
        }

        public void Unsuscribe(IBatteryListener listener)
        {
            listeners.Remove(listener);
        }

        protected HashSet<IBatteryListener> listeners = new HashSet<IBatteryListener>();

        private static string _BATTERY_STATUS = "BAT-PHONE";

        private static long _SLOW_REMOTE_NOTIFICATION_PERIOD = 1000;
        private static long _MID_REMOTE_NOTIFICATION_PERIOD = 500;
        private static long _FAST_REMOTE_NOTIFICATION_PERIOD = 250;
        private static long _MAX_REMOTE_NOTIFICATION_PERIOD = 50;

        /// <summary>
        /// rcModule is null during construction, so the period starts at 50 ms until NotifyBattery
        /// refreshes it.
        /// </summary>
        public ABatteryModule() : base(ABatteryModule._MAX_REMOTE_NOTIFICATION_PERIOD)
        {
            UpdateNotificationPeriod();


        }

        private void UpdateNotificationPeriod()
        {
            if (rcModule == null) return;

            switch (rcModule.GetFrequencyMode())
            {
                case FrequencyMode.LOW: RemoteNotificationPeriod = _SLOW_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.NORMAL: RemoteNotificationPeriod = _MID_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.HIGH: RemoteNotificationPeriod = _FAST_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.MAX: RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD; break;
                default: RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD; break;

            }
        }



        protected void NotifyBattery(int level)
        {
            UpdateNotificationPeriod();
            foreach (IBatteryListener listener in listeners)
            {
                listener.OnNewBatteryStatus(level);
            }

            if (rcModule != null && CanNotify())
            {

                // If the value has not changed, nothing is posted and the time is not recorded, so
                // a later change posts as soon as it appears once the period has passed.
                if (!_firstBatteryReported || _lastBattery != CurrentBattery)
                {
                    _firstBatteryReported = true;
                    Status batteryStatusMessage = new Status(_BATTERY_STATUS);
                    batteryStatusMessage.PutContents("level", "" + level);
                    rcModule.PostStatus(batteryStatusMessage);
                    UpdateLastNotificationTime();
                    _lastBattery = CurrentBattery;
                }

            }
        }

        /// <summary>
        /// Lets the next allowed NotifyBattery post even if CurrentBattery is unchanged.
        /// </summary>
        public virtual void ResetStatusReporting()
        {
            _firstBatteryReported = false;

        }
    }
}
