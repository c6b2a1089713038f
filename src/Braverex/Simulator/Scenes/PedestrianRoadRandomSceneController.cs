/*
 * The crossing pedestrian is placed inside its spawn zone with its robot detection sphere turned
 * on, in both modes. In random mode, the road signs are also shuffled among their starting
 * positions. Only positions move, so each sign keeps its own rotation.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes
{
    /// <summary>
    ///     Places the crossing pedestrian and shuffles the road signs of the scene.
    /// </summary>
    [RequireComponent(typeof(RandomSceneController))]
    public class PedestrianRoadRandomSceneController : MonoBehaviour
    {
        public GameObject PedestrianObj;
        public GameObject DespawnPedestrianCollider;

        public Renderer CrossingPedestrianSpawner;
        public Renderer OffRoadPedestrianSpawner;

        public List<GameObject> RoadSigns;
        List<Vector3> _roadSignsPositions = new List<Vector3>();
        Pedestrian _pedestrian;

        void Start()
        {
            _pedestrian = PedestrianObj.GetComponent<Pedestrian>();

            RandomSceneController sceneController
                = GetComponent<RandomSceneController>();

            if (sceneController.RandomBehaviourEnabled)
            {
                _pedestrian.RobotDetectionSphere.gameObject.SetActive(true);
                // The pedestrian stands at the zone's x centre, 80% of the way from its min z to
                // its max z, at its lowest y; for example, z from 0 to 10 gives z = 8.
                Bounds spawnPedestrianBounds
                    = CrossingPedestrianSpawner.bounds;
                Vector3 spawnPedestrianMin = spawnPedestrianBounds.min;
                Vector3 spawnPedestrianMax = spawnPedestrianBounds.max;
                Vector3 pedestrianSpawnPosition
                    = new Vector3(
                        Mathf.Lerp(
                            spawnPedestrianMin
                                .x,
                            spawnPedestrianMax
                                .x,
                            0.5f),
                        spawnPedestrianMin
                            .y,
                        Mathf.Lerp(
                            spawnPedestrianMin
                                .z,
                            spawnPedestrianMax
                                .z,
                            0.8f));
                PedestrianObj.transform.position = pedestrianSpawnPosition;

                // Positions are captured before any sign moves, so the shuffle draws from the
                // original set.
                foreach (GameObject roadSign in RoadSigns)
                {
                    _roadSignsPositions.Add(roadSign.transform.position);
                }

                // Randomize the roadsigns
                for (int i = 0; i < RoadSigns.Count; i++)
                {
                    // Each sign draws an unused position and removes it, so the signs end up in a
                    // random permutation of their old spots. For example, three signs with draws
                    // 2, 0, 0 get positions 2, 0 and 1.
                    int randomIndex = Random.Range(
                        0,
                        _roadSignsPositions.Count);
                    GameObject currentRoadSign = RoadSigns[i];
                    Vector3 newRoadSignPosition
                        = _roadSignsPositions[randomIndex];
                    _roadSignsPositions.RemoveAt(randomIndex);
                    currentRoadSign.transform.position
                        = newRoadSignPosition;
                }
            }
            else
            {
                // Fixed mode uses the same detection sphere and spawn point as random mode, with
                // the road signs left where they are.
                _pedestrian.RobotDetectionSphere.gameObject.SetActive(true);
                Bounds spawnPedestrianBounds
                    = CrossingPedestrianSpawner.bounds;
                Vector3 spawnPedestrianMin = spawnPedestrianBounds.min;
                Vector3 spawnPedestrianMax = spawnPedestrianBounds.max;
                Vector3 pedestrianSpawnPosition
                    = new Vector3(
                        Mathf.Lerp(
                            spawnPedestrianMin
                                .x,
                            spawnPedestrianMax
                                .x,
                            0.5f),
                        spawnPedestrianMin
                            .y,
                        Mathf.Lerp(
                            spawnPedestrianMin
                                .z,
                            spawnPedestrianMax
                                .z,
                            0.8f));
                PedestrianObj.transform.position = pedestrianSpawnPosition;
            }
        }
    }
}
