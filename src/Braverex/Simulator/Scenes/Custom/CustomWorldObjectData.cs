/*
 * Marks the root of an object that a custom world places, and says what it is: the name under
 * which the world file lists its prefab (ObjectName), the name given to this one object
 * (InstanceName), which kind of element it is, and which of its renderers take the material the
 * world gives it. Objects that the simulator port reports and moves carry it beside their
 * Interactable tag. The world editor also reads here the name it shows for the prefab, the robot
 * types whose worlds may place it, what the user may do to a placed copy (move, scale, rotate,
 * paint), which easter-egg materials it may take and the collider that locates it.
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

        /// <summary>
        /// The name the world editor shows for the prefab.
        /// </summary>
        public string EditorName;

        /// <summary>
        /// The robot types whose worlds the editor offers the prefab to; empty means every type.
        /// </summary>
        public List<BraverexSimContext.RobotTypes> RobotsAvailableTo = new List<BraverexSimContext.RobotTypes>();

        public bool CanMove;
        public bool CanScale;
        public bool CanRotate;
        public bool CanPaint;

        /// <summary>
        /// Easter-egg materials, by name, that the editor lets this object take.
        /// </summary>
        public List<string> EasterEggMaterials = new List<string>();

        /// <summary>
        /// The collider whose bounds stand for the object in the editor; without it, the first
        /// collider under the object.
        /// </summary>
        public Collider PreferredCollider;

        public Collider GetPreferredColliderOrDefault()
        {
            return PreferredCollider != null ? PreferredCollider : GetComponentInChildren<Collider>();
        }
    }
}
