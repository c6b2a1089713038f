/*
 * Sends a pedestrian back to its start when a collider tagged PedestrianCollider enters this
 * trigger; the reset always goes to the Pedestrian field, whichever tagged collider entered.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects {
    public class PedestrianDespawn : MonoBehaviour
    {
        public Pedestrian Pedestrian;

        void OnTriggerEnter(Collider other)
        {
            GameObject go = other.transform.gameObject;
            if (go.tag == "PedestrianCollider")
            {
                Debug.Log("PedestrianDespawn.OnTriggerEnter: Pedestrian " + go.name + " despawned");
                Pedestrian.ResetPosition();
            }
        }
    }
}
