/*
 * An area of a custom world where a robot is to end its task: after loading, after unloading, or
 * after both. Its type takes the load zones' names (LOAD, UNLOAD, LOAD_UNLOAD, or NONE with both
 * switches off) and its renderer shows the material of that type (ZoneMaterials, one per type in
 * that order). The world file keeps the type's name as the zone's property.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class FinalPositionZone : MonoBehaviour
    {
        public bool LoadZone;
        public bool UnloadZone;

        public Renderer ZoneRenderer;
        public List<Material> ZoneMaterials = new List<Material>();

        private LoadUnloadZone.ZoneType _type = LoadUnloadZone.ZoneType.NONE;

        private void Start()
        {
            SetZoneType();
        }

        /// <summary>
        /// Takes the type from the two switches and shows its material.
        /// </summary>
        public void SetZoneType()
        {
            _type = LoadZone
                ? (UnloadZone ? LoadUnloadZone.ZoneType.LOAD_UNLOAD : LoadUnloadZone.ZoneType.LOAD)
                : (UnloadZone ? LoadUnloadZone.ZoneType.UNLOAD : LoadUnloadZone.ZoneType.NONE);

            if (ZoneRenderer != null && (int)_type < ZoneMaterials.Count)
            {
                ZoneRenderer.sharedMaterial = ZoneMaterials[(int)_type];
            }
        }

        /// <summary>
        /// Sets the switches from a type name (any case); a name that is no type is an error in
        /// the log and leaves the zone as it was.
        /// </summary>
        public void SetZoneType(string zoneType)
        {
            if (!Enum.TryParse(zoneType, true, out LoadUnloadZone.ZoneType type) || !Enum.IsDefined(typeof(LoadUnloadZone.ZoneType), type))
            {
                Debug.LogError("FinalPositionZone: unknown zone type " + zoneType);
                return;
            }

            LoadZone = type == LoadUnloadZone.ZoneType.LOAD || type == LoadUnloadZone.ZoneType.LOAD_UNLOAD;
            UnloadZone = type == LoadUnloadZone.ZoneType.UNLOAD || type == LoadUnloadZone.ZoneType.LOAD_UNLOAD;
            SetZoneType();
        }

        public string GetZoneType()
        {
            return _type.ToString();
        }
    }
}
