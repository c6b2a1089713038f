/*
 * Carries a copy of a chosen prefab under the mouse, snaps it to the world grid each frame, and
 * hands it to listeners when placed. GrabObject instantiates the copy as a child of this cursor,
 * moves the cursor's whole hierarchy onto the Ignore Raycast layer so the placement ray passes
 * through it, and freezes its rigidbodies. PlaceObject puts the hierarchy back on the Default
 * layer, reports the name and instance to listeners, and then destroys the copy through
 * UngrabObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Custom.Editor {
    public class ObjectPlacerCursor : MonoBehaviour {
        public GameObject HeldObject;

        public string HeldObjectName;

        public Grid WorldGrid;

        public GameObject Floor;

        /// <summary>
        /// The list is created in Start, so Subscribe and Unsubscribe must not be called before
        /// Start has run.
        /// </summary>
        private List<ICursorListener> _cursorListeners;

        public void Start() {
            _cursorListeners = new List<ICursorListener>();
        }

        public void Subscribe(ICursorListener cursorListener) {
            _cursorListeners.Add(cursorListener);
        }

        public void Unsubscribe(ICursorListener cursorListener) {
            _cursorListeners.Remove(cursorListener);
        }

        void Update() {
            // If we have an object selected
            if (HeldObject != null) {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                // Only the Default, WheelControllerIgnore and Interactable layers are hit, so the
                // held copy on Ignore Raycast never blocks its own ray.
                var floorMask = 1 << LayerMask.NameToLayer("Default");
                var wheelControllerIgnoreMask = 1 << LayerMask.NameToLayer("WheelControllerIgnore");
                var interactableMask = 1 << LayerMask.NameToLayer("Interactable");
                var layerMask = floorMask | wheelControllerIgnoreMask | interactableMask;

                // Recommended defaults: range is unlimited, don't hit triggers
                if (Physics.Raycast(ray, out var hit, Mathf.Infinity, layerMask, QueryTriggerInteraction.Ignore)) {
                    // Weird things can happen when hitting an object at the top level and rounding down. We force Y coordinate to be 0+
                    // i.e getting the -0 vector, we need to prevent this
                    Vector3 hitPoint = hit.point + (hit.normal * 0.01f); // Makes sure we're always placing the thing inside the right cell
                    // Nudging 0.01 along the surface normal puts a point that lies on a face into
                    // the cell on the outward side of that face.
                    var cellPosition = WorldGrid.WorldToCell(hitPoint);
                    // A negative z cell index such as -1 is clamped to 0.
                    cellPosition.z = Math.Max(0, cellPosition.z);
                    var cellCenter = WorldGrid.GetCellCenterWorld(cellPosition); // -0 issue is here
                    var gridCellSize = WorldGrid.cellSize;
                    // We need the offset so that child objects that extend outside cannot be placed outside the grid
                    cellCenter += new Vector3(gridCellSize.x / 2, -gridCellSize.y / 2, gridCellSize.z / 2);
                    // With unit cells the offset is (0.5, -0.5, 0.5), which moves a cell centre to
                    // a corner on the cell's lower face.
                    transform.position = cellCenter;
                }
            }
        }

        public void ToggleRigidBodies(GameObject gobject, bool status) {
            var rigidBodies = gobject.GetComponentsInChildren<Rigidbody>();
            for(int i = 0; i < rigidBodies.Length; i++) {
                // With status false the bodies neither collide, fall nor get pushed; true restores
                // collisions and gravity and makes them non-kinematic.
                rigidBodies[i].detectCollisions = status;
                rigidBodies[i].isKinematic = !status;
                rigidBodies[i].useGravity = status;
            }
        }

        #region Grab/Place

        public void GrabObject(string heldObjectName, GameObject heldObject) {
            HeldObject = Instantiate(heldObject, gameObject.transform);
            // The copy sits at the cursor's origin, so it follows the snapped cursor position.
            HeldObject.transform.localPosition = Vector3.zero;
            var ignoreRaycastLayer = LayerMask.NameToLayer("Ignore Raycast");
            HeldObject.layer = ignoreRaycastLayer;
            // Layers are set on every transform under this cursor, the cursor itself included, not
            // only on the new copy.
            var children = transform.GetComponentsInChildren<Transform>();
            foreach (var child in children) {
                child.gameObject.layer = ignoreRaycastLayer;
            }
            ToggleRigidBodies(HeldObject, false);
            HeldObjectName = heldObjectName;
         
        }

        public void UngrabObject() {
            // Destroy takes effect at the end of the frame, so HeldObject reads as null from then
            // on, not at once.
            Destroy(HeldObject);
            HeldObjectName = null;
        }

        public void PlaceObject() {
            var DefaultLayer = LayerMask.NameToLayer("Default");
            HeldObject.layer = DefaultLayer;
            var children = transform.GetComponentsInChildren<Transform>();
            foreach (var child in children) {
                child.gameObject.layer = DefaultLayer;
            }
            // Listeners get the instance just before UngrabObject destroys it, so anything they
            // keep must be their own copy.
            foreach (var cursorListener in _cursorListeners) {
                cursorListener.OnObjectPlaced(HeldObjectName, HeldObject);
            }
            UngrabObject();
        }

        #endregion
    }
}
