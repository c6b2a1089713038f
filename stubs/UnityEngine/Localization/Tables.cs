// Stand-in for Unity's Localization: table and entry references, and string tables read from the
// plain data files that ship with the main code (Localization/<TableName>.json in the build
// output, an object of key to English text).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine.Localization.Tables
{
    /// <summary>Names a string table by its collection name.</summary>
    [Serializable]
    public struct TableReference
    {
        [SerializeField]
        private string _collectionName;

        public string TableCollectionName => _collectionName ?? "";

        public static implicit operator TableReference(string tableCollectionName)
        {
            return new TableReference { _collectionName = tableCollectionName };
        }
    }

    /// <summary>Names an entry of a string table by its key.</summary>
    [Serializable]
    public struct TableEntryReference
    {
        [SerializeField]
        private string _key;

        public string Key => _key ?? "";

        public static implicit operator TableEntryReference(string key)
        {
            return new TableEntryReference { _key = key };
        }
    }

    public class StringTableEntry
    {
        internal StringTableEntry(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    /// <summary>The English strings of one table, by key.</summary>
    public class StringTable
    {
        private readonly Dictionary<string, StringTableEntry> _entries = new Dictionary<string, StringTableEntry>();

        public StringTableEntry GetEntry(string key)
        {
            return key != null && _entries.TryGetValue(key, out StringTableEntry entry) ? entry : null;
        }

        public StringTableEntry AddEntry(string key, string localized)
        {
            StringTableEntry entry = new StringTableEntry(localized);
            _entries[key] = entry;
            return entry;
        }

        private static readonly ConcurrentDictionary<string, StringTable> Loaded = new ConcurrentDictionary<string, StringTable>();

        /// <summary>
        /// The table read from Localization/&lt;name&gt;.json under the application's folder, or null
        /// when there is no such file. Each table is read once.
        /// </summary>
        internal static StringTable Load(string tableCollectionName)
        {
            if (string.IsNullOrEmpty(tableCollectionName))
            {
                return null;
            }
            return Loaded.GetOrAdd(tableCollectionName, ReadFile);
        }

        private static StringTable ReadFile(string tableCollectionName)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "Localization", tableCollectionName + ".json");
            if (!File.Exists(path))
            {
                return null;
            }
            Dictionary<string, string> values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path));
            StringTable table = new StringTable();
            foreach (KeyValuePair<string, string> pair in values ?? new Dictionary<string, string>())
            {
                table.AddEntry(pair.Key, pair.Value);
            }
            return table;
        }
    }
}
