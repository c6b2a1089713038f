/*
 * Sits on a pedestrian's robot detection sphere and hands the sphere's trigger entries to
 * Pedestrian.OnSphereTriggerEnter, so that they are told apart from those of the pedestrian's
 * own colliders.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects {
    public class PedestrianTrigger : MonoBehaviour
    {
        public Pedestrian Pedestrian;

        void OnTriggerEnter(Collider other)
        {
            Pedestrian.OnSphereTriggerEnter(other);
        }
    }
}
