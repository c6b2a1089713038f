/*
 * Spawns the slow robot given by the selected robot preferences inside a spawner area and drives
 * it at the speed of the nearest speed sign. In random mode the spawn point is random and the road
 * signs are shuffled among their own positions; otherwise the robot starts at a fixed point. Start
 * must run before Update, which reads the spawned robot's detector and wheel controller every
 * frame.
 */
using System.Collections.Generic;
using Braverex.Simulator.Scenes.Objects;
using UnityEngine;

namespace Braverex.Simulator.Scenes
{
    [RequireComponent(typeof(RandomSceneController))]
    public class SlowRoadRandomSceneController : MonoBehaviour
    {
        /// <summary>
        /// Current wheel power, overwritten by sign readings and kept until another sign changes
        /// it.
        /// </summary>
        public int DefaultSlowRobotSpeed = 20;

        private GameObject _spawnedSlowBraverex;
        public Collider SlowRobotSpawnerArea;

        private SlowBraverexObjectDetector _objectDetector;
        private WheelColliderController _wheelController;
        public List<GameObject> RoadSigns;
        private List<Vector3> _roadSignsPositions = new List<Vector3>();

        private void Start()
        {
            var RandomSceneController = GetComponent<RandomSceneController>();

            var objToSpawn = GameObject.Find("InteractableObjects");

            Bounds spawnAreaRange = SlowRobotSpawnerArea.bounds;
            Vector3 spawnAreaMin = spawnAreaRange.min;
            Vector3 spawnAreaMax = spawnAreaRange.max;

            var robotType = RobotTypeManager.GetSelectedRobotPreferences().SlowRobotPrefab;
            var slowBraverexMeshRenderer = robotType.GetComponentInChildren<MeshRenderer>();
            // Bottom of the area plus half the robot mesh's height, so the robot rests on the
            // floor rather than half-sunk in it.
            var braverexYAxis = spawnAreaMin.y + slowBraverexMeshRenderer.bounds.size.y / 2;

            // Fixed start: the middle of the area in x and 40% of the way from its minimum to its
            // maximum z.
            var spawnPosition = new Vector3(Mathf.Lerp(spawnAreaMin.x, spawnAreaMax.x, 0.5f), braverexYAxis,
                Mathf.Lerp(spawnAreaMin.z, spawnAreaMax.z, 0.4f));
            if (RandomSceneController.RandomBehaviourEnabled)
            {
                spawnPosition = new Vector3(Random.Range(spawnAreaMin.x, spawnAreaMax.x), braverexYAxis,
                    Random.Range(spawnAreaMin.z, spawnAreaMax.z));

                foreach (var sign in RoadSigns)
                {
                    _roadSignsPositions.Add(sign.transform.position);
                }

                for (int i = 0; i < RoadSigns.Count; i++)
                {
                    int randomPosIndex = Random.Range(0, _roadSignsPositions.Count);
                    GameObject road = RoadSigns[i];
                    Vector3 position = _roadSignsPositions[randomPosIndex];
                    _roadSignsPositions.RemoveAt(randomPosIndex);
                    road.transform.position = position;
                }
            }

            _spawnedSlowBraverex = Instantiate(robotType, spawnPosition, Quaternion.Euler(0f, 90f, 0f));
            _spawnedSlowBraverex.transform.parent = objToSpawn.transform;

            SlowRobotSpawnerArea.gameObject.SetActive(false);
        }

        private void Update()
        {
            _objectDetector = _spawnedSlowBraverex.GetComponent<SlowBraverexObjectDetector>();
            _wheelController = _spawnedSlowBraverex.GetComponent<WheelColliderController>();
            // While a sign is closest this runs every frame, so a numeric sign draws a fresh
            // multiplier each frame; a sign reading 50 with a multiplier of 0.7 gives 35. STOP
            // sets 0, PEATON leaves the speed as it was, and any other text must be an integer for
            // int.Parse.
            if (_objectDetector.ClosestSpeedSignValue() != null)
            {
                var qrInfo = _objectDetector.ClosestSpeedSignValue();
                if (qrInfo.IdString == "STOP")
                {
                    DefaultSlowRobotSpeed = 0;
                }
                else if (qrInfo.IdString != "PEATON")
                {
                    DefaultSlowRobotSpeed = int.Parse(qrInfo.IdString);

                    //Add some randomness to the speed
                    float randomMultiplier = Random.Range(0.65f, 0.8f);
                    DefaultSlowRobotSpeed = Mathf.RoundToInt(DefaultSlowRobotSpeed * randomMultiplier);
                }
            }

            // Both wheels get the same power, and no wheel command is sent while IsBraverexInRange
            // is false.
            if (_objectDetector.IsBraverexInRange())
            {
                _wheelController.SetWheelsPW(DefaultSlowRobotSpeed, DefaultSlowRobotSpeed);
            }
        }
    }
}
