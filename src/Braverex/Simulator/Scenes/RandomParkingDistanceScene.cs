/*
 * In random mode, Post1 stays where it is, and Post2 moves along x to a random distance from it
 * between MinPostDist and MaxPostDist. The y and z of both posts are unchanged.
 */
using UnityEngine;

/// This scene widens or lesses the distance of a parking scene.

namespace Braverex.Simulator.Scenes
{
    [RequireComponent(typeof(RandomSceneController))]
    public class RandomParkingDistanceScene : MonoBehaviour
    {
        public GameObject Post1;
        public GameObject Post2;
        public float MinPostDist = 10f;        
        public float MaxPostDist = 45f;

        public GameObject Floor;

        public void Start()
        {
            RandomSceneController sceneController = GetComponent<RandomSceneController>();
            
            if (sceneController.RandomBehaviourEnabled)
            {
                Bounds bounds = Floor.GetComponent<Collider>().bounds;
                Vector3 max = bounds.max;
                Vector3 min = bounds.min;

                float post1x = Post1.transform.position.x;     
                // The distance is measured from Post1 towards +x; for example, Post1 at x 5 and a
                // drawn distance of 20 put Post2 at x 25.
                float distance = Random.Range(MinPostDist, MaxPostDist);
                
                float post2x = post1x + distance;

                Post1.transform.position = new Vector3(post1x, Post1.transform.position.y, Post1.transform.position.z);
                Post2.transform.position = new Vector3(post2x, Post2.transform.position.y, Post2.transform.position.z);
            }
        }
    }
}
