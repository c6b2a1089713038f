// Stand-in for Unity's UI: the legacy Dropdown, holding its options and value and firing its
// event. The list itself is never drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// A choice among options. Setting value keeps it within the options and fires
    /// onValueChanged when it changes; ClearOptions resets it to 0 without firing. The caption
    /// shows the chosen option's text.
    /// </summary>
    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            [SerializeField]
            private string _text;

            [SerializeField]
            private Sprite _image;

            public OptionData()
            {
            }

            public OptionData(string text)
            {
                _text = text;
            }

            public OptionData(Sprite image)
            {
                _image = image;
            }

            public OptionData(string text, Sprite image)
            {
                _text = text;
                _image = image;
            }

            public string text
            {
                get => _text;
                set => _text = value;
            }

            public Sprite image
            {
                get => _image;
                set => _image = value;
            }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int>
        {
        }

        [SerializeField]
        private Text _captionText;

        [SerializeField]
        private Image _captionImage;

        [SerializeField]
        private List<OptionData> _options = new List<OptionData>();

        [SerializeField]
        private int _value;

        [SerializeField]
        private DropdownEvent _onValueChanged = new DropdownEvent();

        public Text captionText
        {
            get => _captionText;
            set
            {
                _captionText = value;
                RefreshShownValue();
            }
        }

        public Image captionImage
        {
            get => _captionImage;
            set
            {
                _captionImage = value;
                RefreshShownValue();
            }
        }

        public List<OptionData> options
        {
            get => _options;
            set
            {
                _options = value ?? new List<OptionData>();
                RefreshShownValue();
            }
        }

        public DropdownEvent onValueChanged
        {
            get => _onValueChanged;
            set => _onValueChanged = value;
        }

        public int value
        {
            get => _value;
            set => Set(value, true);
        }

        public void SetValueWithoutNotify(int input)
        {
            Set(input, false);
        }

        private void Set(int input, bool sendCallback)
        {
            if (_options.Count == 0 || input == _value)
            {
                return;
            }
            int newValue = Math.Clamp(input, 0, _options.Count - 1);
            if (newValue == _value)
            {
                return;
            }
            _value = newValue;
            RefreshShownValue();
            if (sendCallback)
            {
                _onValueChanged.Invoke(_value);
            }
        }

        /// <summary>Shows the chosen option's text and image in the caption (empty with no options).</summary>
        public void RefreshShownValue()
        {
            OptionData shown = _value >= 0 && _value < _options.Count ? _options[_value] : null;
            if (_captionText != null)
            {
                _captionText.text = shown?.text ?? "";
            }
            if (_captionImage != null)
            {
                _captionImage.sprite = shown?.image;
                _captionImage.enabled = shown?.image != null;
            }
        }

        public void AddOptions(List<OptionData> options)
        {
            _options.AddRange(options);
            RefreshShownValue();
        }

        public void AddOptions(List<string> options)
        {
            foreach (string option in options)
            {
                _options.Add(new OptionData(option));
            }
            RefreshShownValue();
        }

        public void AddOptions(List<Sprite> options)
        {
            foreach (Sprite option in options)
            {
                _options.Add(new OptionData(option));
            }
            RefreshShownValue();
        }

        public void ClearOptions()
        {
            _options.Clear();
            _value = 0;
            RefreshShownValue();
        }
    }
}
