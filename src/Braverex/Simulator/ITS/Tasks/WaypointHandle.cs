/*
 * Draws an editor gizmo at the handle: a solid cyan sphere with a radius of 1 inside a green wire
 * sphere with a radius of 2.
 */
using UnityEngine;

namespace Braverex.Simulator.ITS.Tasks
{
    public class WaypointHandle : MonoBehaviour {

        // Use this for initialization
        void Start () {
		
        }
	
        // Update is called once per frame
        void Update () {
		
        }
	
        private void OnDrawGizmos()
        {
            Gizmos.color = Color.cyan;
            Gizmos.DrawSphere(transform.position, 1f);
        
            Gizmos.color = Color.green;
            Gizmos.DrawWireSphere(transform.position, 2f);
        }
    }
}
