/*
 * In random mode, the block is pushed along +x by a random distance up to MaxBlockDistance, and
 * its z scale is stretched by a random factor between the two width multipliers. Otherwise the
 * block is left as placed.
 */
using UnityEngine;
namespace Braverex.Simulator.Scenes
{

    ///     Controller of the scene + WP3 + Image recog for predation of the Robot's final position
    ///     to get encoder positions
    [RequireComponent(typeof(RandomSceneController))]
    public class RandomBlockSceneController : MonoBehaviour
    {
        public GameObject Block;
        public float MaxBlockDistance;
        public float MinBlockWidthMultiplier;
        public float MaxBlockWidthMultiplier;

        void Start()
        {
            RandomSceneController sceneController
                = GetComponent<RandomSceneController>();
            if (sceneController.RandomBehaviourEnabled)
            {
                // The new x is uniform between the current x and the current x plus
                // MaxBlockDistance; for example, x 2 and a distance of 3 give a value in [2, 5].
                Block.transform.position = new Vector3(
                    Random.Range(
                        Block
                            .transform
                            .position.x,
                        Block
                            .transform
                            .position.x
                        + MaxBlockDistance),
                    Block.transform.position.y,
                    Block.transform.position.z);

                // Only the z scale changes; for example, z scale 1 with multipliers 0.5 and 2
                // gives a width between 0.5 and 2.
                Block.transform.localScale = new Vector3(
                    Block.transform.localScale.x,
                    Block.transform.localScale.y,
                    Block.transform.localScale.z
                    * Random.Range(
                        MinBlockWidthMultiplier,
                        MaxBlockWidthMultiplier));
            }
        }
    }
}
