/*
 * Shared base for accelerometer modules: subclasses feed readings through the Notify methods,
 * which pass every value to local listeners and post at most one remote status per
 * RemoteNotificationPeriod. The period follows the remote module's frequency mode, but only once a
 * subclass has set rcModule; before that, and for modes without a case, 50 ms is used.
 */
using Braverex.Manager;
using Braverex.Modules.Commands;
using Braverex.Simulator;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Braverex.Modules
{
    public abstract class AAccelModule : ASensingModule, IAccelModule
    {
        protected IRemoteControlModule rcModule;
        protected BraverexManager da;

        public abstract void Startup(BraverexManager manager);
        public abstract void Shutdown();
        public abstract string GetModuleInfo();
        public abstract string GetModuleVersion();
        public abstract void SetDetectionThreshold(int threshold);
        public abstract void SetCalibration(bool activate);

        /// <summary>
        /// A HashSet, so subscribing the same listener twice leaves one entry.
        /// </summary>
        HashSet<IAccelerationListener> listeners = new HashSet<IAccelerationListener>();

        private static string _ACCELERATION_STATUS = "ACCELERATION";

        private static long _SLOW_REMOTE_NOTIFICATION_PERIOD = 1000;
        private static long _MID_REMOTE_NOTIFICATION_PERIOD = 500;
        private static long _FAST_REMOTE_NOTIFICATION_PERIOD = 250;
        private static long _MAX_REMOTE_NOTIFICATION_PERIOD = 50;

        /// <summary>
        /// rcModule is still null here, so UpdateNotificationPeriod returns at once and the period
        /// stays at the 50 ms passed to the base.
        /// </summary>
        public AAccelModule() : base(AAccelModule._MAX_REMOTE_NOTIFICATION_PERIOD)
        {
            UpdateNotificationPeriod();
        }

        private void UpdateNotificationPeriod()
        {
            if (rcModule == null) return;

            // LOW gives 1000 ms, NORMAL 500, HIGH 250 and MAX 50; UNLIMITED or any other mode
            // falls to default and also gets 50.
            switch (rcModule.GetFrequencyMode())
            {
                case FrequencyMode.LOW: RemoteNotificationPeriod = _SLOW_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.NORMAL: RemoteNotificationPeriod = _MID_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.HIGH: RemoteNotificationPeriod = _FAST_REMOTE_NOTIFICATION_PERIOD; break;

                case FrequencyMode.MAX: RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD; break;

                default: RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD; break;
            }
        }

        public void Suscribe(IAccelerationListener listener)
        {
            listeners.Add(listener);
        }

        public void Unsuscribe(IAccelerationListener listener)
        {
            listeners.Remove(listener);
        }

        /// <summary>
        /// Refreshes the period first, so a frequency change already applies to this check; the
        /// ACCELCHANGE status carries no contents.
        /// </summary>
        protected void NotifyAccelerationChange()
        {
            UpdateNotificationPeriod();
            foreach (IAccelerationListener listener in listeners)
            {
                listener.OnAccelerationChange();
            }
            if (rcModule != null && CanNotify())
            {
                Status statusMessage = new Status("ACCELCHANGE");

                rcModule.PostStatus(statusMessage);
                UpdateLastNotificationTime();
            }
        }

        /// <summary>
        /// Listeners get every reading; the remote post is skipped while the throttle is closed,
        /// and the time is recorded only after a post.
        /// </summary>
        protected void NotifyAcceleration(float xaccel, float yaccel, float zaccel)
        {
            UpdateNotificationPeriod();
            foreach (IAccelerationListener listener in listeners)
            {
                listener.OnAcceleration(xaccel, yaccel, zaccel);
            }
            if (rcModule != null && CanNotify())
            {
                Status statusMessage = new Status(_ACCELERATION_STATUS);
                // Invariant culture keeps a dot as the decimal separator whatever the machine
                // locale, so 1.5 is never sent as 1,5.
                statusMessage.PutContents("xaccel", xaccel.ToString(CultureInfo.InvariantCulture));
                statusMessage.PutContents("yaccel", yaccel.ToString(CultureInfo.InvariantCulture));
                statusMessage.PutContents("zaccel", zaccel.ToString(CultureInfo.InvariantCulture));
                rcModule.PostStatus(statusMessage);
                UpdateLastNotificationTime();
            }
        }

        /// <summary>
        /// Calibration angles go to local listeners only; nothing is posted remotely.
        /// </summary>
        protected void NotifyCalibrationAngle(double angle)
        {
            foreach (IAccelerationListener listener in listeners)
            {
                listener.OnCalibrationAngle(angle);
            }
        }

        public virtual void ResetStatusReporting() { }
    }
}
