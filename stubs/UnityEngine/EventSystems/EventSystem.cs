// Stand-in for Unity's event system: the current EventSystem and whether the pointer is over a UI
// object.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// The scene's event system. The first one enabled becomes <see cref="current"/>. No UI
    /// raycasting is done: the pointer is never over a UI object.
    /// </summary>
    public class EventSystem : UIBehaviour
    {
        private static readonly List<EventSystem> Enabled = new List<EventSystem>();

        public static EventSystem current
        {
            get
            {
                Enabled.RemoveAll(e => e == null);
                return Enabled.Count > 0 ? Enabled[0] : null;
            }
            set
            {
                int index = Enabled.IndexOf(value);
                if (index >= 0)
                {
                    Enabled.RemoveAt(index);
                    Enabled.Insert(0, value);
                }
            }
        }

        public bool IsPointerOverGameObject()
        {
            return false;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (!Enabled.Contains(this))
            {
                Enabled.Add(this);
            }
        }

        protected override void OnDisable()
        {
            Enabled.Remove(this);
            base.OnDisable();
        }
    }
}
