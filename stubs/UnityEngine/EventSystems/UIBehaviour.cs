// Stand-in for Unity's UI: the base behaviour of the UI components and the event system.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Base of the UI components. The engine calls these messages like a script's, and the UI
    /// stand-ins override the ones they need.
    /// </summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void OnEnable()
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDisable()
        {
        }

        /// <summary>True while the component is enabled on an active object.</summary>
        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }
}
