/*
 * Stores physics settings as a ScriptableObject asset: one gravity vector and a list of entries,
 * each pairing a PhysicsMaterial with the friction, bounciness and combine modes to apply to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SolvoBex
{
    [Serializable]
    public class PMM_DataBase3D : ScriptableObject
    {
        public Vector3 gravity;
        public List<PMM_Variables3D> physicsMaterials3D = new List<PMM_Variables3D>();
    }

    [Serializable]
    public class PMM_Variables3D
    {
        public PhysicsMaterial physicMaterial;
        public float dynamicFriction;
        public float staticFriction;
        public float bounciness;
        public PhysicsMaterialCombine frictionCombine;
        public PhysicsMaterialCombine bounceCombine;
    }
}
