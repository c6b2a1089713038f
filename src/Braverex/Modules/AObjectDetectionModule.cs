/*
 * Base for object detection modules. It passes each detected object to subscribed listeners and
 * posts DETECTED_OBJECT statuses to the remote control module, throttled by CanNotify and
 * UpdateLastNotificationTime. The throttle period follows the remote control module's frequency
 * mode, which is read again before each notification.
 */
using Braverex.Manager;
using Braverex.Modules.Commands;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Modules
{
    public abstract class AObjectDetectionModule : ASensingModule, IObjectDetectionModule, IModule
    {
        /// <summary>
        /// Remote notification periods for the LOW, NORMAL, HIGH and MAX frequency modes, with MAX
        /// also serving as the default.
        /// </summary>
        private static long _SLOW_REMOTE_NOTIFICATION_PERIOD = 1000;
        private static long _MID_REMOTE_NOTIFICATION_PERIOD = 500;
        private static long _FAST_REMOTE_NOTIFICATION_PERIOD = 250;
        private static long _MAX_REMOTE_NOTIFICATION_PERIOD = 50;

        protected IRemoteControlModule rcModule;
        private string _ATAG;

        /// <summary>
        /// rcModule is still null while this constructor runs, so the call keeps the 50 passed to
        /// the base. The actual period is chosen on each NotifyObjectsDetected.
        /// </summary>
        public AObjectDetectionModule() : base(_MAX_REMOTE_NOTIFICATION_PERIOD)
        {
            UpdateNotificationPeriod();
        }

        /// <summary>
        /// Reads the frequency mode again so a mode change takes effect on the next notification.
        /// Unknown modes fall back to the fastest period.
        /// </summary>
        private void UpdateNotificationPeriod()
        {
            if (rcModule == null) return;

            switch (rcModule.GetFrequencyMode())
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

        protected Braverex.Manager.BraverexManager m;

        public abstract string GetModuleInfo();
        public abstract string GetModuleVersion();

        public abstract void SetLostThreshold(int threshold);

        public abstract void Shutdown();
        public abstract void Startup(Braverex.Manager.BraverexManager manager);

        private HashSet<IDetectedObjectListener> _listeners = new HashSet<IDetectedObjectListener>();

        /// <summary>
        /// Listeners receive every object on every call, with no throttling. The remote control
        /// module gets one status per object, or one all-zero status when the list is empty, but
        /// only when CanNotify allows it. Returns false only when that throttle blocks, and true
        /// when there is no remote control module.
        /// </summary>
        protected bool NotifyObjectsDetected(List<DetectedObject> detectedObjects, string frame_id)
        {
            UpdateNotificationPeriod();

            foreach (IDetectedObjectListener listener in _listeners)
            {
                foreach (DetectedObject detectedObject in detectedObjects)
                {
                    listener.OnObjectDetected(detectedObject);
                }
            }

            if (detectedObjects.Count > 0)
            {
                if (rcModule != null)
                {
                    if (!CanNotify()) return false;
                    foreach (DetectedObject detectedObject in detectedObjects)
                    {
                        Status status = new Status("DETECTED_OBJECT");
                        // The id is the upper-cased name and the label is the name unchanged, with
                        // a null name giving empty strings. Confidence uses the invariant culture,
                        // so 0.85 is written with a dot. Both timestamp and frame_id carry
                        // frame_id.
                        status.PutContents("id", detectedObject.ObjectInfo.Name?.ToUpper() ?? "");
                        status.PutContents("label", detectedObject.ObjectInfo.Name ?? "");
                        status.PutContents("posx", detectedObject.Position.x.ToString() ?? "");
                        status.PutContents("posy", detectedObject.Position.y.ToString() ?? "");
                        status.PutContents("width", detectedObject.Size.x.ToString() ?? "");
                        status.PutContents("height", detectedObject.Size.y.ToString() ?? "");
                        status.PutContents("confidence", detectedObject.Confidence.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        status.PutContents("timestamp", frame_id);
                        status.PutContents("frame_id", frame_id);
                        rcModule.PostStatus(status);
                    }

                    UpdateLastNotificationTime();
                }
            }
            else
            {
                if (rcModule != null)
                {
                    if (!CanNotify()) return false;
                    // The empty status tells the remote side that nothing is in view.
                    Status status = new Status("DETECTED_OBJECT");
                    status.PutContents("id", "");
                    status.PutContents("label", "");
                    status.PutContents("posx", "0");
                    status.PutContents("posy", "0");
                    status.PutContents("width", "0");
                    status.PutContents("height", "0");
                    status.PutContents("confidence", 0.0f.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    status.PutContents("timestamp", frame_id);
                    status.PutContents("frame_id", frame_id);
                    rcModule.PostStatus(status);

                    UpdateLastNotificationTime();
                }
            }

            return true;
        }

        /// <summary>
        /// The log call goes through m, so m must be set before subscribing. The set ignores a
        /// listener added twice.
        /// </summary>
        public void Suscribe(IDetectedObjectListener listener)
        {
            m.Log(_ATAG, "Suscribed:" + listener.ToString());
            _listeners.Add(listener);
        }

        public void Unsuscribe(IDetectedObjectListener listener)
        {
            _listeners.Remove(listener);
        }
    }
}
