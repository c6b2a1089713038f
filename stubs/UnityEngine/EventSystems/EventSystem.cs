// Stand-in for Unity's event system: the current EventSystem, the selected object and whether the
// pointer is over a UI object.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// The scene's event system. The first one enabled becomes <see cref="current"/>. No UI
    /// raycasting is done: the object under the pointer is what the player or a test sets in
    /// <see cref="pointerOverGameObject"/>.
    /// </summary>
    public class EventSystem : UIBehaviour
    {
        private static readonly List<EventSystem> Enabled = new List<EventSystem>();

        [SerializeField]
        private GameObject _firstSelected;

        [System.NonSerialized]
        private GameObject _currentSelected;

        [System.NonSerialized]
        private bool _selecting;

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

        public GameObject firstSelectedGameObject
        {
            get => _firstSelected;
            set => _firstSelected = value;
        }

        public GameObject currentSelectedGameObject => _currentSelected;

        public bool alreadySelecting => _selecting;

        /// <summary>
        /// Stand-in for the UI raycast: the UI object the pointer is over, set by the player or a
        /// test; null means the pointer is over the world.
        /// </summary>
        public GameObject pointerOverGameObject { get; set; }

        /// <summary>Whether the pointer is over an active UI object (see pointerOverGameObject).</summary>
        public bool IsPointerOverGameObject()
        {
            return pointerOverGameObject != null && pointerOverGameObject.activeInHierarchy;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return IsPointerOverGameObject();
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        /// <summary>
        /// Makes an object the selected one: the old selection's handlers get OnDeselect, the new
        /// one's OnSelect. Selecting from inside a select or deselect handler is refused with an
        /// error, as in Unity.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (_selecting)
            {
                Debug.LogError("Attempting to select " + selected + " while already selecting an object.");
                return;
            }
            _selecting = true;
            try
            {
                if (selected == _currentSelected)
                {
                    return;
                }
                ExecuteEvents.Execute(_currentSelected, pointer, ExecuteEvents.deselectHandler);
                _currentSelected = selected;
                ExecuteEvents.Execute(_currentSelected, pointer, ExecuteEvents.selectHandler);
            }
            finally
            {
                _selecting = false;
            }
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

        protected override void Start()
        {
            base.Start();
            if (_firstSelected != null && _currentSelected == null)
            {
                SetSelectedGameObject(_firstSelected);
            }
        }
    }
}
