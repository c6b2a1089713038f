/*
 * Base for blob tracking modules: subclasses report each colour's blob while it is in view
 * through NotifyTrackingBlob, at most one round of TRACKED_BLOB statuses per
 * RemoteNotificationPeriod, and its disappearance once through NotifyBlobDisappear as a
 * DISAPPEARED_BLOB status, which is never held back. The period follows the remote module's
 * frequency mode, read again before each report; before a subclass sets rcModule, and for modes
 * without a case, 50 ms is used.
 */
using Braverex.Manager;
using Braverex.Modules.Commands;

namespace Braverex.Modules
{
    public abstract class ABlobTrackingModule : ASensingModule, IModule
    {
        protected BraverexManager m;
        protected IRemoteControlModule rcModule;

        private static string _TRACKED_BLOB_STATUS = "TRACKED_BLOB";
        private static string _DISAPPEARED_BLOB_STATUS = "DISAPPEARED_BLOB";

        private static long _SLOW_REMOTE_NOTIFICATION_PERIOD = 1000;
        private static long _MID_REMOTE_NOTIFICATION_PERIOD = 500;
        private static long _FAST_REMOTE_NOTIFICATION_PERIOD = 250;
        private static long _MAX_REMOTE_NOTIFICATION_PERIOD = 50;

        public ABlobTrackingModule() : base(_MAX_REMOTE_NOTIFICATION_PERIOD)
        {
        }

        public abstract string GetModuleInfo();
        public abstract string GetModuleVersion();
        public abstract void Startup(BraverexManager manager);
        public abstract void Shutdown();

        /// <summary>
        /// Chooses which colours are tracked.
        /// </summary>
        public abstract void ConfigureDetection(bool detectRed, bool detectGreen, bool detectBlue, bool detectCustom);

        public abstract void SetThreshold(int th, int min_area);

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

        /// <summary>
        /// Posts the blob's colour, centre, size and frame time while the throttle is open. The
        /// caller records the notification time once per scan, so every blob of one scan goes out
        /// together.
        /// </summary>
        protected void NotifyTrackingBlob(Blob blob)
        {
            UpdateNotificationPeriod();
            if (rcModule != null && CanNotify())
            {
                Status status = new Status(_TRACKED_BLOB_STATUS);
                status.PutContents("color", blob.GetColor().ToString());
                status.PutContents("posx", blob.GetX().ToString());
                status.PutContents("posy", blob.GetY().ToString());
                status.PutContents("size", blob.GetSize().ToString());
                status.PutContents("timestamp", blob.GetFrameTimestamp().ToString());
                rcModule.PostStatus(status);
            }
        }

        /// <summary>
        /// Posts whatever the throttle says, since it is sent once per disappearance.
        /// </summary>
        protected void NotifyBlobDisappear(BlobColor color)
        {
            if (rcModule != null)
            {
                Status status = new Status(_DISAPPEARED_BLOB_STATUS);
                status.PutContents("color", color.ToString());
                rcModule.PostStatus(status);
            }
        }
    }
}
