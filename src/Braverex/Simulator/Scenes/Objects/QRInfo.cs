/*
 * The text of a QR code on a scene object, such as a road sign's "STOP", "PEATON" or a speed
 * limit like "50". The slow robot's detector reads it from the nearest sign, and the world editor
 * edits it.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class QRInfo : MonoBehaviour
    {
        public string IdString;
    }
}
