/*
 * Marks the root of an object that a custom world places, and says what it is: the name under
 * which the world file lists its prefab (ObjectName), the name given to this one object
 * (InstanceName), which kind of element it is, and which of its renderers take the material the
 * world gives it. Objects that the simulator port reports and moves carry it beside their
 * Interactable tag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Custom
{
    public class CustomWorldObjectData : MonoBehaviour
    {
        /// <summary>
        /// The prefab's name in the world file and in CustomWorldManager.GetPrefabByName.
        /// </summary>
        public string ObjectName;

        /// <summary>
        /// The name the world gives this object; empty or null means the object goes by
        /// ObjectName.
        /// </summary>
        public string InstanceName;

        public CustomWorldManager.ObjectType Type;

        /// <summary>
        /// The renderers that a world material replaces; the others keep their own.
        /// </summary>
        public List<Renderer> PaintableRenderers = new List<Renderer>();
    }
}
