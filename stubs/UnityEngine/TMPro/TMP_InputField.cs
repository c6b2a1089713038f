// Stand-in for Unity's TextMeshPro: the input field, holding its text and firing its events.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// A one-line TextMeshPro text field. Setting text keeps only the characters its validation
    /// accepts and fires onValueChanged when the text changes. Selecting it fires onSelect and
    /// starts editing; deselecting it ends editing (onEndEdit) and fires onDeselect; submitting
    /// (Enter) while editing fires onSubmit and then ends editing.
    /// </summary>
    public class TMP_InputField : Selectable, ISubmitHandler, IPointerClickHandler
    {
        public enum ContentType
        {
            Standard = 0,
            Autocorrected = 1,
            IntegerNumber = 2,
            DecimalNumber = 3,
            Alphanumeric = 4,
            Name = 5,
            EmailAddress = 6,
            Password = 7,
            Pin = 8,
            Custom = 9
        }

        public enum CharacterValidation
        {
            None = 0,
            Digit = 1,
            Integer = 2,
            Decimal = 3,
            Alphanumeric = 4,
            Name = 5,
            Regex = 6,
            EmailAddress = 7,
            CustomValidator = 8
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SelectionEvent : UnityEvent<string>
        {
        }

        [SerializeField]
        private TMP_Text _textComponent;

        [SerializeField]
        private Graphic _placeholder;

        [SerializeField]
        private ContentType _contentType = ContentType.Standard;

        [SerializeField]
        private CharacterValidation _characterValidation = CharacterValidation.None;

        [SerializeField]
        private int _characterLimit;

        [SerializeField]
        private bool _readOnly;

        [SerializeField]
        private string _text = "";

        [SerializeField]
        private SubmitEvent _onEndEdit = new SubmitEvent();

        [SerializeField]
        private SubmitEvent _onSubmit = new SubmitEvent();

        [SerializeField]
        private SelectionEvent _onSelect = new SelectionEvent();

        [SerializeField]
        private SelectionEvent _onDeselect = new SelectionEvent();

        [SerializeField]
        private OnChangeEvent _onValueChanged = new OnChangeEvent();

        [NonSerialized]
        private bool _focused;

        public TMP_Text textComponent
        {
            get => _textComponent;
            set
            {
                _textComponent = value;
                UpdateLabel();
            }
        }

        public Graphic placeholder
        {
            get => _placeholder;
            set => _placeholder = value;
        }

        public ContentType contentType
        {
            get => _contentType;
            set
            {
                _contentType = value;
                switch (value)
                {
                    case ContentType.IntegerNumber:
                        _characterValidation = CharacterValidation.Integer;
                        break;
                    case ContentType.DecimalNumber:
                        _characterValidation = CharacterValidation.Decimal;
                        break;
                    case ContentType.Pin:
                        _characterValidation = CharacterValidation.Digit;
                        break;
                    case ContentType.Alphanumeric:
                        _characterValidation = CharacterValidation.Alphanumeric;
                        break;
                    case ContentType.Name:
                        _characterValidation = CharacterValidation.Name;
                        break;
                    case ContentType.EmailAddress:
                        _characterValidation = CharacterValidation.EmailAddress;
                        break;
                    case ContentType.Custom:
                        break;
                    default:
                        _characterValidation = CharacterValidation.None;
                        break;
                }
            }
        }

        public CharacterValidation characterValidation
        {
            get => _characterValidation;
            set => _characterValidation = value;
        }

        public int characterLimit
        {
            get => _characterLimit;
            set => _characterLimit = Math.Max(0, value);
        }

        public bool readOnly
        {
            get => _readOnly;
            set => _readOnly = value;
        }

        public bool isFocused => _focused;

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

        public SelectionEvent onSelect
        {
            get => _onSelect;
            set => _onSelect = value;
        }

        public SelectionEvent onDeselect
        {
            get => _onDeselect;
            set => _onDeselect = value;
        }

        public OnChangeEvent onValueChanged
        {
            get => _onValueChanged;
            set => _onValueChanged = value;
        }

        public string text
        {
            get => _text;
            set => SetText(value, true);
        }

        public void SetTextWithoutNotify(string input)
        {
            SetText(input, false);
        }

        private void SetText(string input, bool sendCallback)
        {
            string filtered = InputFilter.Apply(input, ToFilter(_characterValidation), _characterLimit);
            if (filtered == _text)
            {
                return;
            }
            _text = filtered;
            UpdateLabel();
            if (sendCallback)
            {
                _onValueChanged.Invoke(_text);
            }
        }

        private static InputFilter.Kind ToFilter(CharacterValidation validation)
        {
            switch (validation)
            {
                case CharacterValidation.Digit:
                    return InputFilter.Kind.Digit;
                case CharacterValidation.Integer:
                    return InputFilter.Kind.Integer;
                case CharacterValidation.Decimal:
                    return InputFilter.Kind.Decimal;
                case CharacterValidation.Alphanumeric:
                    return InputFilter.Kind.Alphanumeric;
                default:
                    return InputFilter.Kind.None;
            }
        }

        private void UpdateLabel()
        {
            if (_textComponent != null)
            {
                bool hidden = _contentType == ContentType.Password || _contentType == ContentType.Pin;
                _textComponent.text = hidden ? new string('*', _text.Length) : _text;
            }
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

        public override void OnSelect(BaseEventData eventData)
        {
            base.OnSelect(eventData);
            _onSelect.Invoke(_text);
            ActivateInputField();
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            DeactivateInputField();
            base.OnDeselect(eventData);
            _onDeselect.Invoke(_text);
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

namespace UnityEngine.UI
{
    /// <summary>
    /// The character filters of the input fields' numeric and alphanumeric content types, applied
    /// to text set on a field. The text is also cut to the character limit when there is one.
    /// </summary>
    internal static class InputFilter
    {
        internal enum Kind
        {
            None,
            Digit,
            Integer,
            Decimal,
            Alphanumeric
        }

        internal static string Apply(string input, Kind kind, int characterLimit)
        {
            input = input ?? "";
            StringBuilder result = new StringBuilder(input.Length);
            foreach (char c in input)
            {
                if (Accepts(result, c, kind))
                {
                    result.Append(c);
                }
            }
            if (characterLimit > 0 && result.Length > characterLimit)
            {
                result.Length = characterLimit;
            }
            return result.ToString();
        }

        private static bool Accepts(StringBuilder soFar, char c, Kind kind)
        {
            bool digit = c >= '0' && c <= '9';
            switch (kind)
            {
                case Kind.Digit:
                    return digit;
                case Kind.Integer:
                    // A minus sign only at the start.
                    return digit || c == '-' && soFar.Length == 0;
                case Kind.Decimal:
                    // A minus sign only at the start, and one decimal separator.
                    if (digit || c == '-' && soFar.Length == 0)
                    {
                        return true;
                    }
                    return (c == '.' || c == ',') && soFar.ToString().IndexOfAny(new[] { '.', ',' }) < 0;
                case Kind.Alphanumeric:
                    return digit || c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z';
                default:
                    return true;
            }
        }
    }
}
