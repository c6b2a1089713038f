// Stand-in for Unity's UI: Selectable, Button, Toggle and ToggleGroup, holding their state and
// firing their events.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Base of the controls the user can press. A control takes input only when it is enabled on
    /// an active object and interactable.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        [SerializeField]
        private bool _interactable = true;

        public bool interactable
        {
            get => _interactable;
            set => _interactable = value;
        }

        public virtual bool IsInteractable()
        {
            return _interactable;
        }
    }

    /// <summary>A push button: a left click while it can take input runs onClick.</summary>
    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField]
        private ButtonClickedEvent _onClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get => _onClick;
            set => _onClick = value;
        }

        private void Press()
        {
            if (!IsActive() || !IsInteractable())
            {
                return;
            }
            _onClick.Invoke();
        }

        /// <summary>A click: only the left button presses the button.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData != null && eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            Press();
        }

        /// <summary>The submit key (Enter) on the selected button presses it.</summary>
        public virtual void OnSubmit(BaseEventData eventData)
        {
            Press();
        }
    }

    /// <summary>
    /// An on/off switch. Changing isOn fires onValueChanged with the new value, only when the value
    /// really changes. Inside an active ToggleGroup, turning one toggle on turns the others off,
    /// and the last toggle that is on cannot be turned off unless the group allows it.
    /// </summary>
    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        /// <summary>The checkmark shown while the toggle is on.</summary>
        public Graphic graphic;

        public ToggleEvent onValueChanged = new ToggleEvent();

        [SerializeField]
        private ToggleGroup _group;

        [SerializeField]
        private bool _isOn;

        public bool isOn
        {
            get => _isOn;
            set => Set(value, true);
        }

        public void SetIsOnWithoutNotify(bool value)
        {
            Set(value, false);
        }

        public ToggleGroup group
        {
            get => _group;
            set
            {
                if (_group == value)
                {
                    return;
                }
                if (_group != null)
                {
                    _group.UnregisterToggle(this);
                }
                _group = value;
                if (_group != null && IsActive())
                {
                    _group.RegisterToggle(this);
                    if (_isOn)
                    {
                        _group.NotifyToggleOn(this);
                    }
                }
            }
        }

        private bool GroupApplies()
        {
            return _group != null && _group.isActiveAndEnabled && IsActive();
        }

        private void Set(bool value, bool sendCallback)
        {
            if (_isOn == value)
            {
                return;
            }
            if (!value && GroupApplies() && !_group.allowSwitchOff && !_group.AnyOtherToggleOn(this))
            {
                // The group needs one toggle on, and this is the only one.
                return;
            }
            _isOn = value;
            if (value && GroupApplies())
            {
                _group.NotifyToggleOn(this, sendCallback);
            }
            if (sendCallback)
            {
                onValueChanged.Invoke(_isOn);
            }
        }

        private void InternalToggle()
        {
            if (!IsActive() || !IsInteractable())
            {
                return;
            }
            isOn = !isOn;
        }

        /// <summary>A left click flips the toggle.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData != null && eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }
            InternalToggle();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            InternalToggle();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (_group != null)
            {
                _group.RegisterToggle(this);
                if (_isOn && _group.isActiveAndEnabled)
                {
                    _group.NotifyToggleOn(this);
                }
            }
        }

        protected override void OnDisable()
        {
            if (_group != null)
            {
                _group.UnregisterToggle(this);
            }
            base.OnDisable();
        }
    }

    /// <summary>
    /// Keeps at most one of its toggles on. Toggles join the group while they are enabled on an
    /// active object. Unless allowSwitchOff is set, the group also keeps one toggle on: at Start the
    /// first toggle is turned on if none is.
    /// </summary>
    public class ToggleGroup : UIBehaviour
    {
        [SerializeField]
        private bool _allowSwitchOff;

        [NonSerialized]
        private readonly List<Toggle> _toggles = new List<Toggle>();

        public bool allowSwitchOff
        {
            get => _allowSwitchOff;
            set => _allowSwitchOff = value;
        }

        public void RegisterToggle(Toggle toggle)
        {
            if (!_toggles.Contains(toggle))
            {
                _toggles.Add(toggle);
            }
        }

        public void UnregisterToggle(Toggle toggle)
        {
            _toggles.Remove(toggle);
        }

        /// <summary>Turns every other toggle of the group off, firing their events if asked.</summary>
        public void NotifyToggleOn(Toggle toggle, bool sendCallback = true)
        {
            foreach (Toggle other in _toggles.ToList())
            {
                if (other == toggle || other == null)
                {
                    continue;
                }
                if (sendCallback)
                {
                    other.isOn = false;
                }
                else
                {
                    other.SetIsOnWithoutNotify(false);
                }
            }
        }

        internal bool AnyOtherToggleOn(Toggle toggle)
        {
            return _toggles.Any(t => t != toggle && t != null && t.isOn);
        }

        public bool AnyTogglesOn()
        {
            return _toggles.Any(t => t != null && t.isOn);
        }

        public IEnumerable<Toggle> ActiveToggles()
        {
            return _toggles.Where(t => t != null && t.isOn);
        }

        /// <summary>Leaves exactly one toggle on when switching off is not allowed, at most one otherwise.</summary>
        public void EnsureValidState()
        {
            if (!_allowSwitchOff && !AnyTogglesOn() && _toggles.Count > 0)
            {
                _toggles[0].isOn = true;
            }
            List<Toggle> on = ActiveToggles().ToList();
            for (int i = 1; i < on.Count; i++)
            {
                on[i].isOn = false;
            }
        }

        protected override void Start()
        {
            EnsureValidState();
            base.Start();
        }

        protected override void OnEnable()
        {
            EnsureValidState();
            base.OnEnable();
        }
    }
}
