/*
 * Outlines an object for as long as this component lives on it. Start loads a highlight material
 * from Resources and appends it to every renderer under the object, and OnDisable or OnDestroy
 * strip it again. Both steps work per renderer through sharedMaterials, so the object's other
 * materials keep their order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Custom.Editor {
    public class ObjectHighlighter : MonoBehaviour {
        public Material HighlightMaterial;

        void Start() {
            // Resources.Load returns null if no material exists at this path.
            HighlightMaterial = Resources.Load("Materials/CustomWorlds/OutlineMaterial", typeof(Material)) as Material;
            HighlightToggle(true);
        }

        void OnDestroy() {
            HighlightToggle(false);
        }

        void OnDisable() {
            HighlightToggle(false);
        }

        private void AddMaterial(GameObject rendererObject) {
            Renderer rendererComponent = rendererObject.GetComponent<Renderer>();

            // Early exit if there's no renderer component
            if (rendererComponent == null) {
                return;
            }
            Material[] currentMaterials = rendererComponent.sharedMaterials;

            // Early exit if there is no need for the material at all
            if (Array.IndexOf(currentMaterials, HighlightMaterial) >= 0) {
                return;
            }
            // Add our highlight material
            Material[] materials = new Material[currentMaterials.Length + 1];

            for (int i = 0; i < currentMaterials.Length; i++) {
                materials[i] = currentMaterials[i];
            }
            materials[currentMaterials.Length] = HighlightMaterial;
            rendererComponent.sharedMaterials = materials;
            return;
        }

        private void ResetMaterial(GameObject rendererObject) {
            Renderer rendererComponent = rendererObject.GetComponent<Renderer>();

            // Early exit if there's no renderer component
            if (rendererComponent == null) {
                return;
            }

            Material[] currentMaterials = rendererComponent.sharedMaterials;

            List<Material> newMaterials = new List<Material>();
            for (int i = 0; i < currentMaterials.Length; i++) {
                // Every occurrence is removed, so a second run, as when OnDisable is followed by
                // OnDestroy, changes nothing further.
                if (currentMaterials[i] != HighlightMaterial) {
                    newMaterials.Add(currentMaterials[i]);
                }
            }
            rendererComponent.sharedMaterials = newMaterials.ToArray();
        }

        // Returns a list of all renderers in this object,
        // including children
        public List<GameObject> GetObjectRenderers() {
            var outputList = new List<GameObject>();

            // Called without arguments, GetComponentsInChildren skips inactive children, so
            // renderers under inactive objects are left untouched.
            var renderers = gameObject.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < renderers.Length; i++) {
                outputList.Add(renderers[i].gameObject);
            }


            return outputList;
        }

        public void HighlightToggle(bool highlight) {
            if (highlight) {
                foreach (var renderer in GetObjectRenderers()) {
                    AddMaterial(renderer);
                }
            } else {
                foreach (var renderer in GetObjectRenderers()) {
                    ResetMaterial(renderer);
                }
            }
        }
    }
}
