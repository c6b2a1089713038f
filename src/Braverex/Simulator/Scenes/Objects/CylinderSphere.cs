/*
 * Holds only data, a linked sphere object and an offset vector, with no behaviour.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects {
    public class CylinderSphere : MonoBehaviour {
        public GameObject AttachedSphere;
        public Vector3 SphereOffset;
    }
}
