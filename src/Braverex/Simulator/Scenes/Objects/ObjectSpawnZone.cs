/*
 * An area of a custom world where an object appears when the world is played: one of the zone's
 * prefabs, painted with one of its materials, both drawn with UnityEngine.Random (so a seeded run
 * draws the same), at a point drawn inside the area's renderer bounds on the area's floor. The
 * lists keep their default entry first.
 */
using System.Collections.Generic;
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
    }
}
