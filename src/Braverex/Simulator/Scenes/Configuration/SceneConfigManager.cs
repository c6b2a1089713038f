/*
 * Turns the rows of an options panel into a keyed SceneConfigData and back, and keeps that data as
 * camel-cased JSON in PlayerPrefs. On Awake the single live instance finds the panel's content
 * container and snapshots the UI as a baseline. It then writes a startup override string or a
 * stored config into the fields. Apply reads the fields into CurrentConfig and saves it unless
 * headless, Reset rewrites the fields from CurrentConfig without touching storage, and
 * ResetToFactoryDefaults deletes the stored entry and restores the baseline. Static getters let
 * other code query CurrentConfig and fall back to caller defaults when there is no instance or
 * config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using Newtonsoft.Json;
using Braverex.Simulator.Scenes.Custom;
using Braverex.Simulator.UI;

namespace Braverex.Simulator.Scenes.Configuration
{
    public class SceneConfigManager : MonoBehaviour
    {
        /// <summary>
        /// Set by the first instance to wake and cleared when that instance is destroyed, so the
        /// static getters see null both before any Awake and after teardown.
        /// </summary>
        public static SceneConfigManager Instance { get; private set; }

        [Header("Hierarchy Configuration")]
        [SerializeField] private string contentHierarchyPath = "BraverexInterface/UICanvas/OptionsGroup/OptionsBg/Scroll View/Viewport/Content";
        /// <summary>
        /// Each child of this transform is one option row, read through its "Inputs" child and an
        /// optional "Label" child.
        /// </summary>
        [SerializeField] private Transform contentContainer;

        /// <summary>
        /// ResolveButtons attaches listeners only to buttons it finds itself, so a button assigned
        /// here gets no listener from this class.
        /// </summary>
        [Header("Buttons (Optional - Auto-detected if null)")]
        [SerializeField] private Button applyButton;
        [SerializeField] private Button resetButton;

        [field: Header("Runtime State")]
        public SceneConfigData CurrentConfig { get; private set; }
        /// <summary>
        /// Snapshot of the fields as authored in the scene, taken before any override or stored
        /// config is written into them; ResetToFactoryDefaults returns to it.
        /// </summary>
        private SceneConfigData _defaultConfig;

        public event Action<SceneConfigData> OnConfigLoaded;
        public event Action<SceneConfigData> OnConfigApplied;
        public event Action<SceneConfigData> OnConfigReset;

        /// <summary>
        /// Used for both the override string and the stored JSON: null properties are left out when
        /// writing, and property names are written in camelCase.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.Indented,
            ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver()
        };

        private void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
            }
            else if (Instance != this)
            {
                // Destroy(this) removes only this component, not its GameObject, and the return
                // keeps a duplicate from loading config into the shared panel.
                Destroy(this);
                return;
            }

            // Order matters: the container must be found before LoadAndApplyConfig takes the
            // baseline, or the baseline and every later read would be empty.
            ResolveContentContainer();
            LoadAndApplyConfig();
            ResolveButtons();
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        private void Start()
        {
            // Searched again here because Start runs after all Awake calls, so buttons on objects
            // that were not yet set up during Awake can still be found.
            ResolveButtons();
        }

        public void ResolveContentContainer()
        {
            // Once a container is found it is kept and never searched for again.
            if (contentContainer != null) return;

            GameObject contentGo = GameObject.Find(contentHierarchyPath);
            if (contentGo == null)
            {
                // Same path without the UICanvas level.
                contentGo = GameObject.Find("BraverexInterface/OptionsGroup/OptionsBg/Scroll View/Viewport/Content");
            }
            
            if (contentGo == null)
            {
                // GameObject.Find only returns active objects, while the Transform.Find calls
                // below also reach inactive children of BraverexInterface.
                GameObject optionsGroup = GameObject.Find("OptionsGroup");
                if (optionsGroup == null)
                {
                    GameObject braverexInterface = GameObject.Find("BraverexInterface");
                    if (braverexInterface != null)
                    {
                        var child = braverexInterface.transform.Find("UICanvas/OptionsGroup");
                        if (child == null) child = braverexInterface.transform.Find("OptionsGroup");
                        if (child != null) optionsGroup = child.gameObject;
                    }
                }
                if (optionsGroup != null)
                {
                    var child = optionsGroup.transform.Find("OptionsBg/Scroll View/Viewport/Content");
                    if (child != null) contentGo = child.gameObject;
                }
            }

            // If every search fails, the container stays null; Apply, Reset and ApplyConfigToUI
            // then do nothing, and ReadCurrentUIState returns a config with no options.
            if (contentGo != null)
            {
                contentContainer = contentGo.transform;
            }
        }

        public void ResolveButtons()
        {
            GameObject optionsGroup = GameObject.Find("BraverexInterface/UICanvas/OptionsGroup");
            if (optionsGroup == null)
            {
                optionsGroup = GameObject.Find("OptionsGroup");
            }
            if (optionsGroup == null)
            {
                GameObject braverexInterface = GameObject.Find("BraverexInterface");
                if (braverexInterface != null)
                {
                    var child = braverexInterface.transform.Find("UICanvas/OptionsGroup");
                    if (child == null) child = braverexInterface.transform.Find("OptionsGroup");
                    if (child != null) optionsGroup = child.gameObject;
                }
            }

            if (optionsGroup != null)
            {
                // Passing true also collects buttons on inactive objects.
                Button[] buttons = optionsGroup.GetComponentsInChildren<Button>(true);
                if (applyButton == null)
                {
                    // The first button whose name matches wins; the EndsWith test also accepts
                    // names such as "OptionsApplyBtn".
                    applyButton = buttons.FirstOrDefault(b => b.name.Equals("Apply", StringComparison.OrdinalIgnoreCase) || 
                                                              b.name.Equals("ApplyBtn", StringComparison.OrdinalIgnoreCase) || 
                                                              b.name.Equals("ApplyButton", StringComparison.OrdinalIgnoreCase) ||
                                                              b.name.EndsWith("ApplyBtn", StringComparison.OrdinalIgnoreCase));
                    if (applyButton != null)
                    {
                        // Removing first means repeated calls leave at most one ApplyParameters
                        // listener from this method.
                        applyButton.onClick.RemoveListener(ApplyParameters);
                        applyButton.onClick.AddListener(ApplyParameters);
                    }
                }

                if (resetButton == null)
                {
                    resetButton = buttons.FirstOrDefault(b => b.name.Equals("Reset", StringComparison.OrdinalIgnoreCase) || 
                                                              b.name.Equals("ResetBtn", StringComparison.OrdinalIgnoreCase) || 
                                                              b.name.Equals("ResetButton", StringComparison.OrdinalIgnoreCase) ||
                                                              b.name.EndsWith("ResetBtn", StringComparison.OrdinalIgnoreCase));
                    if (resetButton != null)
                    {
                        resetButton.onClick.RemoveListener(ResetParameters);
                        resetButton.onClick.AddListener(ResetParameters);
                    }
                }
            }
        }

        /// <summary>
        /// Example: scene "Warehouse" with InstanceId 2 gives "SceneConfig_Warehouse_inst2", and an
        /// InstanceId of 0 or less gives "SceneConfig_Warehouse", so parallel instances keep
        /// separate settings.
        /// </summary>
        public string GetPlayerPrefsKey()
        {
            if (BraverexSimContext.InstanceId > 0)
            {
                return $"SceneConfig_{SceneManager.GetActiveScene().name}_inst{BraverexSimContext.InstanceId}";
            }
            return "SceneConfig_" + SceneManager.GetActiveScene().name;
        }

        public void LoadAndApplyConfig()
        {
            ResolveContentContainer();
            // Read before anything is applied, so the baseline holds the values authored in the
            // scene.
            _defaultConfig = ReadCurrentUIState();

            if (!string.IsNullOrEmpty(BraverexSimContext.SceneConfigOverrideJson))
            {
                try
                {
                    // An override that parses is applied but never written to PlayerPrefs, so the
                    // stored config for the key stays unchanged.
                    CurrentConfig = JsonConvert.DeserializeObject<SceneConfigData>(BraverexSimContext.SceneConfigOverrideJson, JsonSettings);
                    ApplyConfigToUI(CurrentConfig);
                    Debug.Log("[SceneConfigManager] Successfully applied CLI scene configuration override for " + SceneManager.GetActiveScene().name);
                    OnConfigLoaded?.Invoke(CurrentConfig);
                    return; // Skip PlayerPrefs loading when CLI override is present
                }
                catch (Exception ex)
                {
                    Debug.LogError("[SceneConfigManager] Could not parse CLI SceneConfigOverrideJson: " + ex.Message);
                    // Fall back to PlayerPrefs on failure
                }
            }

            string key = GetPlayerPrefsKey();
            if (PlayerPrefs.HasKey(key))
            {
                string json = PlayerPrefs.GetString(key);
                try
                {
                    // Rows without an entry in the stored config keep their authored values in the
                    // UI, but CurrentConfig holds only what was stored until the next Apply.
                    CurrentConfig = JsonConvert.DeserializeObject<SceneConfigData>(json, JsonSettings);
                    ApplyConfigToUI(CurrentConfig);
                }
                catch (Exception ex)
                {
                    Debug.LogWarning($"[SceneConfigManager] Could not parse config for key '{key}': {ex.Message}. Falling back to default UI values.");
                    // The unreadable stored string is left under its key; it is replaced only by
                    // the next Apply or removed by ResetToFactoryDefaults.
                    CurrentConfig = _defaultConfig;
                }
            }
            else
            {
                CurrentConfig = _defaultConfig;
            }

            // Reached on the stored and baseline paths, so OnConfigLoaded fires once per call
            // whichever source was used.
            OnConfigLoaded?.Invoke(CurrentConfig);
        }

        public void ApplyParameters()
        {
            ResolveContentContainer();
            if (contentContainer == null) return;

            // Rebuilt from every row on screen, not just changed ones, so the saved JSON is a full
            // snapshot of the panel.
            CurrentConfig = ReadCurrentUIState();
            string json = JsonConvert.SerializeObject(CurrentConfig, JsonSettings);

            // Persistence: Skip the local PlayerPrefs write in headless mode to remain I/O-free
            if (!BraverexSimContext.IsHeadless)
            {
                PlayerPrefs.SetString(GetPlayerPrefsKey(), json);
                PlayerPrefs.Save();
            }

            // Logged and announced even in headless mode, where nothing was written.
            Debug.Log($"[SceneConfigManager] Applied and saved configuration for scene: {CurrentConfig.SceneName}");
            OnConfigApplied?.Invoke(CurrentConfig);
        }

        public void ResetParameters()
        {
            ResolveContentContainer();
            if (contentContainer == null) return;

            // Fields in the UI canvas are reset to the previously applied scene configuration.
            // We do not delete playerprefs or the applied runtime state here.
            SceneConfigData appliedConfigToRestore = CurrentConfig ?? _defaultConfig;

            // Unlike ApplyParameters, nothing is saved and CurrentConfig is not replaced; only the
            // fields change.
            if (appliedConfigToRestore != null)
            {
                ApplyConfigToUI(appliedConfigToRestore);
                Debug.Log($"[SceneConfigManager] Reset UI fields to previously applied configuration for scene: {appliedConfigToRestore.SceneName}");
                OnConfigReset?.Invoke(appliedConfigToRestore);
            }
        }

        /// <summary>
        /// Deletes the stored entry even in headless mode, and, unlike Apply and Reset, raises none
        /// of the events.
        /// </summary>
        public void ResetToFactoryDefaults()
        {
            PlayerPrefs.DeleteKey(GetPlayerPrefsKey());
            PlayerPrefs.Save();

            // Restore to original scene load baseline
            CurrentConfig = _defaultConfig;
            if (_defaultConfig != null)
            {
                ApplyConfigToUI(_defaultConfig);
            }
        }

        /// <summary>
        /// Builds one entry per row, keyed by the row's object name and also by its label text, and
        /// classifies each row as ToggleGroup, Toggle, Range, Number or Custom from the controls it
        /// contains.
        /// </summary>
        public SceneConfigData ReadCurrentUIState()
        {
            ResolveContentContainer();
            SceneConfigData config = new SceneConfigData
            {
                SceneName = SceneManager.GetActiveScene().name
            };

            if (contentContainer == null) 
            {
                return config;
            }

            for (int i = 0; i < contentContainer.childCount; i++)
            {
                Transform row = contentContainer.GetChild(i);
                // Only rows that are both inactive and named with a leading underscore are
                // skipped; inactive rows with other names are still read.
                if (!row.gameObject.activeSelf && row.name.StartsWith("_"))
                    continue;

                Transform inputsContainer = row.Find("Inputs");
                // Rows without an "Inputs" child, such as headers, produce no entry.
                if (inputsContainer == null) continue;

                string key = row.name;
                SceneOptionEntry entry = new SceneOptionEntry();

                Toggle[] toggles = inputsContainer.GetComponentsInChildren<Toggle>(true);
                ToggleGroup toggleGroup = inputsContainer.GetComponent<ToggleGroup>();

                // A ToggleGroup component or more than one toggle makes a choice row;
                // SelectedIndex is the toggle's position in GetComponentsInChildren order,
                // inactive toggles included.
                if (toggleGroup != null || toggles.Length > 1)
                {
                    entry.Type = "ToggleGroup";
                    for (int t = 0; t < toggles.Length; t++)
                    {
                        if (toggles[t].isOn)
                        {
                            entry.Selected = toggles[t].gameObject.name;
                            entry.SelectedIndex = t;
                            // BoolValue is true only when the selected toggle's name is one of
                            // these words, case ignored; any other selected name gives false.
                            entry.BoolValue = string.Equals(entry.Selected, "Active", StringComparison.OrdinalIgnoreCase) ||
                                              string.Equals(entry.Selected, "Yes", StringComparison.OrdinalIgnoreCase) ||
                                              string.Equals(entry.Selected, "On", StringComparison.OrdinalIgnoreCase) ||
                                              string.Equals(entry.Selected, "True", StringComparison.OrdinalIgnoreCase) ||
                                              string.Equals(entry.Selected, "Enable", StringComparison.OrdinalIgnoreCase) ||
                                              string.Equals(entry.Selected, "Enabled", StringComparison.OrdinalIgnoreCase);
                            break;
                        }
                    }
                    // When no toggle is on, the first toggle is recorded as selected and BoolValue
                    // stays unset, so applying this entry later turns that first toggle on.
                    if (string.IsNullOrEmpty(entry.Selected) && toggles.Length > 0)
                    {
                        entry.Selected = toggles[0].gameObject.name;
                        entry.SelectedIndex = 0;
                    }
                }
                else if (toggles.Length == 1)
                {
                    // A single toggle is stored as a bool, as "True"/"False", as 1 or 0 and as
                    // Fields["Value"], so every field ApplyConfigToUI consults for a toggle
                    // agrees.
                    entry.Type = "Toggle";
                    entry.BoolValue = toggles[0].isOn;
                    entry.Selected = toggles[0].isOn ? "True" : "False";
                    entry.Value = toggles[0].isOn ? 1f : 0f;
                    entry.Fields["Value"] = entry.Value.Value;
                }
                else
                {
                    for (int c = 0; c < inputsContainer.childCount; c++)
                    {
                        Transform inputChild = inputsContainer.GetChild(c);
                        string inputObjName = inputChild.name;
                        // Children without an input component return null and are left out; a
                        // blank field reads as its placeholder text.
                        string text = GetInputText(inputChild);
                        if (text != null)
                        {
                            entry.RawFields[inputObjName] = text;
                            // Invariant culture makes "2.5" parse the same on every system locale;
                            // text that does not parse is kept only in RawFields.
                            if (float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f))
                            {
                                entry.Fields[inputObjName] = f;
                            }
                        }
                    }

                    // Example: children Min "1" and Max "5" give a Range of 1 to 5, a single
                    // numeric child gives a Number, and a numeric Min with no numeric Max in a
                    // two-child row falls through to Custom.
                    if (entry.Fields.ContainsKey("Min") && entry.Fields.ContainsKey("Max"))
                    {
                        entry.Type = "Range";
                        entry.Min = entry.Fields["Min"];
                        entry.Max = entry.Fields["Max"];
                    }
                    else if (entry.Fields.Count == 1)
                    {
                        entry.Type = "Number";
                        entry.Value = entry.Fields.Values.First();
                    }
                    else if (entry.Fields.Count == 2 && !entry.Fields.ContainsKey("Min"))
                    {
                        // For two numeric children not named Min, such as Low 2 and High 8, Min
                        // and Max take the values in the order the Fields dictionary returns them.
                        List<float> values = entry.Fields.Values.ToList();
                        entry.Type = "Range";
                        entry.Min = values[0];
                        entry.Max = values[1];
                    }
                    else
                    {
                        entry.Type = "Custom";
                    }
                }

                // A later row with the same object name overwrites an earlier row's entry.
                config.Options[key] = entry;

                string labelText = GetLabelText(row.Find("Label"));
                // The label alias points at the same entry object and is added only if that text
                // is not yet a key, so it never replaces an entry stored under an earlier row's
                // name or label.
                if (!string.IsNullOrEmpty(labelText) && !config.Options.ContainsKey(labelText))
                {
                    config.Options[labelText] = entry;
                }
            }

            return config;
        }

        /// <summary>
        /// Looks up each row by object name, then by label text, and writes the entry back into the
        /// row's toggles or text fields; rows with no matching entry are left as they are.
        /// </summary>
        public void ApplyConfigToUI(SceneConfigData config)
        {
            ResolveContentContainer();
            if (contentContainer == null || config == null) return;

            for (int i = 0; i < contentContainer.childCount; i++)
            {
                Transform row = contentContainer.GetChild(i);
                Transform inputsContainer = row.Find("Inputs");
                if (inputsContainer == null) continue;

                string key = row.name;
                SceneOptionEntry entry;
                if (!config.Options.TryGetValue(key, out entry))
                {
                    // Fallback: match by label text
                    string labelText = GetLabelText(row.Find("Label"));
                    if (string.IsNullOrEmpty(labelText) || !config.Options.TryGetValue(labelText, out entry))
                        continue;
                }

                if (string.Equals(entry.Type, "ToggleGroup", StringComparison.OrdinalIgnoreCase))
                {
                    Toggle[] toggles = inputsContainer.GetComponentsInChildren<Toggle>(true);
                    for (int t = 0; t < toggles.Length; t++)
                    {
                        // A toggle is turned on if its position equals SelectedIndex or its name
                        // equals Selected, case ignored; every other toggle is turned off.
                        bool shouldBeOn = (entry.SelectedIndex.HasValue && entry.SelectedIndex.Value == t) ||
                                          string.Equals(toggles[t].gameObject.name, entry.Selected, StringComparison.OrdinalIgnoreCase);
                        toggles[t].isOn = shouldBeOn;
                    }
                }
                else if (string.Equals(entry.Type, "Toggle", StringComparison.OrdinalIgnoreCase) || (entry.BoolValue.HasValue && inputsContainer.GetComponentsInChildren<Toggle>(true).Length == 1))
                {
                    Toggle t = inputsContainer.GetComponentInChildren<Toggle>(true);
                    if (t != null)
                    {
                        // Order of precedence is BoolValue, then Value above 0.5, then Selected
                        // equal to "True"; for example, a Value of 0.7 turns the toggle on.
                        bool targetValue = entry.BoolValue ?? (entry.Value.HasValue ? entry.Value.Value > 0.5f : string.Equals(entry.Selected, "True", StringComparison.OrdinalIgnoreCase));
                        t.isOn = targetValue;
                    }
                }
                else
                {
                    // Each child's text comes from the first source that has a value, in this
                    // order: Fields by child name, RawFields, Min or Max for children with those
                    // names, and Value only when the row has one child.
                    for (int c = 0; c < inputsContainer.childCount; c++)
                    {
                        Transform child = inputsContainer.GetChild(c);
                        string fieldName = child.name;
                        string textVal = null;

                        if (entry.Fields.TryGetValue(fieldName, out float floatVal))
                        {
                            // Written with invariant culture so the text parses back the same way
                            // ReadCurrentUIState reads it.
                            textVal = floatVal.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (entry.RawFields.TryGetValue(fieldName, out string rawVal))
                        {
                            textVal = rawVal;
                        }
                        else if (fieldName.Equals("Min", StringComparison.OrdinalIgnoreCase) && entry.Min.HasValue)
                        {
                            textVal = entry.Min.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (fieldName.Equals("Max", StringComparison.OrdinalIgnoreCase) && entry.Max.HasValue)
                        {
                            textVal = entry.Max.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (inputsContainer.childCount == 1 && entry.Value.HasValue)
                        {
                            textVal = entry.Value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }

                        // Children with no matching value keep their current text, and
                        // SetInputText ignores children without an input component.
                        if (textVal != null)
                        {
                            SetInputText(child, textVal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks TextMeshPro input first, then legacy InputField; it returns the text, or the
        /// placeholder text when the text is blank, or the blank text when both are blank.
        /// </summary>
        private string GetInputText(Transform t)
        {
            TMP_InputField tmpInput = t.GetComponent<TMP_InputField>();
            if (tmpInput != null)
            {
                if (!string.IsNullOrWhiteSpace(tmpInput.text)) return tmpInput.text;
                if (tmpInput.placeholder is TMP_Text placeholder && !string.IsNullOrWhiteSpace(placeholder.text))
                    return placeholder.text;
                if (tmpInput.placeholder is Text phText && !string.IsNullOrWhiteSpace(phText.text))
                    return phText.text;
                return tmpInput.text;
            }

            InputField input = t.GetComponent<InputField>();
            if (input != null)
            {
                if (!string.IsNullOrWhiteSpace(input.text)) return input.text;
                if (input.placeholder is Text placeholder && !string.IsNullOrWhiteSpace(placeholder.text))
                    return placeholder.text;
                return input.text;
            }
            return null;
        }

        /// <summary>
        /// Writes to the TextMeshPro input if there is one, otherwise to a legacy InputField;
        /// objects with neither are left unchanged.
        /// </summary>
        private void SetInputText(Transform t, string value)
        {
            TMP_InputField tmpInput = t.GetComponent<TMP_InputField>();
            if (tmpInput != null)
            {
                tmpInput.text = value;
                return;
            }

            InputField input = t.GetComponent<InputField>();
            if (input != null)
            {
                input.text = value;
            }
        }

        /// <summary>
        /// Trailing colons, spaces and tabs are removed, so a label "Speed: " gives the key
        /// "Speed".
        /// </summary>
        private string GetLabelText(Transform labelTransform)
        {
            if (labelTransform == null) return null;
            TMP_Text tmpText = labelTransform.GetComponent<TMP_Text>();
            if (tmpText != null)
                return tmpText.text.TrimEnd(':', ' ', '\t');

            Text text = labelTransform.GetComponent<Text>();
            if (text != null)
                return text.text.TrimEnd(':', ' ', '\t');

            return null;
        }

        /// <summary>
        /// This getter and the ones below pass the call to CurrentConfig and return the caller's
        /// default when there is no live instance or no config has been loaded yet.
        /// </summary>
        public static float GetFloat(string optionName, float defaultValue = default, string subFieldName = null)
        {
            if (Instance != null && Instance.CurrentConfig != null)
            {
                return Instance.CurrentConfig.GetFloat(optionName, defaultValue, subFieldName);
            }
            return defaultValue;
        }

        public static Vector2 GetRange(string optionName, Vector2 defaultValue = default)
        {
            if (Instance != null && Instance.CurrentConfig != null)
            {
                return Instance.CurrentConfig.GetRange(optionName, defaultValue);
            }
            return defaultValue;
        }

        public static string GetToggleSelection(string optionName, string defaultValue = "")
        {
            if (Instance != null && Instance.CurrentConfig != null)
            {
                return Instance.CurrentConfig.GetToggleSelection(optionName, defaultValue);
            }
            return defaultValue;
        }

        public static int GetToggleIndex(string optionName, int defaultIndex = 0)
        {
            if (Instance != null && Instance.CurrentConfig != null)
            {
                return Instance.CurrentConfig.GetToggleIndex(optionName, defaultIndex);
            }
            return defaultIndex;
        }

        public static bool GetBool(string optionName, bool defaultValue = false)
        {
            if (Instance != null && Instance.CurrentConfig != null)
            {
                return Instance.CurrentConfig.GetBool(optionName, defaultValue);
            }
            return defaultValue;
        }
    }
}
