/*
 * A zone where boxes are delivered. It accepts the boxes whose ArUco tag id is one of its valid
 * ids; the box scene draws the boxes' ids from the valid ids of all its zones.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class UnloadBoxZone : MonoBehaviour
    {
        public List<int> ValidIds = new List<int>();

        public List<int> GetZoneValidIds()
        {
            return ValidIds;
        }
    }
}
