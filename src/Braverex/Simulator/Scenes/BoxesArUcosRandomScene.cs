/*
 * Lays out a box-delivery scene once at startup. The robot spawner is moved a fixed distance in
 * from the south wall and the robot is respawned there, and the ArUco markers are lined up just
 * inside the north wall. In random mode, each marker and its delivery zone move together into a
 * randomly drawn slot, and the zones' valid ids form a pool. Every spawn area then gets a box at a
 * random point, with an id drawn from that pool. Otherwise each area gets a centred box, with ids
 * 0, 1, 2 in order, and every used spawn area is hidden afterwards.
 */
using System.Collections.Generic;
using Braverex.Modules;
using Braverex.Simulator.Scenes.Objects;
using UnityEngine;

namespace Braverex.Simulator.Scenes
{
    [RequireComponent(typeof(RandomSceneController))]
    public class BoxesArUcosRandomScene : MonoBehaviour
    {
        public List<GameObject> SpawnableAreas;
        public GameObject box;
        public List<GameObject> ArUcos;
        public List<GameObject> DeliveryZones;
        public GameObject Terrain;
        BraverexSpawner Spawner;
        List<Vector3> _arUcosPositions = new List<Vector3>();
        List<Vector3> _deliveryZonesPositions = new List<Vector3>();
        List<int> _boxesIds = new List<int>();

        void Start()
        {
            // RandomBehaviourEnabled is set in this required component's Awake, and Unity runs
            // that before this Start.
            RandomSceneController sceneController = GetComponent<RandomSceneController>();

            // Find the walls of the Floor
            GameObject southWall = Terrain.GetComponent<FloorScaler>()
                .SouthWall;
            GameObject northWall = Terrain.GetComponent<FloorScaler>()
                .NorthWall;

            // Spawns
            Spawner = GameObject.Find("BraverexInterface")
                .GetComponent<BraverexSpawnerManager>()
                .SceneSpawners[0];

            Vector3 positon = Spawner.transform.position;
            // The spawner's x is 3.5 units past the south wall's x; for example, a south wall at x
            // = 10 puts the spawner at 13.5. Setup and respawn run after the move, so the robot
            // appears at the new spot.
            float fixedSpawnArea = southWall.transform.position.x + 3.5f;
            positon.x = fixedSpawnArea;
            Spawner.transform.position = positon;
            Spawner.SetupSpawner();
            Spawner.RespawnRobot();

            // Spawn BoxDelivery Zones & ArUcos

            float arUcosPositionX = northWall.transform.position.x - 0.07f;
            // Markers keep their y and z but all share one x, 0.07 inside the north wall. Their
            // positions are recorded after this move, so the shuffle below reuses wall-aligned
            // slots.
            foreach (GameObject arUco in ArUcos)
            {
                Vector3 arUcoPosition = arUco.transform.position;
                arUcoPosition.x = arUcosPositionX;
                arUco.transform.position = arUcoPosition;
                _arUcosPositions.Add(arUco.transform.position);
            }
            // Slot k of the zones pairs with slot k of the markers, so both lists need at least as
            // many entries as ArUcos.
            foreach (GameObject deliveryZone in DeliveryZones)
            {
                _deliveryZonesPositions.Add(deliveryZone.transform.position);
            }
            GameObject interactableGameObject = GameObject.Find("InteractableObjects");
            if (sceneController.RandomBehaviourEnabled)
            {
                // Each pass draws one remaining slot index and removes it from both position
                // lists, so marker i and zone i always move to the same slot and no slot is used
                // twice. For example, three pairs with draws 1, 0, 0 send pair 0 to slot 1, pair 1
                // to slot 0 and pair 2 to slot 2.
                for (int i = 0; i < ArUcos.Count; i++)
                {
                    int randomIndex = Random.Range(0, _arUcosPositions.Count);
                    GameObject currentArUco = ArUcos[i];
                    GameObject currentDeliveryZone = DeliveryZones[i];
                    List<int> currentValidIds = currentDeliveryZone
                        .GetComponent<UnloadBoxZone>()
                        .GetZoneValidIds();
                    // Each zone's ids join the pool the boxes draw from. Every spawn area removes
                    // one id, so the pool needs at least one id per area.
                    _boxesIds.AddRange(currentValidIds);
                    Vector3 newArUcoPosition = _arUcosPositions[randomIndex];
                    Vector3 newDeliveryZonePosition
                        = _deliveryZonesPositions[randomIndex];
                    _arUcosPositions.RemoveAt(randomIndex);
                    _deliveryZonesPositions.RemoveAt(randomIndex);
                    currentArUco.transform.position = newArUcoPosition;
                    currentDeliveryZone.transform.position
                        = newDeliveryZonePosition;
                }

                // Boxes
                foreach (GameObject deliveryLocationArea in SpawnableAreas)
                {
                    Bounds deliveryAreaBounds = deliveryLocationArea
                        .GetComponent<Renderer>()
                        .bounds;
                    Vector3 areaMin = deliveryAreaBounds.min;
                    Vector3 areaMax = deliveryAreaBounds.max;
                    // Ids are drawn without replacement, so if the zones hold no duplicate ids, no
                    // two boxes share a tag.
                    int index = Random.Range(0, _boxesIds.Count);
                    int boxTagId = _boxesIds[index];
                    _boxesIds.RemoveAt(index);
                    // The box gets a random x and z inside the area's renderer bounds, at the
                    // bounds' lowest y.
                    Vector3 areaCenter = new Vector3(
                        Random.Range(areaMin.x, areaMax.x),
                        areaMin.y,
                        Random.Range(areaMin.z, areaMax.z));
                    GameObject prefab = Instantiate(
                        box, areaCenter,
                        Quaternion.identity,
                        interactableGameObject.transform);
                    prefab.GetComponent<ArUcoConfigurator>()
                        .TagId = boxTagId;
                    prefab.GetComponent<DetectableObject>();
                    deliveryLocationArea.SetActive(false);
                }
            }
            else
            {
                // In the fixed layout, boxes sit at their area's centre and get ids 0, 1, 2 in
                // SpawnableAreas order, independent of the zones' valid ids.
                int boxTagID = 0;
                foreach (GameObject deliveryLocationArea in SpawnableAreas)
                {
                    Bounds areaBounds = deliveryLocationArea
                        .GetComponent<Renderer>()
                        .bounds;
                    Vector3 areaMin = areaBounds.min;
                    Vector3 areaMax = areaBounds.max;
                    Vector3 areaCenter = Vector3.Lerp(
                        areaMin,
                        areaMax,
                        0.5f);
                    GameObject prefab = Instantiate(
                        box,
                        areaCenter,
                        Quaternion.identity,
                        interactableGameObject.transform);
                    prefab.GetComponent<ArUcoConfigurator>()
                        .TagId = boxTagID;
                    prefab.GetComponent<DetectableObject>();

                    deliveryLocationArea.SetActive(false);
                    boxTagID++;
                }
            }
        }
    }
}
