/*
 * Builds a custom world from its file. Awake reads the WorldData JSON named by
 * BraverexSimContext.LoadedCustomWorld and lays it out under this object: the floor, sized in grid
 * cells and painted with the material named by its type, then the terrain pieces, the world
 * objects, the robot spawners and the special zones. Each element is a copy of the prefab whose
 * CustomWorldObjectData.ObjectName is the element's Id, taken from the list of its kind, and each
 * prefab carries the pivot chain PositionPivot/RotationPivot/ScalePivot. An element stands where
 * ObjectPlacerCursor puts an object placed in the grid cell (Coords[0], Coords[1], Tier), turned
 * by Rotation degrees about the vertical on its RotationPivot. Its material and property value are
 * applied as the world editor applies them. Awake runs before any Start, so the spawners exist when
 * BraverexSpawnerManager spawns the robots. A file that cannot be read or is not valid JSON is an
 * error in the log and leaves the world empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Braverex.Simulator.Scenes.Objects;
using Newtonsoft.Json;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Custom
{
    public class CustomWorldManager : MonoBehaviour
    {
        /// <summary>
        /// The newest world file version this build reads; the world selection does not list
        /// files of a higher Version.
        /// </summary>
        public const int CURRENT_EDITOR_VERSION = 1;

        /// <summary>
        /// What a placed object is: a piece of terrain, an object the simulator tracks and names
        /// (tagged Interactable), any other world object, a robot spawner or a special zone.
        /// </summary>
        public enum ObjectType
        {
            TERRAIN,
            INTERACTABLE,
            STATIC,
            SPAWNER,
            SPECIAL_ZONE
        }

        /// <summary>
        /// A material that worlds name. A struct, so two entries with the same fields are equal.
        /// </summary>
        [Serializable]
        public struct MaterialPrefab
        {
            public string name;
            public Material prefab;
            public bool isEasterEgg;
        }

        public List<GameObject> m_TerrainPrefabs = new List<GameObject>();
        public List<GameObject> m_WorldObjectPrefabs = new List<GameObject>();
        public List<GameObject> m_RobotSpawnerPrefabs = new List<GameObject>();
        public List<GameObject> m_SpecialZonePrefabs = new List<GameObject>();
        public List<MaterialPrefab> m_MaterialPrefabs = new List<MaterialPrefab>();

        /// <summary>
        /// The cells of the world: x and y on the ground, z the tier (cell swizzle XZY).
        /// </summary>
        public Grid WorldGrid;

        /// <summary>
        /// A unit box that becomes the floor; it keeps its own thickness.
        /// </summary>
        public GameObject Floor;

        /// <summary>
        /// The file the world was read from.
        /// </summary>
        public string loadedWorldJSONPath;

        private void Awake()
        {
            LoadWorld(BraverexSimContext.LoadedCustomWorld);
        }

        /// <summary>
        /// Reads the world file and builds it; an empty path, a file that cannot be read, or text
        /// that is not a world in JSON is an error in the log.
        /// </summary>
        public void LoadWorld(string jsonPath)
        {
            loadedWorldJSONPath = jsonPath;
            if (string.IsNullOrEmpty(jsonPath))
            {
                Debug.LogError("CustomWorldManager: no custom world file was given");
                return;
            }

            WorldData world;
            try
            {
                world = JsonConvert.DeserializeObject<WorldData>(File.ReadAllText(jsonPath));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is JsonException)
            {
                Debug.LogError("CustomWorldManager: cannot load the custom world " + jsonPath + ": " + e.Message);
                return;
            }

            if (world == null)
            {
                Debug.LogError("CustomWorldManager: the custom world " + jsonPath + " is empty");
                return;
            }

            Debug.Log("CustomWorldManager: loading the custom world " + jsonPath);
            BuildWorld(world);
        }

        private void BuildWorld(WorldData world)
        {
            BuildFloor(world.FloorType, world.FloorSize);

            foreach (Terrain terrain in world.TerrainElements ?? new List<Terrain>())
            {
                GameObject piece = PlaceElement(m_TerrainPrefabs, terrain.Id, terrain.Coords, terrain.Tier, terrain.Rotation);
                if (piece == null)
                {
                    continue;
                }

                // Height, when above 0, is the piece's height in cells; a file without it keeps
                // the prefab's.
                if (terrain.Height > 0)
                {
                    Transform scalePivot = piece.transform.Find("PositionPivot/RotationPivot/ScalePivot");
                    Vector3 scale = scalePivot.localScale;
                    scalePivot.localScale = new Vector3(scale.x, terrain.Height, scale.z);
                }
                Paint(piece, terrain.Material);
            }

            foreach (WorldObject worldObject in world.WorldObjectElements ?? new List<WorldObject>())
            {
                GameObject placed = PlaceElement(m_WorldObjectPrefabs, worldObject.Id, worldObject.Coords, worldObject.Tier, worldObject.Rotation);
                if (placed == null)
                {
                    continue;
                }

                Paint(placed, worldObject.Material);
                NameObject(placed, worldObject.Name);
                ApplyProperty(placed, worldObject.PropertyValue);
            }

            foreach (RobotSpawner spawner in world.SpawnerElements ?? new List<RobotSpawner>())
            {
                GameObject placed = PlaceElement(m_RobotSpawnerPrefabs, spawner.Id, spawner.Coords, spawner.Tier, spawner.Rotation);
                if (placed != null)
                {
                    SetSpawnerOptions(placed.GetComponent<SpawnerOptions>(), spawner);
                }
            }

            foreach (SpecialZone zone in world.SpecialZoneElements ?? new List<SpecialZone>())
            {
                GameObject placed = PlaceElement(m_SpecialZonePrefabs, zone.Id, zone.Coords, zone.Tier, zone.Rotation);
                if (placed == null)
                {
                    continue;
                }

                ApplyProperty(placed, zone.PropertyValue);
                // A hidden zone still works; only its renderers are off.
                foreach (Renderer zoneRenderer in placed.GetComponentsInChildren<Renderer>(true))
                {
                    zoneRenderer.enabled = zone.Visible;
                }

                ObjectSpawnZone spawnZone = placed.GetComponentInChildren<ObjectSpawnZone>();
                if (spawnZone != null)
                {
                    GameObject spawned = spawnZone.SpawnObject(transform);
                    if (spawned != null)
                    {
                        NameObject(spawned, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sizes the floor to FloorSize[0] × FloorSize[1] cells of tier 0, its top at the grid's
        /// ground, and paints it with the material named FloorType. A missing size leaves the
        /// floor's size, and an unknown type its material.
        /// </summary>
        private void BuildFloor(string floorType, List<int> floorSize)
        {
            if (floorSize != null && floorSize.Count >= 2)
            {
                Vector3 from = WorldGrid.CellToWorld(Vector3Int.zero);
                Vector3 to = WorldGrid.CellToWorld(new Vector3Int(floorSize[0], floorSize[1], 0));
                float thickness = Floor.transform.localScale.y;
                Floor.transform.position = (from + to) / 2f - new Vector3(0f, thickness / 2f, 0f);
                Floor.transform.localScale = new Vector3(Mathf.Abs(to.x - from.x), thickness, Mathf.Abs(to.z - from.z));
            }

            if (!string.IsNullOrEmpty(floorType))
            {
                Material material = GetMaterialByName(floorType);
                if (material != null)
                {
                    Floor.GetComponent<Renderer>().sharedMaterial = material;
                }
            }
        }

        /// <summary>
        /// A copy of the prefab of that name from the list, placed in its cell under this object;
        /// null, with an error in the log, when the list has no such prefab.
        /// </summary>
        private GameObject PlaceElement(List<GameObject> prefabs, string id, List<int> coords, int tier, int rotation)
        {
            GameObject prefab = prefabs.Find(p => p.GetComponent<CustomWorldObjectData>().ObjectName == id);
            if (prefab == null)
            {
                Debug.LogError("CustomWorldManager: no prefab " + id + " for this kind of element");
                return null;
            }

            GameObject placed = Instantiate(prefab, GetPlacedPosition(new Vector3Int(coords[0], coords[1], tier)), Quaternion.identity, transform);
            placed.transform.Find("PositionPivot/RotationPivot").localRotation = Quaternion.Euler(0f, rotation, 0f);
            return placed;
        }

        /// <summary>
        /// Where ObjectPlacerCursor puts an object placed in the cell: the cell's centre moved by
        /// half a cell along x and z and down by half a cell.
        /// </summary>
        private Vector3 GetPlacedPosition(Vector3Int cell)
        {
            Vector3 cellSize = WorldGrid.cellSize;
            return WorldGrid.GetCellCenterWorld(cell) + new Vector3(cellSize.x / 2, -cellSize.y / 2, cellSize.z / 2);
        }

        /// <summary>
        /// Gives the object's paintable renderers the named material; an empty name keeps theirs.
        /// </summary>
        private void Paint(GameObject placed, string materialName)
        {
            if (string.IsNullOrEmpty(materialName))
            {
                return;
            }

            Material material = GetMaterialByName(materialName);
            if (material == null)
            {
                return;
            }

            foreach (Renderer paintable in placed.GetComponent<CustomWorldObjectData>().PaintableRenderers)
            {
                paintable.material = material;
            }
        }

        /// <summary>
        /// An interactable object goes by the name the world gives it, or by its prefab's name,
        /// so the simulator port reports and moves it under that name.
        /// </summary>
        private void NameObject(GameObject placed, string instanceName)
        {
            CustomWorldObjectData data = placed.GetComponent<CustomWorldObjectData>();
            if (data.Type != ObjectType.INTERACTABLE)
            {
                return;
            }

            data.InstanceName = instanceName;
            placed.name = string.IsNullOrEmpty(instanceName) ? data.ObjectName : instanceName;
        }

        /// <summary>
        /// Applies a property value as the world editor stores it for the object's kind: a road
        /// sign's "plate_type", an object spawn zone's "objects;materials" (names separated by
        /// commas, the default first), a load or final-position zone's type, a tag's id or a QR
        /// code's text. An empty value leaves the object as its prefab made it.
        /// </summary>
        private void ApplyProperty(GameObject placed, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            RoadSignData sign = placed.GetComponent<RoadSignData>();
            ObjectSpawnZone spawnZone = placed.GetComponentInChildren<ObjectSpawnZone>();
            LoadUnloadZone loadZone = placed.GetComponentInChildren<LoadUnloadZone>();
            FinalPositionZone finalZone = placed.GetComponentInChildren<FinalPositionZone>();
            Tag tag = placed.GetComponentInChildren<Tag>();
            QRInfo qr = placed.GetComponentInChildren<QRInfo>();

            if (sign != null)
            {
                int cut = value.LastIndexOf('_');
                if (cut < 0
                    || !Enum.TryParse(value.Substring(0, cut), out RoadSignData.SignType plate)
                    || !Enum.TryParse(value.Substring(cut + 1), out RoadSignData.SignPlateType plateType))
                {
                    Debug.LogError("CustomWorldManager: bad road sign value " + value);
                    return;
                }

                sign.SetPlate(plate);
                if (plateType == RoadSignData.SignPlateType.QR)
                {
                    sign.ToggleQR();
                }
                else
                {
                    sign.ToggleTag();
                }
            }
            else if (spawnZone != null)
            {
                string[] lists = value.Split(';');
                spawnZone.CustomWorldObjectPrefabs.Clear();
                spawnZone.CustomWorldMaterials.Clear();
                foreach (string objectName in lists[0].Split(',', StringSplitOptions.RemoveEmptyEntries))
                {
                    GameObject prefab = GetPrefabByName(objectName);
                    if (prefab != null)
                    {
                        spawnZone.CustomWorldObjectPrefabs.Add(prefab);
                    }
                }
                if (lists.Length > 1)
                {
                    foreach (string materialName in lists[1].Split(',', StringSplitOptions.RemoveEmptyEntries))
                    {
                        Material material = GetMaterialByName(materialName);
                        if (material != null)
                        {
                            spawnZone.CustomWorldMaterials.Add(new MaterialPrefab { name = materialName, prefab = material });
                        }
                    }
                }
            }
            else if (loadZone != null)
            {
                loadZone.SetZoneType(value);
            }
            else if (finalZone != null)
            {
                finalZone.SetZoneType(value);
            }
            else if (tag != null)
            {
                if (int.TryParse(value, out int id) && id >= 0 && id < tag.GetTotalArucoIds())
                {
                    tag.SetId(id);
                }
                else
                {
                    Debug.LogError("CustomWorldManager: bad tag id " + value);
                }
            }
            else if (qr != null)
            {
                qr.IdString = value;
            }
        }

        /// <summary>
        /// An empty Robot spawns the selected robot type, a type's name fixes that type; a list of
        /// Modules switches exactly those of the type's optional modules on.
        /// </summary>
        private void SetSpawnerOptions(SpawnerOptions options, RobotSpawner spawner)
        {
            options.UseFixedRobot = false;
            if (!string.IsNullOrEmpty(spawner.Robot))
            {
                if (Enum.TryParse(spawner.Robot, out BraverexSimContext.RobotTypes robot) && Enum.IsDefined(typeof(BraverexSimContext.RobotTypes), robot))
                {
                    options.UseFixedRobot = true;
                    options.SelectedRobot = robot;
                }
                else
                {
                    Debug.LogError("CustomWorldManager: unknown robot type " + spawner.Robot + ", the spawner spawns the selected one");
                }
            }

            if (spawner.Modules != null)
            {
                options.UseOptionalModules = true;
                foreach (BraverexSimContext.ModuleEnum module in Enum.GetValues(typeof(BraverexSimContext.ModuleEnum)))
                {
                    options.ToggleOptionalModule(module, spawner.Modules.Contains(module));
                }
            }
        }

        /// <summary>
        /// The prefab of any kind whose CustomWorldObjectData has that ObjectName; null, with an
        /// error in the log, when there is none.
        /// </summary>
        public GameObject GetPrefabByName(string objectName)
        {
            foreach (List<GameObject> prefabs in new[] { m_TerrainPrefabs, m_WorldObjectPrefabs, m_RobotSpawnerPrefabs, m_SpecialZonePrefabs })
            {
                GameObject prefab = prefabs.Find(p => p.GetComponent<CustomWorldObjectData>().ObjectName == objectName);
                if (prefab != null)
                {
                    return prefab;
                }
            }

            Debug.LogError("CustomWorldManager: no prefab " + objectName);
            return null;
        }

        /// <summary>
        /// The material of that name; null, with an error in the log, when there is none.
        /// </summary>
        public Material GetMaterialByName(string materialName)
        {
            int index = m_MaterialPrefabs.FindIndex(m => m.name == materialName);
            if (index < 0)
            {
                Debug.LogError("CustomWorldManager: no material " + materialName);
                return null;
            }
            return m_MaterialPrefabs[index].prefab;
        }
    }
}
