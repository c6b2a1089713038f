/*
 * Hears what the world editor's cursors do to objects: the placer cursor reports each object it
 * places, and the edit cursor reports moves, rotations, scales and deletions of the selected
 * object. A move or scale is reported with final false while it goes on and once more with final
 * true when it is committed.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes.Custom.Editor
{
    public interface ICursorListener
    {
        /// <summary>
        /// The placer cursor's copy of the prefab named name, just before the cursor destroys it.
        /// </summary>
        void OnObjectPlaced(string name, GameObject gobject);

        void OnObjectMoved(GameObject gobject, bool final);

        void OnObjectRotated(GameObject gobject);

        void OnObjectScaled(GameObject gobject, bool final);

        /// <summary>
        /// The selected object, just before the edit cursor destroys it.
        /// </summary>
        void OnObjectDeleted(GameObject gobject);
    }
}
