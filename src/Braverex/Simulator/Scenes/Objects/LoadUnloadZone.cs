/*
 * An area of a custom world where a robot loads the zone's item, unloads it, or both. The zone's
 * type follows its two switches: LOAD, UNLOAD, LOAD_UNLOAD or NONE, and its renderer shows the
 * material of that type (ZoneMaterials holds one per type, in that order). The world file keeps
 * the type's name as the zone's property. A robot whose collider is inside the zone's trigger has
 * it as its ItemLoadController's current zone, where it loads and unloads.
 */
using System;
using System.Collections.Generic;
using Braverex.Simulator.Modules;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class LoadUnloadZone : MonoBehaviour
    {
        public enum ZoneType
        {
            NONE,
            LOAD,
            UNLOAD,
            LOAD_UNLOAD
        }

        public bool LoadZone;
        public bool UnloadZone;

        /// <summary>
        /// The item a robot loads here, and the one it must carry to unload here.
        /// </summary>
        public LoadableItem LoadItem = LoadableItem.BOX;

        public Renderer ZoneRenderer;
        public List<Material> ZoneMaterials = new List<Material>();

        private ZoneType _type = ZoneType.NONE;

        private void Start()
        {
            SetZoneType();
        }

        /// <summary>
        /// Takes the type from the two switches and shows its material.
        /// </summary>
        public void SetZoneType()
        {
            if (LoadZone && UnloadZone)
            {
                _type = ZoneType.LOAD_UNLOAD;
            }
            else if (LoadZone)
            {
                _type = ZoneType.LOAD;
            }
            else if (UnloadZone)
            {
                _type = ZoneType.UNLOAD;
            }
            else
            {
                _type = ZoneType.NONE;
            }

            if (ZoneRenderer != null && (int)_type < ZoneMaterials.Count)
            {
                ZoneRenderer.sharedMaterial = ZoneMaterials[(int)_type];
            }
        }

        /// <summary>
        /// Sets the switches from a type name as GetZoneType gives it (any case); a name that is
        /// no type is an error in the log and leaves the zone as it was.
        /// </summary>
        public void SetZoneType(string zoneType)
        {
            if (!Enum.TryParse(zoneType, true, out ZoneType type) || !Enum.IsDefined(typeof(ZoneType), type))
            {
                Debug.LogError("LoadUnloadZone: unknown zone type " + zoneType);
                return;
            }

            LoadZone = type == ZoneType.LOAD || type == ZoneType.LOAD_UNLOAD;
            UnloadZone = type == ZoneType.UNLOAD || type == ZoneType.LOAD_UNLOAD;
            SetZoneType();
        }

        public string GetZoneType()
        {
            return _type.ToString();
        }

        private void OnTriggerEnter(Collider other)
        {
            ItemLoadController loader = other.GetComponentInParent<ItemLoadController>();
            if (loader != null)
            {
                loader.currentZone = this;
            }
        }

        /// <summary>
        /// Leaving clears the robot's zone only when it is still this one, so a robot that has
        /// already entered a neighbouring zone keeps that.
        /// </summary>
        private void OnTriggerExit(Collider other)
        {
            ItemLoadController loader = other.GetComponentInParent<ItemLoadController>();
            if (loader != null && loader.currentZone == this)
            {
                loader.currentZone = null;
            }
        }
    }
}
