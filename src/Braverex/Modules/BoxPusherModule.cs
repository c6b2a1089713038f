/*
 * Shows the robot's box pusher and lets it carry at most one box. When a collider with an
 * AttachableObject enters the trigger, the box is parented to the pusher's object plane. Its tag
 * id is recorded, it is placed on the plane, and its physics is switched off. A UI reset destroys
 * the carried box. Shutdown hides the pusher and unsubscribes from the UI, and OnDestroy calls
 * Shutdown.
 */
using Braverex.Manager;
using Braverex.Simulator.Scenes.Objects;
using Braverex.Simulator.UI;
using UnityEngine;

namespace Braverex.Modules
{
    public class BoxPusherModule: MonoBehaviour, IModule, IUIListener
    {
        protected BraverexManager m;
        
        /// <summary>
        /// -1 means no box is loaded. Otherwise it holds the Id of the first Tag found among the
        /// box's children.
        /// </summary>
        public int LoadedBoxID = -1;
        
        private GameObject _pusherObject;
        private GameObject _objectPlane;
        private GameObject _loadedObject;
        
        
        public string GetModuleInfo()
        {
            return "Box Pusher Module";
        }

        public string GetModuleVersion()
        {
            return "v1";
        }

        public void Shutdown()
        {
            // These null checks let Shutdown run from OnDestroy even if Startup never ran or the
            // interface object is already gone.
            if (_pusherObject != null)
            {
                _pusherObject.SetActive(false);
            }
            
            GameObject braverexInterface = GameObject.Find("BraverexInterface");
            if (braverexInterface != null)
            {
                var uiController = braverexInterface.GetComponent<UIController>();
                if (uiController != null)
                {
                    uiController.Unsuscribe(this);
                }
            }
        }

        private void OnDestroy()
        {
            Shutdown();
        }

        private void Start()
        {
            BraverexFramework frameworkInstance = GetComponent<BraverexFramework>();

            Startup(frameworkInstance.GetBraverexManager());
        }

        public void Startup(BraverexManager manager)
        {
            m = manager;
            // Requires a "body/pusher_boxes" child with an "object_plane" child, both found by
            // path.
            _pusherObject = gameObject.transform.Find("body/pusher_boxes").gameObject;
            _pusherObject.SetActive(true);
            
            _objectPlane = _pusherObject.transform.Find("object_plane").gameObject;
            // Subscribes so the UI's reset reaches OnReset. The other UI callbacks do nothing.
            GameObject.Find("BraverexInterface").GetComponent<UIController>().Suscribe(this);
        }

        private void OnTriggerEnter(Collider other)
        {
            // Only the first attachable object is taken; others entering while a box is loaded are
            // ignored.
            if (_loadedObject == null && other.GetComponent<AttachableObject>() != null)
            {
                Debug.Log("Load box");
                // The box is parented first so it moves with the robot. Its world position is then
                // set to the plane's position raised by half the box height. Example: a box 0.2
                // tall has extents.y 0.1, so its centre sits 0.1 above the plane and its base
                // rests on it.
                other.transform.SetParent(_objectPlane.transform);
                _loadedObject = other.gameObject;
                LoadedBoxID = _loadedObject.GetComponentInChildren<Tag>().Id;
                var loadedBoxBounds = _loadedObject.GetComponent<BoxCollider>().bounds;
                var localBoxPosition = _objectPlane.transform.position +
                                       Vector3.up * loadedBoxBounds.extents.y;
                _loadedObject.transform.position = localBoxPosition;
                // Loaded boxes are carried with physics off.
                ToggleLoadedBoxPhysics(false);
            }
        }

        /// <summary>
        /// When false: every collider on the box and its children is disabled. The root BoxCollider
        /// is then re-enabled as a trigger, gravity is turned off and the body is made kinematic.
        /// When true, all of these are reversed. The root collider is included in
        /// GetComponentsInChildren, which is why it is re-enabled after the loop. Constraints end
        /// cleared in both cases.
        /// </summary>
        public void ToggleLoadedBoxPhysics(bool toggle)
        {
            if (_loadedObject != null)
            {
                BoxCollider loadedBoxCollider = _loadedObject.GetComponent<BoxCollider>();

                Rigidbody loadedBoxRigidbody = _loadedObject.GetComponent<Rigidbody>();
                loadedBoxRigidbody.constraints = RigidbodyConstraints.FreezeAll;

                foreach (var collider in _loadedObject.GetComponentsInChildren<Collider>())
                {
                    collider.enabled = toggle;
                }

                if (loadedBoxCollider != null)
                {
                    loadedBoxCollider.enabled = true;
                    loadedBoxCollider.isTrigger = !toggle;
                }

                loadedBoxRigidbody.useGravity = toggle;
                loadedBoxRigidbody.isKinematic = !toggle;
                loadedBoxRigidbody.constraints = RigidbodyConstraints.None;
            }
        }

        /// <summary>
        /// Unity destroys the object at the end of the frame. The reference and id are cleared at
        /// once, so the next trigger entry can load a new box.
        /// </summary>
        public void UnloadLoadedObject()
        {
            Debug.Log("Unloading box");
            Destroy(_loadedObject);
            _loadedObject = null;
            LoadedBoxID = -1;
        }

        public void OnBack()
        {
        }
        public void OnPause()
        {
        }
        public void OnResume()
        {
        }
        public void OnStop()
        {
        }
        /// <summary>
        /// A reset removes the carried box from the scene instead of dropping it.
        /// </summary>
        public void OnReset()
        {
            UnloadLoadedObject();
        }
    }
}
