/*
 * Mirrors a UI Toggle onto one optional robot module. On every change it stores the state on
 * Module, tells the selected spawner options to load or skip that module by name, and then asks
 * the editor UI to refresh its spawner data.
 */
using Braverex.Simulator.Scenes.Objects;
using UnityEngine;
using UnityEngine.UI;

namespace Braverex.Simulator.Scenes.Custom.Editor {
    [RequireComponent(typeof(Toggle))]
    public class ToggleModuleConfig : MonoBehaviour {
        public EditorUIController UIController;
        public SpawnerOptions SelectedSpawnerOptions;

        [SerializeField]
        public ModuleConfig Module;

        public void OnValueChanged()
        {
            Module.loadModule = GetComponent<Toggle>().isOn;
            SelectedSpawnerOptions.ToggleOptionalModule(Module.moduleName, Module.loadModule);
            UIController.ChangeSpawnerData();
        }

    }
}
