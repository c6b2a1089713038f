/*
 * In random mode, the cylinder is moved to a random point in a ring around the world origin, sized
 * from the floor. The QR goal is put on a randomly chosen wall at a random spot along it. With
 * random mode off, both keep their scene placement.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Braverex.Simulator.Scenes
{

    /// <summary>
    ///     This is the system that runs the scenario to test the QR detection without recognition.
    /// </summary>
    [RequireComponent(typeof(RandomSceneController))]
    public class FourWallsCilinderSceneController : MonoBehaviour
    {
        public GameObject Cylinder;
        public GameObject QRGoal;
        public List<GameObject> Walls;

        public void Start()
        {
            if (GetComponent<RandomSceneController>().RandomBehaviourEnabled)
            {
                // randomize cylinder position within the boundaries of the scene

                _ = GameObject.Find("InteractableObjects");
                GameObject terrainGameObject = GameObject.Find("Terrain");
                GameObject terrainFloor = null;

                // The floor is the child of Terrain tagged TerrainFloor. If several children
                // match, the last one wins; if none match, the cylinder is left in place.
                foreach (Transform child in terrainGameObject.transform)
                {
                    if (child.gameObject.tag == "TerrainFloor")
                    {
                        terrainFloor = child.gameObject;
                    }
                }

                if (terrainFloor != null)
                {
                    Vector3 cylinderPosition = Cylinder.transform.position;

                    Vector3 floorLocalScale = terrainFloor.transform.localScale;
                    Vector3 floorParentLocalScale
                        = terrainFloor.transform.parent.localScale;
                    // The floor size is its own scale times its parent's; for example, (4, 1, 2)
                    // times (2, 1, 2) gives (8, 1, 4).
                    Vector3 floorScale = Vector3.Scale(
                        floorLocalScale,
                        floorParentLocalScale);

                    // The outer radius is 3/8 of the shorter floor side. minRadius is the inner
                    // radius, 1/8 of that side, as a fraction of the outer one. For example, sides
                    // 8 and 12 give maxRadius 3 and minRadius 1/3.
                    float maxRadius
                        = Mathf.Min(floorScale.x, floorScale.z) / 2.0f
                          - Mathf.Min(floorScale.x, floorScale.z) / 8.0f;
                    float minRadius = Mathf.Min(
                                          floorScale.x,
                                          floorScale.z)
                                      / 8.0f / maxRadius;
                    // Taking the square root of a uniform value between minRadius squared and 1
                    // spreads points evenly over the ring's area. With the numbers above, the
                    // radius lies between 1 and 3.
                    float spawnRadius = Mathf.Sqrt(
                                            Random.Range(
                                                (minRadius * minRadius),
                                                1))
                                        * maxRadius;

                    // The point's x and y become world x and z, so the ring is centred on the
                    // world origin.
                    Vector2 randomPoint
                        = Random.insideUnitCircle.normalized * spawnRadius;

                    Vector3 randomRandomCylinderPosition = new(
                        randomPoint.x,
                        cylinderPosition.y,
                        randomPoint.y);

                    // Freeze position transforms
                    Rigidbody cilindeRigidbody = Cylinder.transform
                        .GetComponent<Rigidbody>();
                    // Velocities are zeroed with position and rotation frozen before the move, so
                    // the cylinder carries no motion to its new spot. Afterwards all constraints
                    // are cleared, including any the cylinder had in the scene.
                    cilindeRigidbody.constraints
                        = RigidbodyConstraints.FreezePosition
                          | RigidbodyConstraints.FreezeRotation;
                    cilindeRigidbody.angularVelocity = Vector3.zero;
                    cilindeRigidbody.linearVelocity = Vector3.zero;

                    Cylinder.transform.position
                        = randomRandomCylinderPosition;

                    cilindeRigidbody.constraints
                        = RigidbodyConstraints.None;
                }

                // randomize QR position and rotation within each 4 walls of the scene
                if (Walls.Count > 0)
                {
                    int randomIndex = Random.Range(
                        0,
                        Walls.Count);
                    GameObject wall = Walls[randomIndex];
                    Vector3 wallPosition = wall.transform.position;
                    Vector3 wallAngles = wall.transform.rotation.eulerAngles;
                    // The goal takes only the wall's yaw and is placed at the wall's x and z at
                    // height 0.8. It is then moved 0.1 along its own forward axis and slid
                    // sideways by up to 45% of the wall's length either way.
                    QRGoal.transform.rotation = Quaternion.Euler(
                        0.0f,
                        wallAngles.y,
                        0.0f);
                    QRGoal.transform.position = new Vector3(
                        wallPosition.x,
                        0.8f,
                        wallPosition.z);
                    // Wall length is the wall's x scale times its parent's; for example, 10 times
                    // 1 gives an offset in [-4.5, 4.5].
                    float randomXPositionInWall
                        = Random.Range(-0.45f, 0.45f)
                          * wall.transform.localScale.x
                          * wall.transform.parent.localScale.x;
                    QRGoal.transform.position += QRGoal.transform.forward
                                                 * 0.1f;
                    QRGoal.transform.position += QRGoal.transform.right
                                                 * randomXPositionInWall;
                }
            }
        }
    }
}
