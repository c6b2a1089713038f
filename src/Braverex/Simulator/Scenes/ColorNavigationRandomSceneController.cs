/*
 * In random mode, each cylinder is dropped at a random point inside its own cylinder spawner zone,
 * and the QR goals are shuffled among their starting poses, with position and rotation moving
 * together. With random mode off, nothing is moved.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///     Scene implementation for the Color Navigation Random Sceme
/// </summary>
namespace Braverex.Simulator.Scenes
{
    [RequireComponent(typeof(RandomSceneController))]
    public class ColorNavigationRandomSceneController : MonoBehaviour
    {
        public List<GameObject> Cylinders;
        public List<GameObject> CylinderSpawners;
        public List<GameObject> QRGoals;
        readonly List<Vector3> _qrGoalsPositions = new();
        readonly List<Quaternion> _qrGoalsRotations = new();

        void Start()
        {
            RandomSceneController sceneController = GetComponent<RandomSceneController>();

            if (sceneController.RandomBehaviourEnabled)
            {
                // Working on a copy means removing used spawners leaves CylinderSpawners intact.
                // Every cylinder takes a different zone, so there must be at least as many
                // spawners as cylinders.
                List<GameObject> spawnersPool
                    = new(CylinderSpawners);

                // Place cylinders in random positions within the cilinder spawners zones
                foreach (GameObject cilinder in Cylinders)
                {
                    // Get a random spawner for a cylinder
                    int spwnIdx = Random.Range(0, spawnersPool.Count);
                    Bounds spawnBounds
                        = spawnersPool[spwnIdx].GetComponent<Renderer>()
                            .bounds;
                    // The cylinder gets a random x and z within the spawner's renderer bounds, at
                    // the bounds' lowest y, so it stands on the zone's base.
                    Vector3 cilinderPosition = new(Random.Range(
                                                       spawnBounds.min.x,
                                                       spawnBounds.max.x),
                                                   spawnBounds.min.y,
                                                   Random.Range(
                                                       spawnBounds.min.z,
                                                       spawnBounds.max.z));
                    cilinder.transform.position = cilinderPosition;

                    // Prevents a cylinder to be respawned again in this zone
                    spawnersPool.RemoveAt(spwnIdx);
                }

                // Get the position and the rotations of all the QR Goals
                foreach (GameObject qrGoal in QRGoals)
                {
                    // Poses are captured before any goal moves, so every goal draws from the
                    // original set.
                    _qrGoalsPositions.Add(qrGoal.transform.position);
                    _qrGoalsRotations.Add(qrGoal.transform.rotation);
                }

                // Shuffle the QR goals among their positions
                for (int i = 0; i < QRGoals.Count; i++)
                {
                    // Drawing an index and removing it from both lists gives each goal a distinct
                    // pose and keeps each position with its own rotation. For example, two goals
                    // with draws 1 then 0 swap places.
                    int randomIndex = Random.Range(
                        0,
                        _qrGoalsPositions.Count);
                    GameObject currentQr = QRGoals[i];
                    Vector3 newQrPos = _qrGoalsPositions[randomIndex];
                    Quaternion newQrRot = _qrGoalsRotations[randomIndex];
                    _qrGoalsPositions.RemoveAt(randomIndex);
                    _qrGoalsRotations.RemoveAt(randomIndex);

                    currentQr.transform.position = newQrPos;
                    currentQr.transform.rotation = newQrRot;
                }
            }
        }
    }
}
