/*
 * Describes a user-built world: floor type and size, robot names, a thumbnail string, and lists of
 * terrain pieces, objects, robot spawn points and special zones, each with integer coordinates,
 * tier and rotation. Clone on each type copies scalars with MemberwiseClone and builds new lists,
 * so editing the copy's lists or elements leaves the source unchanged. Strings and enum values are
 * shared, since they cannot be changed in place.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Custom
{
    public class Terrain : System.ICloneable
    {
        public string Id { get; set; }
        public string Subtype { get; set; }
        public string Material { get; set; }
        public List<int> Coords { get; set; }
        public int Tier { get; set; }
        public int Height { get; set; }
        public int Rotation { get; set; }

        public object Clone()
        {
            var clone = (Terrain)MemberwiseClone();
            // A new list is built so the clone's coordinates can be edited alone; Coords must be
            // non-null here, since Select on null throws.
            clone.Coords = Coords.Select(x => x).ToList();
            return clone;
        }
    }

    public class WorldObject : System.ICloneable
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Subtype { get; set; }
        public string Material { get; set; }
        public string PropertyValue { get; set; }
        public List<int> Coords { get; set; }
        public int Tier { get; set; }
        public int Rotation { get; set; }

        public object Clone()
        {
            var clone = (WorldObject)MemberwiseClone();
            // Same per-element coordinate copy as Terrain, with Coords required to be non-null.
            clone.Coords = Coords.Select(x => x).ToList();
            return clone;
        }
    }

    public class RobotSpawner : System.ICloneable
    {
        public string Id { get; set; }
        public List<int> Coords { get; set; }
        public int Tier { get; set; }
        public int Rotation { get; set; }
        public string Robot { get; set; }
        public List<BraverexSimContext.ModuleEnum> Modules { get; set; }

        public object Clone()
        {
            var clone = (RobotSpawner)MemberwiseClone();
            clone.Coords = Coords.Select(x => x).ToList();
            // Modules gets its own list as well, so adding or removing modules on the copy leaves
            // the source untouched; Modules must also be non-null.
            clone.Modules = Modules.Select(x => x).ToList();
            return clone;
        }
    }

    public class SpecialZone : System.ICloneable
    {
        public string Id { get; set; }
        public string Subtype { get; set; }
        public string PropertyValue { get; set; }
        public bool Visible { get; set; }
        public List<int> Coords { get; set; }
        public int Tier { get; set; }
        public int Rotation { get; set; }

        public object Clone()
        {
            var clone = (SpecialZone)MemberwiseClone();
            // Same coordinate copy rule as the other element types.
            clone.Coords = Coords.Select(x => x).ToList();
            return clone;
        }
    }

    public class WorldData : System.ICloneable
    {
        public int Version { get; set; }
        public List<string> Robots { get; set; }
        public string Base64Thumbnail { get; set; }
        public string FloorType { get; set; }
        public List<int> FloorSize { get; set; }
        public List<Terrain> TerrainElements { get; set; }
        public List<WorldObject> WorldObjectElements { get; set; }
        public List<RobotSpawner> SpawnerElements { get; set; }
        public List<SpecialZone> SpecialZoneElements { get; set; }

        public object Clone()
        {
            var clone = (WorldData)MemberwiseClone();
            // Null Robots or FloorSize stay null in the clone.
            clone.Robots = Robots != null ? Robots.Select(x => x).ToList() : null;
            clone.FloorSize = FloorSize != null ? FloorSize.Select(x => x).ToList() : null;

            if (SpawnerElements != null)
            {
                clone.SpawnerElements = SpawnerElements.Select(x => (RobotSpawner)x.Clone()).ToList();
            }
            else
            {
                // A null spawner list becomes an empty list, so a clone never has null
                // SpawnerElements.
                clone.SpawnerElements = new List<RobotSpawner>();
            }

            // These three lists are cloned element by element and must be non-null, as must each
            // element's Coords.
            clone.TerrainElements = TerrainElements.Select(x => (Terrain)x.Clone()).ToList();
            clone.WorldObjectElements = WorldObjectElements.Select(x => (WorldObject)x.Clone()).ToList();
            clone.SpecialZoneElements = SpecialZoneElements.Select(x => (SpecialZone)x.Clone()).ToList();
            return clone;
        }
    }
}
