/*
 * Parked slow robots of the selected robot type are placed at the centres of the listed spawn
 * zones. Each spawned robot has its object detector turned off, and its zone is hidden. In random
 * mode, each zone gets a robot with a probability of about BraverexAppearChance. With random mode
 * off, only the first zone is handled, and it always gets one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes
{

    /// Places parked slow robots in the spawn zones of the parking scene.
    [RequireComponent(typeof(RandomSceneController))]
    public class OccupiedParkingSceneController : MonoBehaviour
    {
        public GameObject InteractableObjects;
        public List<Collider> SlowRobotSpawnZones = new();

        [Range(0.1f, 1.0f)]
        public float BraverexAppearChance = 0.5f;

        public void Start()
        {
            RandomSceneController sceneController
                = GetComponent<RandomSceneController>();

            GameObject braverexPrefab
                = RobotTypeManager.GetSelectedRobotPreferences()
                    .SlowRobotPrefab;

            MeshRenderer braverexMesh
                = braverexPrefab.GetComponentInChildren<MeshRenderer>();

            foreach (Collider zoneColllider in SlowRobotSpawnZones)
            {
                Bounds bounds = zoneColllider.bounds;
                Vector3 min = bounds.min;
                Vector3 max = bounds.max;
                // The robot is lifted from the zone floor by a fraction of the prefab mesh's
                // height; for example, floor y 0, mesh height 0.2 and LiftPercentage 0.5 give y =
                // 0.1.
                float spawnYOffset = min.y
                                     + braverexMesh.bounds.size.y
                                     * braverexPrefab
                                         .GetComponentInChildren
                                             <SpawnInfo>()
                                         .LiftPercentage;

                Vector3 spawnPosition = new(
                    Mathf.Lerp(
                        min.x,
                        max.x,
                        0.5f),
                    spawnYOffset,
                    Mathf.Lerp(
                        min.z,
                        max.z,
                        0.5f));

                // In fixed mode, 1.0 passes the test below for any chance in the 0.1 to 1 range.
                // In random mode, a uniform draw passes when it is at least 1 minus the chance;
                // for example, 0.5 or more for a chance of 0.5.
                float selectedZone = 1.0f;
                if (sceneController.RandomBehaviourEnabled)
                {
                    selectedZone = Random.Range(0.0f, 1.0f);
                }

                if (selectedZone >= (1.0f - BraverexAppearChance))
                {
                    GameObject slowRobotInstance = Instantiate(
                        braverexPrefab,
                        spawnPosition,
                        Quaternion.Euler(
                            0f,
                            90f,
                            0f));
                    slowRobotInstance.transform.parent
                        = InteractableObjects.transform;

                    slowRobotInstance
                        .GetComponentInChildren
                            <SlowBraverexObjectDetector>()
                        .enabled = false;

                    zoneColllider.gameObject.SetActive(false);
                }

                if (!sceneController.RandomBehaviourEnabled)
                {
                    break;
                }
            }
        }
    }
}
