// Stand-in for Unity's TextMeshPro: the dropdown, holding its options and value and firing its
// event. The list itself is never drawn.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// A choice among options. Setting value keeps it within the options and fires
    /// onValueChanged when it changes; ClearOptions resets it to 0 without firing.
    /// </summary>
    public class TMP_Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            [SerializeField]
            private string _text;

            public OptionData(string text)
            {
                _text = text;
            }

            public string text
            {
                get => _text;
                set => _text = value;
            }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int>
        {
        }

        [SerializeField]
        private List<OptionData> _options = new List<OptionData>();

        [SerializeField]
        private int _value;

        [SerializeField]
        private DropdownEvent _onValueChanged = new DropdownEvent();

        public List<OptionData> options
        {
            get => _options;
            set => _options = value ?? new List<OptionData>();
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
            if (sendCallback)
            {
                _onValueChanged.Invoke(_value);
            }
        }

        public void AddOptions(List<string> options)
        {
            foreach (string option in options)
            {
                _options.Add(new OptionData(option));
            }
        }

        public void ClearOptions()
        {
            _options.Clear();
            _value = 0;
        }
    }
}
