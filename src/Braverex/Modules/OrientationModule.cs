/*
 * Turns the smartphone object's rotation into yaw, pitch and roll in degrees, relative to a
 * captured reference, and reports changes. AOrientationModule keeps the local listeners and posts
 * ORIENTATION statuses, throttled by a period chosen from the remote frequency mode.
 * OrientationModule.Startup needs the manager and the Smartphone to be set, and it captures the
 * current yaw as zero. UpdateOrientation spends its first ten calls re-capturing yaw, then
 * computes the angles and notifies whenever any of them differs from the last reported set.
 */
using UnityEngine;
using Braverex.Manager;
using Braverex.Modules;
using Braverex.Modules.Commands;
using System.Collections.Generic;
using System.Globalization;

namespace Braverex.Modules
{
    /**
     * Abstract Orientation Module that functions with Remote Handling.
     */
    public abstract class AOrientationModule : ASensingModule, IOrientationModule
    {
        //Orientation Commad Keys
        private static string _ORIENTATION_STATUS = "ORIENTATION";

        private static long _SLOW_REMOTE_NOTIFICATION_PERIOD = 1000;	//1000 ms
        private static long _MID_REMOTE_NOTIFICATION_PERIOD = 500;		//500 ms
        private static long _FAST_REMOTE_NOTIFICATION_PERIOD = 250;		//250 ms
        private static long _MAX_REMOTE_NOTIFICATION_PERIOD = 50;		//50 ms

        private float _minChange4Remote;
        /// <summary>
        /// These reference Euler angles are subtracted before conversion. ResetOrientation sets
        /// only the axes it is asked to.
        /// </summary>
        public Vector3 InitialOrientation = Vector3.zero;
        public Vector3 LastOrientation;
        private HashSet<IOrientationListener> _listeners = new HashSet<IOrientationListener>();

        private long _lastRemoteNotification;

        protected IRemoteControlModule remoteControlModule;
        protected BraverexManager m;

        public abstract void Startup(BraverexManager manager);
        public abstract void Shutdown();
        public abstract string GetModuleInfo();
        public abstract string GetModuleVersion();


        /// <summary>
        /// The base starts at 50 ms, and the remote module is still null here, so the mode-based
        /// period is applied only on notification.
        /// </summary>
        public AOrientationModule() : base(_MAX_REMOTE_NOTIFICATION_PERIOD)
        {
            // We update the notification period
            UpdateNotificationPeriod();
        }

        /**
         *	Updates the notification period for the orientation Module Status Values.
         */
        private void UpdateNotificationPeriod()
        {
            if(remoteControlModule != null)
            {
                switch (remoteControlModule.GetFrequencyMode())
                {
                    case FrequencyMode.LOW:
                        RemoteNotificationPeriod = _SLOW_REMOTE_NOTIFICATION_PERIOD;
                        break;
                        
                    case FrequencyMode.NORMAL:
                        RemoteNotificationPeriod = _MID_REMOTE_NOTIFICATION_PERIOD;
                        break;
                        
                    case FrequencyMode.HIGH:
                        RemoteNotificationPeriod = _FAST_REMOTE_NOTIFICATION_PERIOD;
                        break;
                        
                    case FrequencyMode.MAX:
                        RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD;
                        break;
                        
                    default:
                        RemoteNotificationPeriod = _MAX_REMOTE_NOTIFICATION_PERIOD;
                        break;
                }
            }
        }

        /**
         *	Simulation Listener Registration
         */
        public void Suscribe(IOrientationListener listener)
        {
            _listeners.Add(listener);
        }

        public void Unsuscribe(IOrientationListener listener)
        {
            // Removing a listener that is not registered does nothing.
            _listeners.Remove(listener);
        }

        /**
         *	Notifies all participants when orientation changes.
         */
        protected void NotifyOrientationChange(float yaw, float pitch, float roll)
        {
            // The period is re-read each time, so a change of frequency mode applies right away.
            UpdateNotificationPeriod();

            // Notify local listeners first (ui, simulator, logers, etc.)
            foreach (IOrientationListener listener in _listeners)
            {
                // Every listener is written to the log on every notification.
                Debug.Log(listener);
                listener.OnOrientationChanged(yaw, pitch, roll);
            }

            // If remote usage was established, send a remote notification (if enabled)
            if (remoteControlModule != null && CanNotify() == true)
            {
                Status message = new Status(_ORIENTATION_STATUS);
                // The invariant culture keeps "." as the decimal separator whatever the machine's
                // locale.
                message.PutContents("yaw", yaw.ToString(CultureInfo.InvariantCulture));
                message.PutContents("pitch", pitch.ToString(CultureInfo.InvariantCulture));
                message.PutContents("roll", roll.ToString(CultureInfo.InvariantCulture));
                remoteControlModule.PostStatus(message);
                UpdateLastNotificationTime();
            }
        }
        
        public virtual void ResetStatusReporting()
        {
        }
    }

    /**
     * Orientation Module that derives yaw, pitch and roll from the smartphone rotation.
     */
    public class OrientationModule : AOrientationModule
    {
        private string _TAG = "UnityOrientation";

        public GameObject Smartphone;
        public bool FlipGyroSensor;

        private int _frameDelay = 10;
        private int _frameDelayCount;
        private bool _firstOrientationReported;

        public override void Startup(BraverexManager manager)
        {
            m = manager;
            remoteControlModule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));
            ResetOrientation(false, false, true);

            // A stored value of 1 turns flipping on. Any other value leaves the inspector setting
            // as it is.
            if (PlayerPrefs.GetInt("FlipGyroSensor") == 1)
            {
                FlipGyroSensor = true;
            }
        }

        public override void ResetStatusReporting()
        {
            _firstOrientationReported = false;
        }

        public void UpdateOrientation()
        {
            // Keep re-centering the yaw during the first frames while the robot settles
            if (_frameDelayCount < _frameDelay)
            {
                ResetOrientation(false, false, true);
                _frameDelayCount++;
                return;
            }

            // The Euler angles are subtracted component by component, so the differences range
            // from -360 to 360. Example: 10 - 350 = -340.
            Vector3 angles = Smartphone.transform.rotation.eulerAngles - InitialOrientation;
            // Negating and taking the remainder puts each angle in 0..360. Example: a difference
            // of -340 gives 700 % 360 = 340, and 30 gives 330. Roll is left in this range.
            float roll = (360f - angles.z) % 360f;
            float pitch = (360f - angles.x) % 360f;
            float yaw = (360f - angles.y) % 360f;

            // Pitch is moved into a signed range. Example: 350 becomes -10.
            if (pitch >= 180f && pitch <= 360f)
            {
                pitch -= 360f;
            }
            pitch %= 360f;

            if (FlipGyroSensor)
            {
                // The flip mirrors yaw before it is wrapped. Example: 30 becomes 330, then -30.
                yaw = 360f - yaw;
            }
            if (yaw >= 180f && yaw <= 360f)
            {
                yaw -= 360f;
            }
            // Only an exact -180 reaches this branch, so yaw ends in the range (-180, 180].
            if (yaw <= -180f && yaw >= -360f)
            {
                yaw = 360f + yaw;
            }
            yaw %= 360f;

            // The exact float comparison means any change, however small, is reported.
            if (!_firstOrientationReported || yaw != LastOrientation.y || roll != LastOrientation.z || pitch != LastOrientation.x)
            {
                _firstOrientationReported = true;
                NotifyOrientationChange(yaw, pitch, roll);
                // LastOrientation stores pitch in x, yaw in y and roll in z, matching the Euler
                // axes.
                LastOrientation.x = pitch;
                LastOrientation.z = roll;
                LastOrientation.y = yaw;
            }
        }

        /// <summary>
        /// The reference is rounded to a whole degree, so readings start slightly off zero.
        /// Example: a yaw of 89.6 is captured as 90, and the first yaw reads 0.4.
        /// </summary>
        public void ResetOrientation(bool roll, bool pitch, bool yaw)
        {
            if (roll)
            {
                InitialOrientation.z = Mathf.Round(Smartphone.transform.rotation.eulerAngles.z);
            }
            if (pitch)
            {
                InitialOrientation.x = Mathf.Round(Smartphone.transform.rotation.eulerAngles.x);
            }
            if (yaw)
            {
                InitialOrientation.y = Mathf.Round(Smartphone.transform.rotation.eulerAngles.y);
            }
        }

        public override string GetModuleInfo()
        {
            return "Orientation Module";
        }

        public override string GetModuleVersion()
        {
            return "1.0.0";
        }

        public override void Shutdown()
        {
        }
    }
}
