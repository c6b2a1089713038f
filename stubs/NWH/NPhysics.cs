// Stand-in for the NWH physics package: NRigidbody, a switch that the scripts turn on and off with the physics mode.
using UnityEngine;

namespace NWH.NPhysics
{
    /// <summary>Only its enabled state is used.</summary>
    public class NRigidbody : MonoBehaviour
    {
    }
}
