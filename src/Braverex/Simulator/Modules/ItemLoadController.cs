/*
 * Tracks which item a robot carries and attaches it to or removes it from the robot. It is a child
 * of LoadedItemsObject, held to the load platform by a FixedJoint. Loading and unloading are
 * allowed only inside the LoadUnloadZone set in currentZone. There must be no load for loading;
 * for unloading the zone must accept unloading and expect the carried item type. Zone checks can
 * be skipped only by ForceUnloadItem.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Braverex.Simulator.Scenes.Objects;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Braverex.Simulator.Modules
{
    public class ItemLoadController : MonoBehaviour
    {
        [System.Serializable]
        public class LoadableItemPrefabs
        {
            public LoadableItem Item;
            public GameObject Prefab;
        }
        
        /// <summary>
        /// Maps each item type to its prefab in the Inspector. The dictionary below is filled from
        /// this list in Start, and a repeated item type makes Dictionary.Add throw.
        /// </summary>
        public List<LoadableItemPrefabs> LoadableItems;
        private Dictionary<LoadableItem, GameObject> LoadableItemsDict;
        
        public GameObject LoadedItemsObject;

        public Rigidbody LoadPlatformRigidBody;

        public LoadUnloadZone currentZone;
        public LoadableItem currentItem;

        /// <summary>
        /// Any load before Start has run would find the dictionary still null.
        /// </summary>
        private void Start()
        {
            LoadableItemsDict = new Dictionary<LoadableItem, GameObject>();
            foreach (var item in LoadableItems)
            {
                LoadableItemsDict.Add(item.Item, item.Prefab);
            }
        }

        /// <summary>
        /// A robot counts as loaded when LoadedItemsObject has any child. currentItem is not
        /// checked here.
        /// </summary>
        public bool IsLoaded()
        {
            return LoadedItemsObject.transform.childCount > 0;
        }

        public GameObject GetLoadedObject()
        {
            if (IsLoaded())
            {
                return LoadedItemsObject.transform.GetChild(0).gameObject;
            }

            return null;
        }

        public LoadableItem GetLoadedItem()
        {
            return currentItem;
        }

        /// <summary>
        /// Has no load check of its own. LoadZoneItem and UnloadItem make their checks first, but
        /// ForceUnloadItem does not.
        /// </summary>
        private void LoadItem(LoadableItem item)
        {
            if (item == LoadableItem.NONE)
            {
                if (IsLoaded())
                {
                    // Destroy takes effect at the end of the frame, so IsLoaded still returns true
                    // for the rest of this frame.
                    Destroy(LoadedItemsObject.transform.GetChild(0).gameObject);
                }
                currentItem = LoadableItem.NONE;
                return;
            }
            
            // The prefab must have a FixedJoint. Joining it to the platform body makes the item
            // move with the robot.
            var inst = Instantiate(LoadableItemsDict[item], LoadedItemsObject.transform);
            var loadable = inst.GetComponent<FixedJoint>();
            loadable.connectedBody = LoadPlatformRigidBody;
            currentItem = item;
        }

        /// <summary>
        /// Outside a zone this is always false. Inside one it needs an empty robot and a zone that
        /// allows loading.
        /// </summary>
        public bool CanLoadItem()
        {
            var canLoad = !IsLoaded();

            if (currentZone != null)
            {
                canLoad = canLoad && currentZone.LoadZone;
            }
            else
            {
                canLoad = canLoad && false;
            }
            
            return canLoad;
        }

        /// <summary>
        /// Unloading needs a load, a zone that allows unloading, and a zone item type equal to the
        /// carried one. For example, a robot carrying BOX can unload only where the zone's LoadItem
        /// is also BOX.
        /// </summary>
        public bool CanUnloadItem()
        {
            var canUnload = IsLoaded();

            if (currentZone != null)
            {
                canUnload = canUnload && currentZone.UnloadZone;
                canUnload = canUnload && currentZone.LoadItem == GetLoadedItem();
            }
            else
            {
                canUnload = canUnload && false;
            }
            
            return canUnload;
        }

        public void LoadZoneItem()
        {
            if(CanLoadItem())
            {
                LoadItem(currentZone.LoadItem);
            }
        }

        public void UnloadItem()
        {
            if (CanUnloadItem())
            {
                LoadItem(LoadableItem.NONE);
            }
        }

        /// <summary>
        /// Empties the robot regardless of zone or item type.
        /// </summary>
        public void ForceUnloadItem()
        {
            LoadItem(LoadableItem.NONE);
        }
    }
}
