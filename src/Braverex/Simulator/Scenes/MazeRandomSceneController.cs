/*
 * A maze scene is built at startup by instantiating one maze configuration prefab under Terrain,
 * either a random one or the clamped DefaultMaze. Its child markers give the robot spawn zones,
 * the goal zone and the obstacle zones. The maze's interactable objects are moved under
 * InteractableObjects, and the goal and robot spawner are placed at zone centres. Obstacles go
 * into obstacle zones, and then the robot is respawned. The camera is turned to look at the
 * spawner both before and after the spawner moves.
 */
using System;
using System.Collections.Generic;
using Braverex.Simulator.Scenes.Objects;
using Braverex.Simulator.UI;
using UnityEngine;
namespace Braverex.Simulator.Scenes
{

    /// <summary>
    ///     This is the controller the spawns a maze and other objects
    /// </summary>
    [RequireComponent(typeof(RandomSceneController))]
    public class MazeRandomSceneController : MonoBehaviour
    {
        private GameObject _spawnedMazeConfig;
        /// <summary>
        /// Spawn zones and their bounds are kept in parallel lists, so index i of one matches index
        /// i of the other; the same holds for the obstacle lists.
        /// </summary>
        readonly List<GameObject> _mazeSpawners = new();
        readonly List<Bounds> _mazeSpawnersBounds = new();
        readonly List<GameObject> _obstacleSpawners = new();
        readonly List<Bounds> _obstacleSpawnerBounds = new();
        GameObject _selectedMazeSpawner;
        public List<GameObject> MazeConfigs;
        [Range(0,10)]
        public int DefaultMaze;
        public GameObject MainCamera;
        public GameObject MazeSpawner;
        public GameObject MazeGoal;
        Bounds _selectedMazeSpawnerBounds;
        Bounds _mazeGoalBounds;
        public List<GameObject> Obstacles;

        void Start()
        {
            RandomSceneController sceneController
                = GetComponent<RandomSceneController>();

            GameObject terrain = GameObject.Find("Terrain");
            MazeSpawner = GameObject.FindGameObjectWithTag("Spawner");
            MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
            // Camera yaw is the spawner's yaw plus 45 degrees, looking at the spawner. This is
            // repeated at the end, once the spawner has moved.
            Vector3 cameraRotation = MainCamera.transform.localEulerAngles;
            cameraRotation.y = MazeSpawner.transform.localEulerAngles.y
                               + 45.0f;
            MainCamera.transform.localEulerAngles = cameraRotation;
            MainCamera.GetComponent<CameraMotorV3>()
                .TargetLookAt
                = MazeSpawner.transform.position;

            int pickedMazeConfigIndex;
            if (sceneController.RandomBehaviourEnabled)
            {
                pickedMazeConfigIndex = UnityEngine.Random.Range(
                    0,
                    MazeConfigs.Count);
            }
            else
            {
                // DefaultMaze is clamped to a valid index; for example, DefaultMaze 7 with three
                // configs picks index 2.
                pickedMazeConfigIndex = Math.Max(0, Math.Min(DefaultMaze, MazeConfigs.Count - 1));
            }

            GameObject currentMazeConfig = MazeConfigs[pickedMazeConfigIndex];
            // The maze prefab is placed at the world origin with no rotation and parented to
            // Terrain, keeping its world position.
            _spawnedMazeConfig = Instantiate(
                currentMazeConfig,
                Vector3.zero,
                Quaternion.identity);
            _spawnedMazeConfig.transform.parent = terrain.transform;

            // Transform.Find looks up direct children by name, so every maze config needs children
            // named SpawnSpawners, GoalSpawner and ObstacleSpawners.
            GameObject parkingSpawns
                = _spawnedMazeConfig.transform.Find("SpawnSpawners")
                    .gameObject;

            GameObject goalSpawn = _spawnedMazeConfig.transform
                .Find(
                    "GoalSpawner")
                .gameObject;

            GameObject obstacleSpawnSpawners
                = _spawnedMazeConfig.transform.Find("ObstacleSpawners")
                    .gameObject;

            // Each spawn zone's world-space renderer bounds are captured now, after the maze has
            // been placed.
            foreach (Transform mazeSpawn in parkingSpawns.transform)
            {
                _mazeSpawnersBounds.Add(
                    mazeSpawn.gameObject.GetComponent<Renderer>()
                        .bounds);
                _mazeSpawners.Add(mazeSpawn.gameObject);
            }

            _mazeGoalBounds = goalSpawn.GetComponent<Renderer>().bounds;

            if (obstacleSpawnSpawners != null)
            {
                foreach (Transform obstacleSpawn in obstacleSpawnSpawners
                             .transform)
                {
                    _obstacleSpawnerBounds.Add(
                        obstacleSpawn
                            .gameObject.GetComponent<Renderer>()
                            .bounds);
                    _obstacleSpawners.Add(obstacleSpawn.gameObject);
                }
            }

            GameObject mazeInteractables = GameObject.Find("MazeInteractables");

            GameObject interactableGameObject
                = GameObject.Find("InteractableObjects");
            foreach (Transform mazeInteractableObject in mazeInteractables.transform)
            {
                mazeInteractableObject.parent
                    = interactableGameObject.transform;
            }

            // Walking the children from the last index down keeps indices valid while each
            // SetParent takes a child out of MazeInteractables. Passing true keeps each object's
            // world position. The emptied container is then destroyed.
            for (int i = mazeInteractables.transform.childCount - 1; i >= 0; i--)
            {
                mazeInteractables.transform.GetChild(i)
                    .SetParent(
                        interactableGameObject.transform,
                        true);
            }
            Destroy(mazeInteractables);

            // With random mode off, the first spawn zone (index 0) is used. The goal always sits
            // at the centre of its zone.
            int selectedMazeSpawnerIndex = 0;
            Vector3 interiorMazeGoalBoundsMin = _mazeGoalBounds.min;
            Vector3 interiorMazeBoundsMax = _mazeGoalBounds.max;
            if (sceneController.RandomBehaviourEnabled)
            {
                selectedMazeSpawnerIndex = UnityEngine.Random
                    .Range(0, _mazeSpawners.Count);
            }

            _selectedMazeSpawner = _mazeSpawners[selectedMazeSpawnerIndex];
            _selectedMazeSpawnerBounds
                = _mazeSpawnersBounds[selectedMazeSpawnerIndex];
            Vector3 interiorSelectedMazeSpawnerBoundsMin
                = _selectedMazeSpawnerBounds.min;
            Vector3 interiorSelectedMazeSpawnerBoundsMax
                = _selectedMazeSpawnerBounds.max;

            // The spawner goes to the centre of the chosen zone but keeps its own height; for
            // example, bounds from (0,0,0) to (2,1,4) give (1, y, 2). It also takes the zone's
            // rotation.
            Vector3 randomPoint = Vector3.Lerp(
                interiorSelectedMazeSpawnerBoundsMin,
                interiorSelectedMazeSpawnerBoundsMax,
                .5f);

            randomPoint.y = MazeSpawner.transform.position.y;

            Vector3 randomGoalPoint = Vector3.Lerp(
                interiorMazeGoalBoundsMin,
                interiorMazeBoundsMax,
                .5f);

            if (MazeGoal != null)
            {
                MazeGoal.transform.position = randomGoalPoint;
            }

            MazeSpawner.transform.position = randomPoint;
            MazeSpawner.transform.rotation
                = _selectedMazeSpawner.transform.rotation;

            // Spawn and position obstacles as needed
            if (Obstacles.Count > 0 && _obstacleSpawners.Count > 0)
            {
                foreach (GameObject obstacle in Obstacles)
                {
                    // With random mode off, every obstacle goes to the centre of the first
                    // obstacle zone. In random mode, each obstacle draws a zone independently, so
                    // several can share one, and is placed at a random x and z at the zone's
                    // lowest y.
                    int obstacleSpawnerIndex = 0;
                    if (sceneController.RandomBehaviourEnabled)
                    {
                        obstacleSpawnerIndex = UnityEngine.Random
                            .Range(
                                0,
                                _obstacleSpawners.Count);
                    }

                    GameObject _ = _obstacleSpawners[obstacleSpawnerIndex];
                    Bounds obstacleBounds
                        = _obstacleSpawnerBounds[obstacleSpawnerIndex];

                    Vector3 obstacleMin = obstacleBounds.min;
                    Vector3 obstacleMax = obstacleBounds.max;

                    Vector3 randomObstaclePoint = Vector3.Lerp(
                        obstacleMin,
                        obstacleMax,
                        .5f);
                    if (sceneController.RandomBehaviourEnabled)
                    {
                        randomObstaclePoint = new Vector3(
                            UnityEngine.Random.Range(
                                obstacleMin.x,
                                obstacleMax.x),
                            obstacleMin.y,
                            UnityEngine.Random.Range(
                                obstacleMin.z,
                                obstacleMax.z));
                    }

                    obstacle.transform.position = randomObstaclePoint;
                }
            }

            // Setup and respawn run after the spawner has its final position and rotation, so the
            // robot appears there.
            var spawner = MazeSpawner.GetComponent<BraverexSpawner>();

            spawner.SetupSpawner();
            spawner.RespawnRobot();
            // The camera is re-aimed at the spawner's new position and yaw.
            cameraRotation = MainCamera.transform.localEulerAngles;
            cameraRotation.y = MazeSpawner.transform.localEulerAngles.y
                               + 45.0f;
            MainCamera.transform.localEulerAngles = cameraRotation;
            MainCamera.GetComponent<CameraMotorV3>()
                .TargetLookAt
                = MazeSpawner.transform.position;
        }
    }
}
