/*
 * Small helpers for the scene and prefab builders: objects with a parent, a local pose and
 * components, as Unity's scene files would hold them.
 */
using System;
using UnityEngine;

namespace Player
{
    public static class Build
    {
        public static GameObject Object(string name, Transform parent, Vector3 localPosition, params Type[] components)
        {
            GameObject go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            go.transform.localPosition = localPosition;
            foreach (Type t in components)
            {
                go.AddComponent(t);
            }
            return go;
        }

        public static GameObject Object(string name, Transform parent, params Type[] components)
        {
            return Object(name, parent, Vector3.zero, components);
        }

        /// <summary>A UI element: it carries a RectTransform, as every object under a Canvas does.</summary>
        public static GameObject UI(string name, Transform parent, params Type[] components)
        {
            GameObject go = Object(name, parent);
            go.AddComponent<RectTransform>();
            foreach (Type t in components)
            {
                go.AddComponent(t);
            }
            return go;
        }

        /// <summary>A solid box of the given size, centred on its local position.</summary>
        public static GameObject Box(string name, Transform parent, Vector3 localPosition, Vector3 size)
        {
            GameObject go = Object(name, parent, localPosition, typeof(MeshRenderer), typeof(BoxCollider));
            go.transform.localScale = size;
            return go;
        }
    }
}
