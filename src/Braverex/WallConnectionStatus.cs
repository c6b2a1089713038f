/*
 * Status for the wall connection, held as a single raw byte. Its id enum has only one member, so
 * every instance has the same id and any two of them compare equal under the base class.
 */
namespace Braverex
{
    public class WallConnectionStatus : RobDeviceStatus<WallConnectionStatus.WallConnectionStatusId>
    {
        private byte _wallConnetion;

        public WallConnectionStatus() : base(WallConnectionStatusId.WallConnectionStatusId1) { }

        public byte GetWallConnetion() { return _wallConnetion; }

        public void SetWallConnetion(byte wallConnetion) { _wallConnetion = wallConnetion; }

        public enum WallConnectionStatusId
        {
            WallConnectionStatusId1,
        }
    }
}
