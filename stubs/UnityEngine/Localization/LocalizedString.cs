// Stand-in for Unity's Localization: a reference to one localized string, and the locale.
using System;
using UnityEngine.Localization.Settings;
using UnityEngine.Localization.Tables;

namespace UnityEngine.Localization
{
    [Serializable]
    public struct LocaleIdentifier
    {
        [SerializeField]
        private string _code;

        public LocaleIdentifier(string code)
        {
            _code = code;
        }

        public string Code => _code ?? "";

        public override string ToString()
        {
            return Code;
        }
    }

    /// <summary>A language. The stand-in has one: English.</summary>
    public class Locale
    {
        public static readonly Locale English = new Locale(new LocaleIdentifier("en"), "English");

        public Locale(LocaleIdentifier identifier, string localeName)
        {
            Identifier = identifier;
            LocaleName = localeName;
        }

        public LocaleIdentifier Identifier { get; }

        public string LocaleName { get; }

        public override string ToString()
        {
            return LocaleName + " (" + Identifier.Code + ")";
        }
    }

    /// <summary>A table and an entry key, looked up through the string database.</summary>
    [Serializable]
    public class LocalizedString
    {
        [SerializeField]
        private TableReference _tableReference;

        [SerializeField]
        private TableEntryReference _tableEntryReference;

        public LocalizedString()
        {
        }

        public LocalizedString(TableReference tableReference, TableEntryReference entryReference)
        {
            _tableReference = tableReference;
            _tableEntryReference = entryReference;
        }

        public TableReference TableReference
        {
            get => _tableReference;
            set => _tableReference = value;
        }

        public TableEntryReference TableEntryReference
        {
            get => _tableEntryReference;
            set => _tableEntryReference = value;
        }

        public bool IsEmpty => string.IsNullOrEmpty(_tableReference.TableCollectionName) ||
                               string.IsNullOrEmpty(_tableEntryReference.Key);

        public void SetReference(TableReference table, TableEntryReference entry)
        {
            _tableReference = table;
            _tableEntryReference = entry;
        }

        public string GetLocalizedString()
        {
            return LocalizationSettings.StringDatabase.GetLocalizedString(_tableReference, _tableEntryReference);
        }

        public override string ToString()
        {
            return "[" + _tableReference.TableCollectionName + "]" + _tableEntryReference.Key;
        }
    }
}
