// Stand-in for Unity's Localization: the settings and the string database, which looks strings up
// in the string tables shipped as data files. Only English is available.
using UnityEngine.Localization.Tables;

namespace UnityEngine.Localization.Settings
{
    public static class LocalizationSettings
    {
        public static LocalizedStringDatabase StringDatabase { get; } = new LocalizedStringDatabase();
    }

    public class LocalizedStringDatabase
    {
        /// <summary>
        /// The text of an entry. A missing table or key gives Unity's "No translation found"
        /// text instead.
        /// </summary>
        public string GetLocalizedString(TableReference tableReference, TableEntryReference tableEntryReference)
        {
            StringTable table = StringTable.Load(tableReference.TableCollectionName);
            StringTableEntry entry = table?.GetEntry(tableEntryReference.Key);
            if (entry == null || entry.Value == null)
            {
                return "No translation found for '" + tableEntryReference.Key + "' in " + tableReference.TableCollectionName;
            }
            return entry.Value;
        }
    }
}
