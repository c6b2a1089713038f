/*
 * In random mode, sets the slope's vertical local scale to a random value between
 * MinimumSlopeMultiplier and MaximumSlopeMultiplier, such as 0.15 with the defaults, and keeps its
 * x and z scale; otherwise the authored height stays.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes
{
    [RequireComponent(typeof(RandomSceneController))]
    public class SlopeRandomHeightSceneController : MonoBehaviour
    {
        public GameObject Slope5Degrees;
        public float MinimumSlopeMultiplier = 0.1f;
        public float MaximumSlopeMultiplier = 0.2f;

        void Start()
        {
            var RandomSceneController = GetComponent<RandomSceneController>();
            
            if (RandomSceneController.RandomBehaviourEnabled)
            {
                var localScale = Random.Range(MinimumSlopeMultiplier, MaximumSlopeMultiplier);
                Slope5Degrees.transform.localScale = new Vector3(Slope5Degrees.transform.localScale.x, localScale, Slope5Degrees.transform.localScale.z);
            }
        }
    }
}
