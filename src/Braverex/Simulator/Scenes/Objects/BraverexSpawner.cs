/*
 * A place in the scene where a robot appears. SpawnRobot puts a new robot of the given type at the
 * spawner's position and rotation, under the given parent, and replaces (destroys) the robot it
 * spawned before. The robot's BraverexIDX and RobotType are set before the robot is activated, so
 * its components already see them when they start; e.g. the remote control port is chosen from
 * BraverexIDX.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class BraverexSpawner : MonoBehaviour
    {
        /// <summary>
        /// The robot spawned last; null until the first spawn.
        /// </summary>
        public GameObject SpawnedRobot;
        public BraverexFramework SpawnedRobotFramework;

        public void SpawnRobot(RobotTypePreferences robotType, Transform parent, int braverexIdx)
        {
            if (SpawnedRobot != null)
            {
                Destroy(SpawnedRobot);
            }

            // A prefab kept as an inactive template gives an inactive copy, which is configured
            // here and then activated.
            GameObject robot = Instantiate(robotType.RobotPrefab, transform.position, transform.rotation, parent);
            BraverexFramework framework = robot.GetComponent<BraverexFramework>();
            if (framework != null)
            {
                framework.BraverexIDX = braverexIdx;
                framework.RobotType = robotType.RobotType;
            }
            else
            {
                Debug.LogError("BraverexSpawner: robot prefab " + robotType.RobotPrefab.name + " has no BraverexFramework");
            }

            if (!robot.activeSelf)
            {
                robot.SetActive(true);
            }

            SpawnedRobot = robot;
            SpawnedRobotFramework = framework;
        }
    }
}
