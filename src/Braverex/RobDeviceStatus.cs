/*
 * Base for device statuses that carry an id of type T and a last-update timestamp. Equality and
 * hashing use only the id and the runtime type. So a HashSet of one status type holds at most one
 * entry per id, and a later status with the same id is treated as a duplicate.
 */
namespace Braverex
{
    public class RobDeviceStatus<T>
    {
        private T _id;
        private System.DateTime _lastUpdate;

        public RobDeviceStatus(T id)
        {
            _id = id;
        }

        public T GetId() { return _id; }
        public System.DateTime GetLastUpdate() { return _lastUpdate; }

        public void SetLastUpdate(System.DateTime lastUpdate) { _lastUpdate = lastUpdate; }

        public override int GetHashCode()
        {
            // The hash is 97 * 5 plus the id's hash, so it equals 485 + id.GetHashCode(). Equal
            // ids give equal hashes, which matches Equals.
            int hash = 5;
            hash = 97 * hash + _id.GetHashCode();
            return hash;
        }
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }

            // Exact type match: two different subclasses with equal ids never compare equal.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            RobDeviceStatus<T> other = (RobDeviceStatus<T>)obj;
            // A null id is equal only to the same reference, which the first check already
            // returned true for.
            if (_id == null)
            {
                return false;
            }
            else return _id.Equals(other._id);
        }
    }
}
