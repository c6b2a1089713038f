/*
 * An area of a custom world where an object appears when the world is played: one of the zone's
 * prefabs, painted with one of its materials, both drawn with UnityEngine.Random (so a seeded run
 * draws the same), at a point drawn inside the area's renderer bounds on the area's floor. The
 * lists keep their default entry first. In the world editor the zone shows instead a hologram of
 * its default object, and the world file keeps its lists as its property value.
 */
using System.Collections.Generic;
using System.Linq;
using Braverex.Simulator.Scenes.Custom;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class ObjectSpawnZone : MonoBehaviour
    {
        public List<GameObject> CustomWorldObjectPrefabs = new List<GameObject>();
        public List<CustomWorldManager.MaterialPrefab> CustomWorldMaterials = new List<CustomWorldManager.MaterialPrefab>();

        /// <summary>
        /// The area's shape; without it the object appears at the zone's position.
        /// </summary>
        public Renderer ZoneRenderer;

        /// <summary>
        /// The copy of the default object that ResetHologram shows; null while there is none.
        /// </summary>
        private GameObject _hologram;

        /// <summary>
        /// Places the drawn object under the given parent and returns it; null when the zone has
        /// no prefab. Only the object's paintable renderers take the drawn material.
        /// </summary>
        public GameObject SpawnObject(Transform parent)
        {
            if (CustomWorldObjectPrefabs.Count == 0)
            {
                return null;
            }

            GameObject prefab = CustomWorldObjectPrefabs[Random.Range(0, CustomWorldObjectPrefabs.Count)];
            Vector3 position = transform.position;
            if (ZoneRenderer != null)
            {
                Bounds area = ZoneRenderer.bounds;
                position = new Vector3(Random.Range(area.min.x, area.max.x), area.min.y, Random.Range(area.min.z, area.max.z));
            }

            GameObject spawned = Instantiate(prefab, position, transform.rotation, parent);
            if (CustomWorldMaterials.Count > 0)
            {
                Material material = CustomWorldMaterials[Random.Range(0, CustomWorldMaterials.Count)].prefab;
                CustomWorldObjectData data = spawned.GetComponent<CustomWorldObjectData>();
                if (data != null)
                {
                    foreach (Renderer renderer in data.PaintableRenderers)
                    {
                        renderer.material = material;
                    }
                }
            }
            return spawned;
        }
    
        /// <summary>
        /// Replaces the hologram with a copy of the default object (the first prefab), painted
        /// with the default material, standing in the middle of the area. The copy has no
        /// colliders, so clicks and rays pass through it. With no prefab there is no hologram.
        /// </summary>
        public void ResetHologram()
        {
            if (_hologram != null)
            {
                Destroy(_hologram);
                _hologram = null;
            }
            if (CustomWorldObjectPrefabs.Count == 0)
            {
                return;
            }

            Vector3 position = transform.position;
            if (ZoneRenderer != null)
            {
                Bounds area = ZoneRenderer.bounds;
                position = new Vector3(area.center.x, area.min.y, area.center.z);
            }

            _hologram = Instantiate(CustomWorldObjectPrefabs[0], position, transform.rotation, transform);
            foreach (Collider collider in _hologram.GetComponentsInChildren<Collider>(true))
            {
                Destroy(collider);
            }
            CustomWorldObjectData data = _hologram.GetComponent<CustomWorldObjectData>();
            if (CustomWorldMaterials.Count > 0 && data != null)
            {
                foreach (Renderer renderer in data.PaintableRenderers)
                {
                    renderer.material = CustomWorldMaterials[0].prefab;
                }
            }
        }

        /// <summary>
        /// The lists as the world file keeps them: the objects' names, then the materials' names,
        /// each list separated by commas with its default first, the two lists joined by a
        /// semicolon (e.g. "BOX,CUP;RED").
        /// </summary>
        public string GetPropertyValue()
        {
            return string.Join(",", CustomWorldObjectPrefabs.Select(p => p.GetComponent<CustomWorldObjectData>().ObjectName))
                + ";" + string.Join(",", CustomWorldMaterials.Select(m => m.name));
        }
    }
}
