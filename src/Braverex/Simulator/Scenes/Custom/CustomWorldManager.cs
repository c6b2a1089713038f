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
 *
 * In the world editor (the scene gives the manager the two cursors) the manager also keeps the
 * world being edited: with no file, or none it can read, it starts a new world from the editor's
 * floor and robot choices, without a file. It hears the cursors place, move, rotate, scale and
 * delete objects and the editor's panel change them, writes each change into the world, and keeps
 * the world's states for undo and redo: state 0 is the newest, and a change made after undoing
 * drops the states that were undone. Undo and redo build the world of that state again. Spawn
 * zones show a hologram of their default object instead of spawning it. SaveWorld writes the
 * world as JSON to loadedWorldJSONPath, with a thumbnail: the screenshot the editor gave, or a
 * preview of the world.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Braverex.Simulator.Scenes.Custom.Editor;
using Braverex.Simulator.Scenes.Objects;
using Newtonsoft.Json;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Custom
{
    /// <summary>
    /// Runs after the cursors, so their listener lists exist when Start subscribes to them.
    /// </summary>
    [DefaultExecutionOrder(100)]
    public class CustomWorldManager : MonoBehaviour, ICursorListener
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

        /// <summary>
        /// The editor's cursors; set only in the editor scene.
        /// </summary>
        public ObjectPlacerCursor PlacerCursor;
        public ObjectEditCursor EditCursor;

        /// <summary>
        /// The world being edited, each placed object's element in it, and the world's states
        /// (0 the newest) with the index of the one shown.
        /// </summary>
        private WorldData _world;
        private readonly Dictionary<GameObject, object> _elements = new Dictionary<GameObject, object>();
        private readonly List<WorldData> _states = new List<WorldData>();
        private int _stateIndex;

        /// <summary>
        /// The thumbnail the editor gave (base64); null while it gave none.
        /// </summary>
        private string _worldScreenshot;

        private void Awake()
        {
            if (EditCursor == null || !string.IsNullOrEmpty(BraverexSimContext.LoadedCustomWorld))
            {
                LoadWorld(BraverexSimContext.LoadedCustomWorld);
            }
            if (EditCursor != null && _world == null)
            {
                NewWorld();
            }
        }

        private void Start()
        {
            if (EditCursor != null)
            {
                PlacerCursor.Subscribe(this);
                EditCursor.Subscribe(this);
            }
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
            if (EditCursor != null)
            {
                StartEditing(world);
            }
            BuildWorld(world);
        }

        /// <summary>
        /// A world of the editor's floor type and size and its chosen robots, with nothing on it
        /// and no file yet.
        /// </summary>
        private void NewWorld()
        {
            loadedWorldJSONPath = "";
            WorldData world = new WorldData
            {
                Version = CURRENT_EDITOR_VERSION,
                Robots = new List<string>(BraverexSimContext.EditorSelectedRobots),
                FloorType = BraverexSimContext.EditorFloorTemplate,
                FloorSize = new List<int> { BraverexSimContext.EditorFloorWidth, BraverexSimContext.EditorFloorHeight }
            };
            StartEditing(world);
            BuildWorld(world);
        }

        /// <summary>
        /// Makes the world the one edited, as its only state. Lists the file left out become
        /// empty ones, as a spawner's missing module list does: the editor shows such a spawner
        /// with none of its optional modules on.
        /// </summary>
        private void StartEditing(WorldData world)
        {
            world.Robots ??= new List<string>();
            world.TerrainElements ??= new List<Terrain>();
            world.WorldObjectElements ??= new List<WorldObject>();
            world.SpawnerElements ??= new List<RobotSpawner>();
            world.SpecialZoneElements ??= new List<SpecialZone>();
            foreach (RobotSpawner spawner in world.SpawnerElements)
            {
                spawner.Modules ??= new List<BraverexSimContext.ModuleEnum>();
            }

            _world = world;
            _states.Clear();
            _states.Add((WorldData)world.Clone());
            _stateIndex = 0;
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
                _elements[piece] = terrain;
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
                _elements[placed] = worldObject;
            }

            foreach (RobotSpawner spawner in world.SpawnerElements ?? new List<RobotSpawner>())
            {
                GameObject placed = PlaceElement(m_RobotSpawnerPrefabs, spawner.Id, spawner.Coords, spawner.Tier, spawner.Rotation);
                if (placed != null)
                {
                    SetSpawnerOptions(placed.GetComponent<SpawnerOptions>(), spawner);
                    _elements[placed] = spawner;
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
                _elements[placed] = zone;
                // A hidden zone still works; only its renderers are off.
                foreach (Renderer zoneRenderer in placed.GetComponentsInChildren<Renderer>(true))
                {
                    zoneRenderer.enabled = zone.Visible;
                }

                ObjectSpawnZone spawnZone = placed.GetComponentInChildren<ObjectSpawnZone>();
                if (spawnZone != null && EditCursor != null)
                {
                    spawnZone.ResetHologram();
                }
                else if (spawnZone != null)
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

        /// <summary>
        /// The name of that material in the list; null, with an error in the log, when it is not
        /// there.
        /// </summary>
        public string GetMaterialName(Material material)
        {
            int index = m_MaterialPrefabs.FindIndex(m => m.prefab == material);
            if (index < 0)
            {
                Debug.LogError("CustomWorldManager: the material " + material + " is not in the list");
                return null;
            }
            return m_MaterialPrefabs[index].name;
        }

        // ---- Editing ----

        /// <summary>
        /// The names of the robot types the world is for; empty means every type. A copy, so the
        /// caller may change it.
        /// </summary>
        public List<string> GetWorldRobots()
        {
            return new List<string>(_world.Robots);
        }

        public int GetCurrentStateIndex()
        {
            return _stateIndex;
        }

        public int GetStateCount()
        {
            return _states.Count;
        }

        /// <summary>
        /// Goes back to the next older state; nothing happens at the oldest.
        /// </summary>
        public void Undo()
        {
            if (_stateIndex < _states.Count - 1)
            {
                _stateIndex++;
                RestoreState();
            }
        }

        /// <summary>
        /// Goes forward to the next newer state; nothing happens at the newest.
        /// </summary>
        public void Redo()
        {
            if (_stateIndex > 0)
            {
                _stateIndex--;
                RestoreState();
            }
        }

        /// <summary>
        /// Takes the placed copy that the placer cursor is about to destroy as a new element of
        /// its kind, with its cell, turn, height, material, name, property and spawner options
        /// (so a copy of a placed object keeps them), and builds it from its prefab.
        /// </summary>
        public void OnObjectPlaced(string name, GameObject gobject)
        {
            CustomWorldObjectData data = gobject.GetComponent<CustomWorldObjectData>();
            Vector3Int cell = GetCell(gobject);
            List<int> coords = new List<int> { cell.x, cell.y };
            int rotation = GetRotation(gobject);
            WorldData placed = new WorldData
            {
                TerrainElements = new List<Terrain>(),
                WorldObjectElements = new List<WorldObject>(),
                SpawnerElements = new List<RobotSpawner>(),
                SpecialZoneElements = new List<SpecialZone>()
            };

            switch (data.Type)
            {
                case ObjectType.TERRAIN:
                    placed.TerrainElements.Add(new Terrain { Id = name, Material = GetPaintName(gobject), Coords = coords, Tier = cell.z, Height = GetHeight(gobject), Rotation = rotation });
                    break;
                case ObjectType.SPAWNER:
                    RobotSpawner spawner = new RobotSpawner { Id = name, Coords = coords, Tier = cell.z, Rotation = rotation };
                    SetSpawnerData(spawner, gobject.GetComponent<SpawnerOptions>());
                    placed.SpawnerElements.Add(spawner);
                    break;
                case ObjectType.SPECIAL_ZONE:
                    Renderer zoneRenderer = gobject.GetComponentInChildren<Renderer>(true);
                    placed.SpecialZoneElements.Add(new SpecialZone { Id = name, PropertyValue = GetPropertyValue(gobject), Visible = zoneRenderer == null || zoneRenderer.enabled, Coords = coords, Tier = cell.z, Rotation = rotation });
                    break;
                default:
                    placed.WorldObjectElements.Add(new WorldObject { Id = name, Name = data.InstanceName, Material = GetPaintName(gobject), PropertyValue = GetPropertyValue(gobject), Coords = coords, Tier = cell.z, Rotation = rotation });
                    break;
            }

            _world.TerrainElements.AddRange(placed.TerrainElements);
            _world.WorldObjectElements.AddRange(placed.WorldObjectElements);
            _world.SpawnerElements.AddRange(placed.SpawnerElements);
            _world.SpecialZoneElements.AddRange(placed.SpecialZoneElements);
            BuildWorld(placed);
            RecordState();
        }

        /// <summary>
        /// A finished move takes the object to the cell it stands in; moves still going on are
        /// not recorded.
        /// </summary>
        public void OnObjectMoved(GameObject gobject, bool final)
        {
            if (final)
            {
                UpdatePlace(gobject);
            }
        }

        public void OnObjectRotated(GameObject gobject)
        {
            UpdatePlace(gobject);
        }

        /// <summary>
        /// The file keeps a terrain piece's height, in cells; other scales are not kept.
        /// </summary>
        public void OnObjectScaled(GameObject gobject, bool final)
        {
            if (final)
            {
                UpdatePlace(gobject);
            }
        }

        public void OnObjectDeleted(GameObject gobject)
        {
            if (!_elements.TryGetValue(gobject, out object element))
            {
                return;
            }

            _world.TerrainElements.Remove(element as Terrain);
            _world.WorldObjectElements.Remove(element as WorldObject);
            _world.SpawnerElements.Remove(element as RobotSpawner);
            _world.SpecialZoneElements.Remove(element as SpecialZone);
            _elements.Remove(gobject);
            RecordState();
        }

        /// <summary>
        /// Records the robot and the optional modules the spawner's options now choose. The file
        /// lists a spawner's modules, so from now on its options use exactly those, as after
        /// loading the file.
        /// </summary>
        public void ChangeSpawnerData(GameObject gobject)
        {
            if (_elements.TryGetValue(gobject, out object element) && element is RobotSpawner spawner)
            {
                SpawnerOptions options = gobject.GetComponent<SpawnerOptions>();
                options.UseOptionalModules = true;
                SetSpawnerData(spawner, options);
                RecordState();
            }
        }

        public void ChangeObjectName(GameObject gobject, string name)
        {
            if (_elements.TryGetValue(gobject, out object element) && element is WorldObject worldObject)
            {
                worldObject.Name = name;
                NameObject(gobject, name);
                RecordState();
            }
        }

        /// <summary>
        /// Records an object's or a zone's property value, as ApplyProperty reads it.
        /// </summary>
        public void ChangeObjectProperty(GameObject gobject, string value)
        {
            if (!_elements.TryGetValue(gobject, out object element))
            {
                return;
            }

            if (element is WorldObject worldObject)
            {
                worldObject.PropertyValue = value;
            }
            else if (element is SpecialZone zone)
            {
                zone.PropertyValue = value;
            }
            RecordState();
        }

        public void ChangeObjectMaterial(GameObject gobject, MaterialPrefab material)
        {
            if (!_elements.TryGetValue(gobject, out object element))
            {
                return;
            }

            if (element is Terrain terrain)
            {
                terrain.Material = material.name;
            }
            else if (element is WorldObject worldObject)
            {
                worldObject.Material = material.name;
            }
            RecordState();
        }

        /// <summary>
        /// The thumbnail (a PNG in base64) that the next saves write.
        /// </summary>
        public void SetWorldScreenshot(string base64Screen)
        {
            _worldScreenshot = base64Screen;
        }

        /// <summary>
        /// Writes the world, at this build's version, to loadedWorldJSONPath (making its folder),
        /// and makes it the world that play mode opens. A world without a file, or a file that
        /// cannot be written, is an error in the log.
        /// </summary>
        public void SaveWorld()
        {
            if (string.IsNullOrEmpty(loadedWorldJSONPath))
            {
                Debug.LogError("CustomWorldManager: the world has no file yet; save it as a new one");
                return;
            }

            WorldData saved = (WorldData)_world.Clone();
            saved.Version = CURRENT_EDITOR_VERSION;
            saved.Base64Thumbnail = _worldScreenshot ?? Convert.ToBase64String(RuntimePreviewGenerator.GenerateModelPreview(transform, 256, 256, false, true).EncodeToPNG());
            try
            {
                string folder = Path.GetDirectoryName(loadedWorldJSONPath);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllText(loadedWorldJSONPath, JsonConvert.SerializeObject(saved, Formatting.Indented));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Debug.LogError("CustomWorldManager: cannot save the custom world " + loadedWorldJSONPath + ": " + e.Message);
                return;
            }

            BraverexSimContext.LoadedCustomWorld = loadedWorldJSONPath;
            Debug.Log("CustomWorldManager: saved the custom world " + loadedWorldJSONPath);
        }

        /// <summary>
        /// Adds the world as the newest state, unless it is the state shown; the states undone
        /// before are dropped.
        /// </summary>
        private void RecordState()
        {
            if (JsonConvert.SerializeObject(_world) == JsonConvert.SerializeObject(_states[_stateIndex]))
            {
                return;
            }

            _states.RemoveRange(0, _stateIndex);
            _states.Insert(0, (WorldData)_world.Clone());
            _stateIndex = 0;
        }

        /// <summary>
        /// Removes the placed objects and builds the world of the state shown.
        /// </summary>
        private void RestoreState()
        {
            foreach (GameObject placed in _elements.Keys)
            {
                Destroy(placed);
            }
            _elements.Clear();
            _world = (WorldData)_states[_stateIndex].Clone();
            BuildWorld(_world);
        }

        /// <summary>
        /// Records where the object now stands: its cell, its turn and, for terrain, its height.
        /// </summary>
        private void UpdatePlace(GameObject gobject)
        {
            if (!_elements.TryGetValue(gobject, out object element))
            {
                return;
            }

            Vector3Int cell = GetCell(gobject);
            List<int> coords = new List<int> { cell.x, cell.y };
            int rotation = GetRotation(gobject);
            switch (element)
            {
                case Terrain terrain:
                    (terrain.Coords, terrain.Tier, terrain.Rotation, terrain.Height) = (coords, cell.z, rotation, GetHeight(gobject));
                    break;
                case WorldObject worldObject:
                    (worldObject.Coords, worldObject.Tier, worldObject.Rotation) = (coords, cell.z, rotation);
                    break;
                case RobotSpawner spawner:
                    (spawner.Coords, spawner.Tier, spawner.Rotation) = (coords, cell.z, rotation);
                    break;
                case SpecialZone zone:
                    (zone.Coords, zone.Tier, zone.Rotation) = (coords, cell.z, rotation);
                    break;
            }
            RecordState();
        }

        /// <summary>
        /// The cell an object placed as GetPlacedPosition places it stands in.
        /// </summary>
        private Vector3Int GetCell(GameObject gobject)
        {
            Vector3 cellSize = WorldGrid.cellSize;
            return WorldGrid.WorldToCell(gobject.transform.position - new Vector3(cellSize.x / 2, -cellSize.y / 2, cellSize.z / 2));
        }

        private static int GetRotation(GameObject gobject)
        {
            return Mathf.RoundToInt(gobject.transform.Find("PositionPivot/RotationPivot").localEulerAngles.y) % 360;
        }

        private static int GetHeight(GameObject gobject)
        {
            return Mathf.RoundToInt(gobject.transform.Find("PositionPivot/RotationPivot/ScalePivot").localScale.y);
        }

        /// <summary>
        /// The name of the world material the object's paintable renderers show; empty when they
        /// show their own.
        /// </summary>
        private string GetPaintName(GameObject gobject)
        {
            Renderer paintable = gobject.GetComponent<CustomWorldObjectData>().PaintableRenderers.FirstOrDefault();
            int index = paintable == null ? -1 : m_MaterialPrefabs.FindIndex(m => m.prefab == paintable.sharedMaterial);
            return index < 0 ? "" : m_MaterialPrefabs[index].name;
        }

        /// <summary>
        /// The object's property value as ApplyProperty reads it: a road sign's "plate_type", a
        /// spawn zone's lists, a zone's type, a tag's id or a QR code's text; empty for others.
        /// </summary>
        private static string GetPropertyValue(GameObject gobject)
        {
            RoadSignData sign = gobject.GetComponent<RoadSignData>();
            ObjectSpawnZone spawnZone = gobject.GetComponentInChildren<ObjectSpawnZone>();
            LoadUnloadZone loadZone = gobject.GetComponentInChildren<LoadUnloadZone>();
            FinalPositionZone finalZone = gobject.GetComponentInChildren<FinalPositionZone>();
            Tag tag = gobject.GetComponentInChildren<Tag>();
            QRInfo qr = gobject.GetComponentInChildren<QRInfo>();

            if (sign != null)
            {
                return sign.Plate + "_" + sign.PlateType;
            }
            if (spawnZone != null)
            {
                return spawnZone.GetPropertyValue();
            }
            if (loadZone != null)
            {
                return loadZone.GetZoneType();
            }
            if (finalZone != null)
            {
                return finalZone.GetZoneType();
            }
            if (tag != null)
            {
                return tag.GetId().ToString();
            }
            return qr != null ? qr.IdString : "";
        }

        /// <summary>
        /// The spawner's robot (empty for the selected type) and, when its options use them, its
        /// optional modules that are on.
        /// </summary>
        private static void SetSpawnerData(RobotSpawner spawner, SpawnerOptions options)
        {
            spawner.Robot = options.UseFixedRobot ? options.SelectedRobot.ToString() : "";
            spawner.Modules = Enum.GetValues(typeof(BraverexSimContext.ModuleEnum)).Cast<BraverexSimContext.ModuleEnum>()
                .Where(m => options.UseOptionalModules && options.IsModuleActive(m)).ToList();
        }
    }
}
