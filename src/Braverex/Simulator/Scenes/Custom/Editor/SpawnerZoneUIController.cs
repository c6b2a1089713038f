/*
 * Builds the spawn-zone picker, with one toggle per available prefab and per material, each
 * showing a generated preview icon, and keeps the chosen zone's object and material lists in step
 * with those toggles. Initialize must run first, since it creates the toggles and the lookup
 * tables that SetSpawnZoneController needs. SetSpawnZoneController shows a zone's lists and treats
 * the first entry of each as the default. Toggle clicks then go through OnToggleValueChanged or
 * OnToggleSetDefault, which keep at most one default among the selected toggles, and
 * UpdateSpawnZone rewrites the zone's lists with the default first.
 */
using Braverex.Simulator.Scenes.Objects;
using Braverex.Simulator.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Braverex.Simulator.Scenes.Custom.Editor {
    public class SpawnerZoneUIController : MonoBehaviour {

        public enum PropertyType {
            OBJECT,
            MATERIAL
        }

        public EditorUIController UIController;

        public List<GameObject> AvailablePrefabs;
        public List<Material> AvailableMaterials;

        public GameObject ObjectSection;
        public GameObject MaterialSection;

        private GameObject _objectTemplate;

        private GameObject _materialTemplate;

        public List<SpawnerZoneToggleController> ObjectToggles;
        public List<SpawnerZoneToggleController> MaterialToggles;

        /// <summary>
        /// These map a zone's list entries back to their toggles; the keys are the prefab reference
        /// and a name-and-material pair built during population.
        /// </summary>
        private Dictionary<GameObject, SpawnerZoneToggleController> ObjectToggleDict;
        private Dictionary<CustomWorldManager.MaterialPrefab, SpawnerZoneToggleController> MaterialToggleDict;

        public ObjectSpawnZone SpawnZone;

        public void Initialize() {
            // Templates are found by name under each section and serve only as clone sources.
            _objectTemplate = ObjectSection.transform.Find("ObjectTemplate").gameObject;
            _materialTemplate = MaterialSection.transform.Find("MaterialTemplate").gameObject;
            PopulateObjectsAndMaterials();

        }

        /// <summary>
        /// Clears Selected and Default, and so the colour, for one section; any other type leaves
        /// the list empty and changes nothing.
        /// </summary>
        public void ResetToggles(PropertyType type) {
            List<SpawnerZoneToggleController> targetList = new List<SpawnerZoneToggleController>();
            if (type == PropertyType.OBJECT) {
                targetList = ObjectToggles;
            }
            if (type == PropertyType.MATERIAL) {
                targetList = MaterialToggles;
            }
            foreach(var toggle in targetList) {
                toggle.SetSelected(false);
                toggle.SetDefault(false);
            }
        }

        public void SetSpawnZoneController(ObjectSpawnZone zone) {
            SpawnZone = zone;
            ResetToggles(PropertyType.OBJECT);
            ResetToggles(PropertyType.MATERIAL);
            // The zone's lists store the default first, so only the first entry of each list is
            // made the default.
            bool first = true;
            foreach (var prefab in SpawnZone.CustomWorldObjectPrefabs) {
                // Throws KeyNotFoundException if the zone holds a prefab that was not in
                // AvailablePrefabs when the toggles were built.
                var toggle = ObjectToggleDict[prefab];
                toggle.SetSelected(true);
                if (first) {
                    toggle.SetDefault(true);
                    first = false;
                }
            }
            first = true;
            foreach (var material in SpawnZone.CustomWorldMaterials) {
                // The zone's entries must compare equal to the keys made in
                // PopulateObjectsAndMaterials, or the lookup throws.
                var toggle = MaterialToggleDict[material];
                toggle.SetSelected(true);
                if (first) {
                    toggle.SetDefault(true);
                    first = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the zone's lists from the toggles: with A and B selected and B the default, the
        /// prefab list becomes [B, A], and with nothing selected it stays empty. First() relies on
        /// a default existing whenever anything is selected, which OnToggleValueChanged and
        /// OnToggleSetDefault maintain.
        /// </summary>
        public void UpdateSpawnZone() {
            if (SpawnZone != null) {
                SpawnZone.CustomWorldObjectPrefabs.Clear();
                SpawnZone.CustomWorldMaterials.Clear();
                if (ObjectToggles.Where(o => o.Selected).Count() > 0) {
                    var defaultObjectName = ObjectToggles.Where(o => o.Default).First().Value;
                    // Toggle values are object names, resolved back to prefabs through the world
                    // manager.
                    SpawnZone.CustomWorldObjectPrefabs.Add(UIController.WorldManager.GetPrefabByName(defaultObjectName));
                    var restObjectsName = ObjectToggles.Where(o => !o.Default && o.Selected).Select(o => o.Value).ToList();
                    foreach (var objectName in restObjectsName) {
                        SpawnZone.CustomWorldObjectPrefabs.Add(UIController.WorldManager.GetPrefabByName(objectName));
                    }
                }
                if (MaterialToggles.Where(o => o.Selected).Count() > 0) {
                    var defaultMaterialName = MaterialToggles.Where(o => o.Default).First().Value;
                    // Each material entry is rebuilt from its name and the material found under
                    // that name.
                    SpawnZone.CustomWorldMaterials.Add(
                        new CustomWorldManager.MaterialPrefab() {
                                name = defaultMaterialName, 
                                prefab = UIController.WorldManager.GetMaterialByName(defaultMaterialName) });
                    var restMaterialsName = MaterialToggles.Where(o => !o.Default && o.Selected).Select(o => o.Value).ToList();
                    foreach (var materialName in restMaterialsName) {
                        SpawnZone.CustomWorldMaterials.Add(
                            new CustomWorldManager.MaterialPrefab() {
                                    name = materialName, 
                                    prefab = UIController.WorldManager.GetMaterialByName(materialName) });
                    }
                }
                // Once the lists change, the zone's preview is reset and its new property value is
                // pushed to the editor UI.
                SpawnZone.ResetHologram();
                UIController.SetObjectProperty(SpawnZone.GetPropertyValue());
            }
        }

        public void OnToggleValueChanged(SpawnerZoneToggleController toggle) {
            List<SpawnerZoneToggleController> targetList = new List<SpawnerZoneToggleController>();
            if (toggle.Type == PropertyType.OBJECT) {
                targetList = ObjectToggles;
            }
            if (toggle.Type == PropertyType.MATERIAL) {
                targetList = MaterialToggles;
            }
            // The first entry ticked in an empty section becomes the default: ticking C when
            // nothing else is ticked leaves a count of one, so C is made default.
            if (toggle.Selected) {
                if (targetList.Where(x => x.Selected).Count() == 1) {
                    toggle.SetDefault(true);
                }
            } else {
                // Unticking the default hands the role to the first still-selected toggle in list
                // order. If none is left, the section has no default and UpdateSpawnZone writes an
                // empty list.
                if (toggle.Default) {
                    toggle.SetDefault(false);
                    if (targetList.Where(x => x.Selected).Count() > 0) {
                        targetList.Where(x => x.Selected).First().SetDefault(true);
                    } 
                }
            }
            UpdateSpawnZone();
        }

        public void OnToggleSetDefault(SpawnerZoneToggleController toggle) {
            List<SpawnerZoneToggleController> targetList = new List<SpawnerZoneToggleController>();
            if (toggle.Type == PropertyType.OBJECT) {
                targetList = ObjectToggles;
            }
            if (toggle.Type == PropertyType.MATERIAL) {
                targetList = MaterialToggles;
            }
            // All defaults are cleared before one is set, so a section never ends up with two.
            foreach (var t in targetList) {
                t.SetDefault(false);
            }
            toggle.SetDefault(true);
            UpdateSpawnZone();
        }

        public void PopulateObjectsAndMaterials() {
            // These preview settings are static and apply to every later preview call:
            // orthographic view, padding 0.1, transparent background and 2x supersampling.
            RuntimePreviewGenerator.OrthographicMode = true;
            RuntimePreviewGenerator.Padding = 0.1f;
            RuntimePreviewGenerator.BackgroundColor = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            RuntimePreviewGenerator.RenderSupersampling = 2;

            ObjectToggles = new List<SpawnerZoneToggleController>();
            ObjectToggleDict = new Dictionary<GameObject, SpawnerZoneToggleController>();
            // The template is activated so that clones start active, and it is hidden again once
            // all clones are made.
            _objectTemplate.SetActive(true);
            foreach (Transform child in ObjectSection.transform) {
                // Clones carry a (Clone) suffix, so their names differ from the template's and
                // they are removed here when the picker is rebuilt.
                if (child.gameObject.name != _objectTemplate.name) {
                    DestroyButtonAndTexture(child.gameObject);
                }
            }
            foreach (var prefab in AvailablePrefabs) {
                GameObject iconInstance = Instantiate(_objectTemplate, ObjectSection.transform);

                Image iconImageComponent = iconInstance.transform.Find("Texture").gameObject.GetComponent<Image>();

                // https://github.com/MackySoft/Unity-Runtime-Preview-Generator
                Texture2D iconTexture = RuntimePreviewGenerator.GenerateModelPreview(prefab.transform, 40, 40, false, true);

                // Icons are 40 by 40 pixels; the sprite covers the whole texture with a centred
                // pivot.
                Sprite iconSprite = Sprite.Create(
                    iconTexture, new Rect(0, 0, iconTexture.width, iconTexture.height), new Vector2(0.5f, 0.5f), 100.0f);

                iconImageComponent.sprite = iconSprite;

                var dataComponent = prefab.GetComponent<CustomWorldObjectData>();

                iconInstance.GetComponent<ButtonTooltip>().TextContent = dataComponent.EditorName;

                // The toggle's value is the object name that UpdateSpawnZone uses for lookups,
                // while the tooltip shows the editor name.
                iconInstance.GetComponent<SpawnerZoneToggleController>().Value = dataComponent.ObjectName;

                ObjectToggles.Add(iconInstance.GetComponent<SpawnerZoneToggleController>());
                // Dictionary.Add throws ArgumentException if the same prefab appears twice in
                // AvailablePrefabs.
                ObjectToggleDict.Add(prefab, iconInstance.GetComponent<SpawnerZoneToggleController>());
            }
            _objectTemplate.SetActive(false);

            MaterialToggles = new List<SpawnerZoneToggleController>();
            MaterialToggleDict = new Dictionary<CustomWorldManager.MaterialPrefab, SpawnerZoneToggleController>();
            _materialTemplate.SetActive(true);
            
            foreach (Transform child in MaterialSection.transform) {
                if (child.gameObject.name != _materialTemplate.name) {
                    DestroyButtonAndTexture(child.gameObject);
                }
            }
            foreach (var material in AvailableMaterials) {
                GameObject iconInstance = Instantiate(_materialTemplate, MaterialSection.transform);

                Image iconImageComponent = iconInstance.transform.Find("Texture").gameObject.GetComponent<Image>();

                // https://github.com/MackySoft/Unity-Runtime-Preview-Generator
                Texture2D iconTexture = RuntimePreviewGenerator.GenerateMaterialPreview(material, PrimitiveType.Sphere, 40, 40);

                Sprite iconSprite = Sprite.Create(
                    iconTexture, new Rect(0, 0, iconTexture.width, iconTexture.height), new Vector2(0.5f, 0.5f), 100.0f);

                iconImageComponent.sprite = iconSprite;
                // For materials one name serves as tooltip, toggle value and part of the
                // dictionary key.
                string textureName = UIController.WorldManager.GetMaterialName(material);
                iconInstance.GetComponent<ButtonTooltip>().TextContent = textureName;
                iconInstance.GetComponent<SpawnerZoneToggleController>().Value = textureName;

                MaterialToggles.Add(iconInstance.GetComponent<SpawnerZoneToggleController>());
                // A key that compares equal to an existing one makes Add throw ArgumentException.
                MaterialToggleDict.Add(new CustomWorldManager.MaterialPrefab() { name = textureName, prefab = material }, iconInstance.GetComponent<SpawnerZoneToggleController>());

            }
            _materialTemplate.SetActive(false);
        }

        private void OnDestroy() {
            if (ObjectSection != null) {
                foreach (Transform child in ObjectSection.transform) {
                    // During teardown a section or template may already be destroyed; when the
                    // template is missing, every child is removed.
                    if (_objectTemplate == null || child.gameObject.name != _objectTemplate.name) {
                        DestroyButtonAndTexture(child.gameObject);
                    }
                }
            }
            if (MaterialSection != null) {
                foreach (Transform child in MaterialSection.transform) {
                    if (_materialTemplate == null || child.gameObject.name != _materialTemplate.name) {
                        DestroyButtonAndTexture(child.gameObject);
                    }
                }
            }
        }

        /// <summary>
        /// Textures and sprites created at run time are not freed along with the GameObject, so
        /// each icon's texture and sprite are destroyed explicitly.
        /// </summary>
        private void DestroyButtonAndTexture(GameObject buttonObj) {
            if (buttonObj == null) {
                return;
            }
            Transform textureTransform = buttonObj.transform.Find("Texture");
            if (textureTransform != null) {
                Image imageComponent = textureTransform.GetComponent<Image>();
                if (imageComponent != null && imageComponent.sprite != null) {
                    if (imageComponent.sprite.texture != null) {
                        Destroy(imageComponent.sprite.texture);
                    }
                    Destroy(imageComponent.sprite);
                }
            }
            Destroy(buttonObj);
        }
    }
}
