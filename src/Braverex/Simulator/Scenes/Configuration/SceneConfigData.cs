/*
 * Holds a scene's settings as named options that may come in several shapes: a single value, a
 * min/max pair, a text choice, an index or named subfields. Option names and subfield names match
 * ignoring case. Each getter walks a fixed fallback chain through an entry's fields. It returns
 * the caller's default when the option is absent or nothing in the chain is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Configuration
{
    /// <summary>
    /// Data for a single scene option.
    /// </summary>
    [Serializable]
    public class SceneOptionEntry
    {
        public string Type; // "slider", "toggle", "boolean", etc.
        public string Selected; // raw text for toggle/boolean (e.g. "Active", "Treu", "On")
        public int? SelectedIndex; // index chosen in toggle:index (e.g. 0..5)
        public bool? BoolValue; // numeric or boolean flag (e.g. Active = 1)
        public float? Min;
        public float? Max;
        public float? Value;

        /// <summary>
        /// Fields feed the numeric getters, and RawFields feeds only GetString.
        /// </summary>
        public Dictionary<string, float> Fields = new(StringComparer.OrdinalIgnoreCase); // numeric subfields
        public Dictionary<string, string> RawFields = new(StringComparer.OrdinalIgnoreCase); // non-numeric subfields
    }

    /// <summary>
    /// Represents configuration data for a scene, distinct from its visual scene definition.
    /// </summary>
    [Serializable]
    public class SceneConfigData
    {
        public string SceneName;

        // Access helpers (support multiple semantics)
        public float GetFloat(string optionName, float defaultValue = 0f, string subFieldName = null)
        {
            if (Options.TryGetValue(optionName, out var entry))
            {
                // Fallback order is the named subfield, then Value, then Min, then the first
                // numeric subfield enumerated, then the default; an entry with only Min 2 and Max
                // 5 returns 2.
                if (!string.IsNullOrEmpty(subFieldName) && entry.Fields.TryGetValue(subFieldName, out float sub))
                    return sub;
                if (entry.Value.HasValue) return entry.Value.Value;
                if (entry.Min.HasValue) return entry.Min.Value;
                if (entry.Fields.Count > 0)
                {
                    foreach (var v in entry.Fields.Values) return v;
                }
            }

            return defaultValue;
        }

        public Vector2 GetRange(string optionName, Vector2 defaultValue = default)
        {
            if (Options.TryGetValue(optionName, out var entry))
            {
                // Each end falls back on its own, from the property to a subfield named Min or Max
                // in any case, then to the default's component; Min 1 with a "max" field of 4
                // gives (1, 4).
                float min = entry.Min ?? (entry.Fields.TryGetValue("Min", out var f) ? f : defaultValue.x);
                float max = entry.Max ?? (entry.Fields.TryGetValue("Max", out var g) ? g : defaultValue.y);
                return new Vector2(min, max);
            }

            return defaultValue;
        }

        public string GetToggleSelection(string optionName, string defaultValue = "")
        {
            // An empty selection counts as unset and yields the default.
            if (Options.TryGetValue(optionName, out var entry) && !string.IsNullOrEmpty(entry.Selected))
                return entry.Selected;
            return defaultValue;
        }

        /// <summary>
        /// Returns the index chosen in a toggle:index type, or the defaultIndex if not present.
        /// </summary>
        public int GetToggleIndex(string optionName, int defaultIndex = 0)
        {
            if (Options.TryGetValue(optionName, out var entry) && entry.SelectedIndex.HasValue)
                return entry.SelectedIndex.Value;
            return defaultIndex;
        }

        /// <summary>
        /// Returns a boolean state for options like "Active" vs "Treu" or numeric flags.
        /// </summary>
        public bool GetBool(string optionName, bool defaultValue = false)
        {
            // Checks in order the explicit flag, then Value above 0.5 (so 0.5 is false and 1 is
            // true), then the trimmed Selected text against the word lists, and finally the Active
            // and Value subfields.
            if (Options.TryGetValue(optionName, out var entry))
            {
                // Direct boolean if provided
                if (entry.BoolValue.HasValue) return entry.BoolValue.Value;

                // Numeric flag semantics
                if (entry.Value.HasValue) return entry.Value.Value > 0.5f;

                // Text semantics: map common terms to booleans
                if (!string.IsNullOrEmpty(entry.Selected))
                {
                    var s = entry.Selected.Trim();
                    // Words match ignoring case, but "1" and "0" must match exactly; text in
                    // neither list falls through to the subfield checks.
                    if (
                        string.Equals(s, "True", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "Yes", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "Active", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "On", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "Enable", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "Enabled", StringComparison.OrdinalIgnoreCase) ||
                        s == "1"
                    ) return true;

                    if (
                        string.Equals(s, "False", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "No", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "Inactive", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "Off", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "Disable", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(s, "Disabled", StringComparison.OrdinalIgnoreCase) ||
                        s == "0"
                    ) return false;
                }

                // Sub-field checks
                if (entry.Fields.TryGetValue("Active", out var act)) return act > 0.5f;
                if (entry.Fields.TryGetValue("Value", out var val)) return val > 0.5f;
            }

            return defaultValue;
        }

        public string GetString(string optionName, string subFieldName = null, string defaultValue = "")
        {
            if (Options.TryGetValue(optionName, out var entry))
            {
                // Unlike GetFloat, the subfield name comes before the default, so GetString(name,
                // "x") reads subfield x rather than defaulting to it. Fallback is the raw
                // subfield, then Selected, then the first raw subfield enumerated.
                if (!string.IsNullOrEmpty(subFieldName) && entry.RawFields.TryGetValue(subFieldName, out var raw))
                    return raw;
                if (!string.IsNullOrEmpty(entry.Selected)) return entry.Selected;
                if (entry.RawFields.Count > 0)
                {
                    foreach (var v in entry.RawFields.Values) return v;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Matches ignoring case, and is true even when the entry has no value set.
        /// </summary>
        public bool HasOption(string optionName) => Options.ContainsKey(optionName);

        public int Version = 1;

        /// <summary>
        /// Arbitrary options keyed by option type name: e.g. "light", "robotPose", "speed".
        /// </summary>
        public Dictionary<string, SceneOptionEntry> Options = new(StringComparer.OrdinalIgnoreCase);
    }
}
