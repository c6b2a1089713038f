/*
 * Inspector data describing a spawnable robot variant: which chassis object to mount, its lift
 * setting, which modules it cannot load, and an optional name used as a dictionary key.
 */
using System.Collections.Generic;
using UnityEngine;
using Braverex.Simulator;

namespace Braverex
{
    public class SpawnInfo : MonoBehaviour
    {
        // To know which object to put on the chassis (if any is available)
        public GameObject ChassisObject = null;
        // If it supports lifts, it will be specified here.
        [Range(0.0f, 2.0f)] public float LiftPercentage = 0.0f;
        // Depending on the chassis parts, the robot will be compatible/incompatible with modules, and this has to be known by the ModuleMenu.
        public List<BraverexSimContext.ModuleEnum> IncompatibleModules = new List<BraverexSimContext.ModuleEnum>();
        // OPTIONAL: Used for reference on the dictionary
        public string BaseName = "";
    }
}
