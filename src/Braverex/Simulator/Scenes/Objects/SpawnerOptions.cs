/*
 * What a custom world's robot spawner spawns: the selected robot type, or a fixed one, and, when
 * UseOptionalModules is set, which of the type's optional modules (RobotTypePreferences.
 * OptionalEditorModules) its robot loads: those switched on here load, the other optional ones
 * do not. Sits on the spawner's root, beside its CustomWorldObjectData; the BraverexSpawner below
 * it reads it when it spawns.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class SpawnerOptions : MonoBehaviour
    {
        public bool UseFixedRobot;
        public BraverexSimContext.RobotTypes SelectedRobot;

        public bool UseOptionalModules;

        [SerializeField] private List<BraverexSimContext.ModuleEnum> ActiveModules = new List<BraverexSimContext.ModuleEnum>();

        public bool IsModuleActive(BraverexSimContext.ModuleEnum module)
        {
            return ActiveModules.Contains(module);
        }

        public void ToggleOptionalModule(BraverexSimContext.ModuleEnum module, bool active)
        {
            ActiveModules.Remove(module);
            if (active)
            {
                ActiveModules.Add(module);
            }
        }

        /// <summary>
        /// Sets the robot's entries for the type's optional modules from this choice: each loads
        /// iff it is switched on here. Nothing changes unless UseOptionalModules is set.
        /// </summary>
        public void ApplyModules(List<ModuleConfig> modulesConfig, RobotTypePreferences robotType)
        {
            if (!UseOptionalModules)
            {
                return;
            }

            foreach (BraverexSimContext.ModuleEnum module in robotType.OptionalEditorModules)
            {
                modulesConfig.RemoveAll(m => m.moduleName == module);
                modulesConfig.Add(new ModuleConfig { moduleName = module, loadModule = IsModuleActive(module) });
            }
        }
    }
}
