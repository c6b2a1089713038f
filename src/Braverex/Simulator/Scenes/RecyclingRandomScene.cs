/*
 * Fills each spawn area with one prefab and, in random mode, shuffles the panels among their
 * starting positions. A RandomSceneController on the same object chooses the mode. Random mode
 * draws prefabs without replacement at random points on each area's floor. Fixed mode places them
 * in list order at each area's centre. Every spawned object is parented under the scene's
 * InteractableObjects object, and each area is deactivated once filled.
 */
using System.Collections.Generic;
using Braverex.Modules;
using UnityEngine;

namespace Braverex.Simulator.Scenes
{
    [RequireComponent(typeof(RandomSceneController))]
    public class RecyclingRandomScene : MonoBehaviour
    {
        /// <summary>
        /// Original panel positions, recorded before any panel moves; the shuffle removes each slot
        /// once it is used, so every panel lands on a distinct slot.
        /// </summary>
        private List<Vector3> _panelsPositions = new List<Vector3>();
        public List<GameObject> SpawnableAreas;
        public List<GameObject> SpawnablePrefabs;
        public List<GameObject> Panels;

        void Start()
        {
            foreach (var panel in Panels)
            {
                _panelsPositions.Add(panel.transform.position);
            }

            var objToSpawn = GameObject.Find("InteractableObjects");

            var RandomSceneController = GetComponent<RandomSceneController>();
            List<GameObject> SpawnedPrefabs = new List<GameObject>();
            if (RandomSceneController.RandomBehaviourEnabled)
            {
                foreach (GameObject spawnArea in SpawnableAreas)
                {
                    // The pool refills whenever it empties, so with 5 areas and 3 prefabs the
                    // first three areas get each prefab once and the last two draw again from a
                    // full pool; SpawnablePrefabs must not be empty.
                    if (SpawnedPrefabs.Count == 0)
                    {
                        SpawnedPrefabs.AddRange(SpawnablePrefabs);
                    }

                    Bounds bounds = spawnArea.GetComponent<Renderer>().bounds;
                    Vector3 min = bounds.min;
                    Vector3 max = bounds.max;

                    int randomIndex = Random.Range(0, SpawnedPrefabs.Count);
                    // Horizontal position is uniform within the area's world bounds, while height
                    // is the bounds' bottom so objects start on the area's floor.
                    Vector3 randomPosition = new Vector3(
                        Random.Range(min.x, max.x),
                        min.y,
                        Random.Range(min.z, max.z)
                    );
                    GameObject newInstance = Instantiate(SpawnedPrefabs[randomIndex], randomPosition, Quaternion.identity, objToSpawn.transform);
                    var detectableObject = newInstance.GetComponent<DetectableObject>();

                    SpawnedPrefabs.RemoveAt(randomIndex);

                    spawnArea.SetActive(false);
                }

                for (int i = 0; i < Panels.Count; i++)
                {
                    int randomPosIndex = Random.Range(0, _panelsPositions.Count);
                    GameObject panel = Panels[i];
                    Vector3 position = _panelsPositions[randomPosIndex];
                    _panelsPositions.RemoveAt(randomPosIndex);
                    panel.transform.position = position;
                }
            }
            else
            {
                foreach (GameObject spawnArea in SpawnableAreas)
                {
                    if (SpawnedPrefabs.Count == 0)
                    {
                        SpawnedPrefabs.AddRange(SpawnablePrefabs);
                    }

                    var bounds = spawnArea.GetComponent<Renderer>().bounds;
                    var min = bounds.min;
                    var max = bounds.max;

                    // Lerp at 0.5 gives the bounds' centre, including its vertical middle, unlike
                    // the random branch which uses the bottom.
                    Vector3 FixedPosition = Vector3.Lerp(min, max, 0.5f);
                    GameObject newInstance = Instantiate(SpawnedPrefabs[0], FixedPosition, Quaternion.identity, objToSpawn.transform);
                    var detectableObject = newInstance.GetComponent<DetectableObject>();

                    SpawnedPrefabs.RemoveAt(0);

                    spawnArea.SetActive(false);
                }
            }
        }
    }
}
