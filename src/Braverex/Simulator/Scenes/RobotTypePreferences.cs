/*
 * What the simulator knows about one robot type: the type, the base name shown in the interface
 * (e.g. "braverex" gives the label "BRAVEREX 0 CAMERA"), whether it has a touch screen panel,
 * the prefab spawned for it, and the prefab of its slow, self-driving kind that the parking and
 * road worlds place. The player registers one per type with RobotTypeManager.
 */
using System;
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
    }
}
