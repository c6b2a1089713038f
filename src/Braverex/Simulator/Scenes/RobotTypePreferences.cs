/*
 * What the simulator knows about one robot type: the type, the base name shown in the interface
 * (e.g. "braverex" gives the label "BRAVEREX 0 CAMERA"), whether it has a touch screen panel,
 * the prefab spawned for it, the prefab of its slow, self-driving kind that the parking and road
 * worlds place, the standard worlds it cannot play and the modules a custom world may switch for
 * it. The player registers one per type with RobotTypeManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes
{
    [Serializable]
    public class RobotTypePreferences
    {
        public BraverexSimContext.RobotTypes RobotType;
        public string RobotBaseName;
        public bool HasTouchUI;

        /// <summary>
        /// Instantiated by the scene spawners; it must carry a BraverexFramework on its root.
        /// </summary>
        public GameObject RobotPrefab;

        /// <summary>
        /// Instantiated by the parking and road worlds; it carries a mesh, SpawnInfo and a
        /// SlowBraverexObjectDetector.
        /// </summary>
        public GameObject SlowRobotPrefab;

        /// <summary>
        /// The standard worlds this type cannot play; the world selection leaves them out.
        /// </summary>
        public List<SceneLoader.WorldScene> IncompatibleWorldScenes = new List<SceneLoader.WorldScene>();

        /// <summary>
        /// The modules a custom world may switch on or off for each of its spawners of this type;
        /// the others keep the prefab's module list.
        /// </summary>
        public List<BraverexSimContext.ModuleEnum> OptionalEditorModules = new List<BraverexSimContext.ModuleEnum>();
    }
}
