// Stand-in for Unity's Localization: the component that passes a localized string to a UnityEvent
// (usually a label's text setter) when it is enabled or refreshed.
using System;
using UnityEngine.Events;

namespace UnityEngine.Localization.Components
{
    [Serializable]
    public class UnityEventString : UnityEvent<string>
    {
    }

    public class LocalizeStringEvent : MonoBehaviour
    {
        [SerializeField]
        private LocalizedString _stringReference = new LocalizedString();

        [SerializeField]
        private UnityEventString _updateString = new UnityEventString();

        public LocalizedString StringReference
        {
            get => _stringReference;
            set
            {
                _stringReference = value;
                if (isActiveAndEnabled)
                {
                    RefreshString();
                }
            }
        }

        public UnityEventString OnUpdateString
        {
            get => _updateString;
            set => _updateString = value;
        }

        public void SetTable(string tableReference)
        {
            _stringReference.TableReference = tableReference;
            RefreshString();
        }

        public void SetEntry(string entryName)
        {
            _stringReference.TableEntryReference = entryName;
            RefreshString();
        }

        /// <summary>Looks the string up again and passes it to OnUpdateString.</summary>
        public void RefreshString()
        {
            if (_stringReference == null || _stringReference.IsEmpty)
            {
                return;
            }
            _updateString.Invoke(_stringReference.GetLocalizedString());
        }

        private void OnEnable()
        {
            RefreshString();
        }
    }
}
