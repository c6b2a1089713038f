/*
 * A fiducial tag (ArUco marker) on a scene object, identified by its Id. ArUcoConfigurator sets
 * the id of every tag under an object, and the box pusher reads the id of the box it carries.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class Tag : MonoBehaviour
    {
        public int Id;
    }
}
