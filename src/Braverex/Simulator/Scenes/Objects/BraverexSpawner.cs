/*
 * A place in the scene where a robot appears. SpawnRobot puts a new robot of the given type at the
 * spawner's position and rotation, under the given parent, and replaces (destroys) the robot it
 * spawned before. The robot's BraverexIDX and RobotType are set before the robot is activated, so
 * its components already see them when they start; e.g. the remote control port is chosen from
 * BraverexIDX. The spawn pose is where the robot was spawned, or where the spawner stood at its
 * last SetupSpawner: a scene controller that moves the spawner calls SetupSpawner and then
 * RespawnRobot, which puts the robot there at rest.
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

        private Vector3 _spawnPosition;
        private Quaternion _spawnRotation;

        public void SpawnRobot(RobotTypePreferences robotType, Transform parent, int braverexIdx)
        {
            SetupSpawner();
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

            // A custom world's spawner sets which optional modules its robot loads.
            SpawnerOptions options = GetComponentInParent<SpawnerOptions>();
            if (options != null && framework != null)
            {
                options.ApplyModules(framework.modulesConfig, robotType);
            }

            if (!robot.activeSelf)
            {
                robot.SetActive(true);
            }

            SpawnedRobot = robot;
            SpawnedRobotFramework = framework;
        }

        /// <summary>
        /// Takes the spawner's current position and rotation as its spawn pose.
        /// </summary>
        public void SetupSpawner()
        {
            _spawnPosition = transform.position;
            _spawnRotation = transform.rotation;
        }

        /// <summary>
        /// Puts the spawned robot at the spawn pose with its motors stopped (once it has started)
        /// and its body still. Does nothing before the first spawn.
        /// </summary>
        public void RespawnRobot()
        {
            if (SpawnedRobot == null)
            {
                return;
            }

            if (SpawnedRobotFramework != null && SpawnedRobotFramework.GetIRob() != null)
            {
                SpawnedRobotFramework.GetIRob().StopMotors();
            }

            Rigidbody body = SpawnedRobot.GetComponent<Rigidbody>();
            body.linearVelocity = Vector3.zero;
            body.angularVelocity = Vector3.zero;

            SpawnedRobot.transform.position = _spawnPosition;
            SpawnedRobot.transform.rotation = _spawnRotation;
        }
    }
}
