/*
 * In random mode, the listed cylinders are moved into a random permutation of their own starting
 * positions. With random mode off, they stay put.
 */
using System.Collections.Generic;

using UnityEngine;

/// <summary>
///     Shuffles the cylinders of the scene among their positions.
/// </summary>

namespace Braverex.Simulator.Scenes
{
    [RequireComponent(typeof(RandomSceneController))]
    public class RandomFourCylindersSceneController : MonoBehaviour
    {

        public List<GameObject> Cylinders;
        readonly List<Vector3> _cylinderPositions = new();

        void Start()
        {
            RandomSceneController sceneController
                = GetComponent<RandomSceneController>();

            if (sceneController.RandomBehaviourEnabled)
            {
                foreach (GameObject cilinder in Cylinders)
                {
                    // All positions are captured before any cylinder moves, so later draws still
                    // see the original spots.
                    _cylinderPositions.Add(cilinder.transform.position);
                }

                // Randomize the cilinders
                for (int i = 0; i < Cylinders.Count; i++)
                {
                    // Each draw takes and removes one remaining position, so no two cylinders land
                    // on the same spot; rotations are untouched.
                    int randomIndex = Random.Range(
                        0,
                        _cylinderPositions.Count);
                    GameObject currentCilinder = Cylinders[i];
                    Vector3 newCilinderPosition
                        = _cylinderPositions[randomIndex];
                    _cylinderPositions.RemoveAt(randomIndex);
                    currentCilinder.transform.position
                        = newCilinderPosition;
                }
            }
        }
    }
}
