/*
 * Static registry of the robot types the simulator can spawn, filled by the player at start with
 * RegisterRobotType. Registering a type again replaces its earlier preferences. The selected robot
 * type, the one the scene spawners use, is the first type registered.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes
{
    public static class RobotTypeManager
    {
        private static readonly List<RobotTypePreferences> _robotTypes = new List<RobotTypePreferences>();

        public static void RegisterRobotType(RobotTypePreferences preferences)
        {
            if (preferences == null)
            {
                throw new System.ArgumentNullException(nameof(preferences));
            }

            int index = _robotTypes.FindIndex(p => p.RobotType == preferences.RobotType);
            if (index >= 0)
            {
                _robotTypes[index] = preferences;
            }
            else
            {
                _robotTypes.Add(preferences);
            }
        }

        /// <summary>
        /// Null, with an error in the log, when the type was never registered.
        /// </summary>
        public static RobotTypePreferences GetRobotPreferences(BraverexSimContext.RobotTypes robotType)
        {
            RobotTypePreferences preferences = _robotTypes.Find(p => p.RobotType == robotType);
            if (preferences == null)
            {
                Debug.LogError("RobotTypeManager: robot type " + robotType + " is not registered");
            }
            return preferences;
        }

        /// <summary>
        /// The type whose RobotBaseName is that name (as the world editor lists it); null, with an
        /// error in the log, when no registered type has it.
        /// </summary>
        public static RobotTypePreferences GetRobotPreferences(string robotBaseName)
        {
            RobotTypePreferences preferences = _robotTypes.Find(p => p.RobotBaseName == robotBaseName);
            if (preferences == null)
            {
                Debug.LogError("RobotTypeManager: no robot type is named " + robotBaseName);
            }
            return preferences;
        }

        /// <summary>
        /// Every registered type, the selected one first; a new list each call.
        /// </summary>
        public static List<BraverexSimContext.RobotTypes> GetAllRobotTypes()
        {
            return _robotTypes.ConvertAll(p => p.RobotType);
        }

        /// <summary>
        /// Null, with an error in the log, while no type is registered.
        /// </summary>
        public static RobotTypePreferences GetSelectedRobotPreferences()
        {
            if (_robotTypes.Count == 0)
            {
                Debug.LogError("RobotTypeManager: no robot type is registered");
                return null;
            }
            return _robotTypes[0];
        }

        /// <summary>
        /// The type of the selected robot; Default, with an error in the log, while no type is
        /// registered.
        /// </summary>
        public static BraverexSimContext.RobotTypes GetSelectedRobotType()
        {
            RobotTypePreferences preferences = GetSelectedRobotPreferences();
            return preferences != null ? preferences.RobotType : BraverexSimContext.RobotTypes.Default;
        }
    }
}
