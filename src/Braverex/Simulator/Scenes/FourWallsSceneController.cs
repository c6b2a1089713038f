/*
 * In random mode, a random floor width and depth are picked between the configured limits. Each is
 * snapped down to a multiple of the step and handed to the FloorScaler on Terrain, which resizes
 * the floor and walls on its next updates.
 */
using UnityEngine;
namespace Braverex.Simulator.Scenes
{

    /// <summary>
    ///     Controller of the scene + WP3 + Image recog for predation of the Robot's final position
    ///     to get encoder positions
    /// </summary>
    [RequireComponent(typeof(RandomSceneController))]
    public class FourWallsSceneController : MonoBehaviour
    {
        /// <summary>
        ///     Minimum size of the floor
        /// </summary>
        public Vector2 MinFloorSize;
        /// <summary>
        ///     The maximum size of the floor
        /// </summary>
        public Vector2 MaxFloorSize;
        /// <summary>
        ///     The increment that the floor sizes will be using to increment randomly by.
        /// </summary>
        public int FloorIncrementRandomStep;

        /// <summary>
        ///     Scales the map of the floor to separate the random objects
        ///     and make possibles scenarios of choice of paths
        /// </summary>
        public void Start()
        {
            if (GetComponent<RandomSceneController>()
                .RandomBehaviourEnabled)
            {

                FloorScaler floorScaler = GameObject.Find("Terrain")
                    .GetComponent<FloorScaler>();

                if (floorScaler != null)
                {
                    float newSizeX = Random.Range(
                        MinFloorSize.x,
                        MaxFloorSize.x);

                    // MinFloorSize.y and MaxFloorSize.y bound the z size.
                    float newSizeZ = Random.Range(
                        MinFloorSize.y,
                        MaxFloorSize.y);

                    // Snapping rounds down; for example, 17.3 with step 5 gives floor(3.46) = 3
                    // and a size of 15. A minimum that is not a multiple of the step can therefore
                    // yield a size below it, such as 10 from a minimum of 12.
                    float newSizeXMult
                        = Mathf.Floor(
                              newSizeX
                              / FloorIncrementRandomStep);

                    float newSizeZMult =
                        Mathf.Floor(
                            newSizeZ
                            / FloorIncrementRandomStep);

                    float newXSizeFixed =
                        newSizeXMult * FloorIncrementRandomStep;

                    float newZSizeFixed
                        = newSizeZMult * FloorIncrementRandomStep;
                    // Floor thickness is fixed at 0.1 in y.
                    floorScaler.scale = new Vector3(
                        newXSizeFixed,
                        0.1f,
                        newZSizeFixed);
                }
            }
        }
    }
}
