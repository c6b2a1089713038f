/*
 * Edits one already placed object. EditObject attaches the cursor to it, and handle code then
 * calls the Change and Set methods to move, scale or rotate it, while subscribed listeners hear of
 * every change. The selected object is expected to carry a PositionPivot/RotationPivot/ScalePivot
 * child chain: position is read from the root, rotation from RotationPivot and scale from
 * ScalePivot. While an object is selected its solid colliders are off, and StopEditObject or
 * DeleteObject turn them back on and hide the handles. SelectedObject is the state every method
 * shares, and all methods except StopEditObject and Highlight assume it is set.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Custom.Editor {
    public class ObjectEditCursor : MonoBehaviour {
        public Grid WorldGrid;
        public GameObject SelectedObject;
        public GameObject PositionHandle;
        public GameObject ScaleHandle;
        public GameObject RotationHandle;

        /// <summary>
        /// Receivers of delete, move, scale and rotate events, called in subscription order; the
        /// list exists from construction, so subscribing before Start works.
        /// </summary>
        List<ICursorListener> _cursorListeners = new List<ICursorListener>();

        Camera _camera;

        public void Start() {
            _camera = Camera.main;
        }

        public void Update() {
            // Cursor size follows camera zoom but never drops below 1: an orthographic size of 12
            // gives scale 3, and any size of 4 or less gives 1.
            var scale = Mathf.Max(1, _camera.orthographicSize/4);
            // Easy way to get consistent mouse grabbing with zoom level
            transform.localScale = new Vector3(scale, scale, scale);
        }
        #region Cursor_Interactions
        public void Subscribe(ICursorListener cursorListener) {
            _cursorListeners.Add(cursorListener);
        }

        public void Unsubscribe(ICursorListener cursorListener) {
            _cursorListeners.Remove(cursorListener);
        }

        /// <summary>
        /// Puts the cursor at the object's pivot (height taken from its collider), copies the
        /// RotationPivot angles and shows only the handles the object's data allows.
        /// </summary>
        public void EditObject(GameObject selObject) {
            SelectedObject = selObject;
            transform.position = GetAttachedCenter();
            transform.localEulerAngles = GetSelectedRotation();
            var data = SelectedObject.GetComponent<CustomWorldObjectData>();
            ToggleHandles(data.CanMove, data.CanScale, data.CanRotate);
            // Disabled solid colliders take no part in physics or raycasts until StopEditObject or
            // DeleteObject re-enable them; triggers are left as they are.
            ToggleObjectColliders(false);

        }

        public void DeleteObject() {
            // Listeners are told before the object is destroyed, so they still get a live
            // reference.
            foreach (var cursorListener in _cursorListeners) {
                cursorListener.OnObjectDeleted(SelectedObject);
            }
            ToggleObjectColliders(true);
            Destroy(SelectedObject);
            SelectedObject = null;
            ToggleHandles(false, false, false);
        }

        public void StopEditObject() {
            // With nothing selected this does nothing.
            if (SelectedObject != null) {
                ToggleObjectColliders(true);
                ToggleHandles(false, false, false);
                SelectedObject = null;
            }
        }

        public void ToggleObjectColliders(bool state) {
            // SelectedObject is dereferenced directly, so this throws when nothing is selected.
            var colliders = SelectedObject.GetComponentsInChildren<Collider>();
            foreach (var collider in colliders) {
                if (!collider.isTrigger) {
                    collider.enabled = state;
                }
            }
        }

        public void Highlight(bool state) {
            if (SelectedObject != null) {
                // The ObjectHighlighter component does the work: adding it applies the outline in
                // its Start, and destroying it removes the outline in its OnDestroy.
                if (state) {
                    // Toggle material
                    SelectedObject.AddComponent<ObjectHighlighter>();
                } else {
                    var highlighter = SelectedObject.GetComponent<ObjectHighlighter>();
                    if (highlighter != null) {
                        Destroy(highlighter);
                    }

                }
            }

        }
        #endregion

        #region Position_Scale_Rotation_Getters_Setters

        public void ChangeSelectedScale(Vector3 scale) {
            // If the object lacks the pivot chain, Find returns null and the next line throws.
            var scalePivot = SelectedObject.transform.Find("PositionPivot/RotationPivot/ScalePivot");
            scalePivot.localScale = scale;

            // The false flag comes from every Change call; SetSelectedScale follows with a call
            // that passes true.
            foreach (var cursorListener in _cursorListeners) {
                cursorListener.OnObjectScaled(SelectedObject, false);
            }
            // The cursor is re-centred because scaling can shift the collider's vertical centre.
            transform.position = GetAttachedCenter();
        }

        public void SetSelectedScale(Vector3 scale) {
            // A committed scale reaches each listener twice: first OnObjectScaled(obj, false) from
            // ChangeSelectedScale, then OnObjectScaled(obj, true).
            ChangeSelectedScale(scale);

            foreach (var cursorListener in _cursorListeners) {
                cursorListener.OnObjectScaled(SelectedObject, true);
            }
        }


        public Vector3 GetSelectedPosition() {
            // Returns the root transform's world position, not the PositionPivot child's.
            var PositionPivot = SelectedObject.transform;
            return PositionPivot.position;
        }

        public Vector3 GetSelectedScale() {
            var scalePivot = SelectedObject.transform.Find("PositionPivot/RotationPivot/ScalePivot");
            return scalePivot.localScale;
        }

        public Vector3 GetSelectedCellPosition() {
            var position = GetSelectedPosition();
            var cellPosition = WorldGrid.WorldToCell(position);
            // Cell y and z are swapped before scaling by cell size: cell (2, 5, 1) with cell size
            // (0.5, 1, 2) becomes (2, 1, 5) and then (1, 1, 10).
            var output = new Vector3(cellPosition.x, cellPosition.z, cellPosition.y);
            output.Scale(WorldGrid.cellSize);
            return output;
        }

        public Vector3 GetSelectedRotation() {
            var rotationPivot = SelectedObject.transform.Find("PositionPivot/RotationPivot");
            return rotationPivot.localRotation.eulerAngles;
        }

        public void ChangeSelectedPosition(Vector3 position) {
            // Moving the root carries the whole pivot chain with it.
            SelectedObject.transform.position = position;

            foreach (var cursorListener in _cursorListeners) {
                cursorListener.OnObjectMoved(SelectedObject, false);
            }
            transform.position = GetAttachedCenter();
        }

        /// <summary>
        /// As with scale, listeners get OnObjectMoved with false and then with true.
        /// </summary>
        public void SetSelectedPosition(Vector3 position) {
            ChangeSelectedPosition(position);

            foreach (var cursorListener in _cursorListeners) {
                cursorListener.OnObjectMoved(SelectedObject, true);
            }

        }

        public void SetSelectedRotation(Vector3 eulerRotation) {
            var rotationPivot = SelectedObject.transform.Find("PositionPivot/RotationPivot");
            // Writes world-space angles on the pivot, while GetSelectedRotation reads local ones.
            // Listeners get a single OnObjectRotated, and the cursor's own rotation is not changed
            // here.
            rotationPivot.eulerAngles = eulerRotation;

            foreach (var cursorListener in _cursorListeners) {
                cursorListener.OnObjectRotated(SelectedObject);
            }
        }
        #endregion

        public void ToggleHandles(bool position, bool scale, bool rotation) {
            PositionHandle.SetActive(position);
            ScaleHandle.SetActive(scale);
            RotationHandle.SetActive(rotation);
        }

        public Vector3 GetAttachedCenter() {
            var PositionalPivot = SelectedObject.transform.Find("PositionPivot");
            // Needs a CustomWorldObjectData somewhere under the object; its preferred collider
            // supplies the height.
            var collider = SelectedObject.GetComponentInChildren<CustomWorldObjectData>().GetPreferredColliderOrDefault();
            var bounds = collider.bounds;
            var newCenter = bounds.center;
            var newPosition = PositionalPivot.position;
            // Horizontal position comes from PositionPivot and height from the collider's bounds
            // centre: a pivot at (3, 0, 4) with a bounds centre at y 1.2 gives (3, 1.2, 4).
            newPosition.y = newCenter.y;
            return newPosition;
        }
    }
}
