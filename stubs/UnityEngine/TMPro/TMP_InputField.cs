// Stand-in for Unity's TextMeshPro: the input field, holding its text and firing its events.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// A one-line TextMeshPro text field holding its text. A click starts editing; submitting
    /// (Enter) while editing fires onSubmit and then ends editing (onEndEdit), as disabling it does.
    /// Nothing selects or deselects it, so onDeselect does not fire.
    /// </summary>
    public class TMP_InputField : Selectable, ISubmitHandler, IPointerClickHandler
    {
        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SelectionEvent : UnityEvent<string>
        {
        }

        [SerializeField]
        private Graphic _placeholder;

        [SerializeField]
        private string _text = "";

        [SerializeField]
        private SubmitEvent _onEndEdit = new SubmitEvent();

        [SerializeField]
        private SubmitEvent _onSubmit = new SubmitEvent();

        [SerializeField]
        private SelectionEvent _onDeselect = new SelectionEvent();

        [NonSerialized]
        private bool _focused;

        public Graphic placeholder
        {
            get => _placeholder;
            set => _placeholder = value;
        }

        public SubmitEvent onEndEdit
        {
            get => _onEndEdit;
            set => _onEndEdit = value;
        }

        public SubmitEvent onSubmit
        {
            get => _onSubmit;
            set => _onSubmit = value;
        }

        public SelectionEvent onDeselect
        {
            get => _onDeselect;
            set => _onDeselect = value;
        }

        public string text
        {
            get => _text;
            set => _text = value ?? "";
        }

        /// <summary>Starts editing, if the field can take input.</summary>
        public void ActivateInputField()
        {
            if (IsActive() && IsInteractable())
            {
                _focused = true;
            }
        }

        /// <summary>Ends editing; if the field was being edited, onEndEdit fires with its text.</summary>
        public void DeactivateInputField(bool preserveSelection = false)
        {
            if (!_focused)
            {
                return;
            }
            _focused = false;
            _onEndEdit.Invoke(_text);
        }

        /// <summary>
        /// The submit key (Enter): while editing it fires onSubmit and ends editing; otherwise it
        /// starts editing.
        /// </summary>
        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (!IsActive() || !IsInteractable())
            {
                return;
            }
            if (!_focused)
            {
                ActivateInputField();
                return;
            }
            _onSubmit.Invoke(_text);
            DeactivateInputField();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData != null && eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            ActivateInputField();
        }

        protected override void OnDisable()
        {
            DeactivateInputField();
            base.OnDisable();
        }
    }
}
