/*
 * Spawns the scene's robots, one per active BraverexSpawner, from the prefab of the selected robot
 * type (RobotTypeManager), or of the type a custom world's spawner fixes (SpawnerOptions), and
 * under the scene object "SpawnedRobots". SceneSpawners keeps the spawners in the order used: the
 * robot of SceneSpawners[i] gets BraverexIDX i. When the list is not filled in the Inspector, the
 * scene's active spawners are found. Start spawns the robots, and its early execution order makes
 * them exist before the scene controllers and the UI start. A
 * spawner that still has its robot keeps it: UIController.ResetSimulation calls SpawnRobots right
 * after asking for the scene reload, and the reloaded scene's manager spawns the fresh robots, so
 * no second robot is started while the old one still holds its ports.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    [DefaultExecutionOrder(-500)]
    public class BraverexSpawnerManager : MonoBehaviour
    {
        public List<BraverexSpawner> SceneSpawners = new List<BraverexSpawner>();

        private void Start()
        {
            SpawnRobots();
        }

        /// <summary>
        /// Spawns a robot at every active spawner that has none, or whose robot was destroyed.
        /// Spawners that are missing or inactive are dropped from SceneSpawners.
        /// </summary>
        public void SpawnRobots()
        {
            List<BraverexSpawner> candidates = SceneSpawners.Count > 0
                ? new List<BraverexSpawner>(SceneSpawners)
                : new List<BraverexSpawner>(FindObjectsByType<BraverexSpawner>(FindObjectsSortMode.InstanceID));

            SceneSpawners = candidates.FindAll(s => s != null && s.gameObject.activeInHierarchy);

            RobotTypePreferences robotType = RobotTypeManager.GetSelectedRobotPreferences();
            if (robotType == null || robotType.RobotPrefab == null)
            {
                Debug.LogError("BraverexSpawnerManager: the selected robot type has no prefab, no robot is spawned");
                return;
            }

            GameObject spawnedRobots = GameObject.Find("SpawnedRobots");
            if (spawnedRobots == null)
            {
                Debug.LogWarning("BraverexSpawnerManager: no SpawnedRobots object in the scene, robots are spawned at the root");
            }
            Transform parent = spawnedRobots != null ? spawnedRobots.transform : null;

            for (int i = 0; i < SceneSpawners.Count; i++)
            {
                if (SceneSpawners[i].SpawnedRobot == null)
                {
                    // A custom world's spawner may fix its own robot type; an unregistered one
                    // gets no robot (GetRobotPreferences logs it).
                    SpawnerOptions options = SceneSpawners[i].GetComponentInParent<SpawnerOptions>();
                    RobotTypePreferences spawnerType = options != null && options.UseFixedRobot
                        ? RobotTypeManager.GetRobotPreferences(options.SelectedRobot)
                        : robotType;
                    if (spawnerType != null && spawnerType.RobotPrefab != null)
                    {
                        SceneSpawners[i].SpawnRobot(spawnerType, parent, i);
                    }
                }
            }
        }
    }
}
