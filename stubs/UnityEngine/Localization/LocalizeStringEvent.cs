// Stand-in for Unity's Localization: the component that passes a localized string to a UnityEvent
// (usually a label's text setter) when it is enabled or refreshed. The scripts name only its
// namespace, so it has no members.
namespace UnityEngine.Localization.Components
{
    public class LocalizeStringEvent : MonoBehaviour
    {
    }
}
