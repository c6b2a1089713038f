/*
 * Binds one UI Toggle to a named object or material choice of a spawn zone. User clicks go to the
 * SpawnerZoneUIController, which sets Selected and Default back through SetSelected and
 * SetDefault, and the checkmark colour shows whether the choice is the default.
 */
using Braverex.Simulator.Scenes.Objects;
using Braverex.Simulator.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Braverex.Simulator.Scenes.Custom.Editor {
    public class SpawnerZoneToggleController : MonoBehaviour {
        public Color SelectedColor;
        public Color SelectedDefaultColor;
        public Color CurrentToggleColor;
        public SpawnerZoneUIController ZoneController;
        public SpawnerZoneUIController.PropertyType Type;
        public string Value;
        public bool Selected;
        public bool Default;


        // Start is called before the first frame update
        void Start() {
            SetToggleColor();
        }

        public void SetToggleColor() {
            if (Default) {
                CurrentToggleColor = SelectedDefaultColor;
            } else {
                CurrentToggleColor = SelectedColor;
            }
            // A Toggle's graphic is its checkmark, which shows only while the toggle is on, so the
            // colour is visible only for selected entries.
            GetComponent<Toggle>().graphic.GetComponent<Image>().color = CurrentToggleColor;
        }

        public void OnToggleValueChanged() {
            Toggle toggleComponent = GetComponent<Toggle>();
            // Selected is updated before the controller is told, because the controller counts
            // Selected flags.
            Selected = toggleComponent.isOn;
            ZoneController.OnToggleValueChanged(this);
        }

        public void SetAsDefault() {
            // Only a selected entry can become the default.
            if (GetComponent<Toggle>().isOn) {
                ZoneController.OnToggleSetDefault(this);
            }
        }

        public void SetSelected(bool value) {
            Selected = value;
            // Setting without notify keeps updates made by the controller from firing
            // OnToggleValueChanged back into it.
            GetComponent<Toggle>().SetIsOnWithoutNotify(value);
            SetToggleColor();
        }

        public void SetDefault(bool value) {
            Default = value;
            SetToggleColor();
        }
    }
}
