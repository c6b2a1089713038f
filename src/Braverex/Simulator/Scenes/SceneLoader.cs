/*
 * Switches between scenes by enum name and remembers the scene being left in
 * BraverexSimContext.LastSceneName so it can be returned to. It tells scene names apart by which
 * enum they parse as. Each load first begins unloading unused assets. A helper also reaches the
 * DontDestroyOnLoad scene to list or destroy the objects that survive loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Braverex.Simulator.Scenes
{
    public class SceneLoader : MonoBehaviour
    {
        //“Scenes in Build”
        public enum UIScene
        {
            MainMenu,
            Options,
            WorldSelect,
            WorldSelect_Dynamic
        }

        /// <summary>
        /// Members are loaded by their exact name through ToString, so each must match a scene name
        /// in the build, and renaming a member changes which scene it loads.
        /// </summary>
        public enum WorldScene
        {
            CustomWorld,
            CustomWorldEditor,
            AparcamientoJusto,
            AparcamientoSobra,
            AparcamientoInsuficiente,
            Balanza,
            BallTrack,
            CiudadSimple,
            CuatroParedes,
            CuatroParedesCilindro,
            CuatroParedesCuatroCilindros,
            DodgeBlock,
            Laberinto,
            LaberintoSimple,
            LongPlane,
            PlainPlane,
            Rampa,
            Reciclaje,
            DevWorld,
            LongPlaneDev,
            MeasureBlock,
            SLabyrinth,
            CarreteraPeatones,
            CarreteraVelocidad,
            CarreteraSlowBraverex,
            EleAruco,
            CargaDescarga,
            CuatroPostes,
            PhotoWorld,
            ReciclajeSimple,
            EleCargaDescarga,
            AparcamientoOcupado,
            CiudadTag,
            AvoidFalling,
            BoxesArUcos,
            EleColors,
            LaberintoLuz,
            BraverexPitFight,
            AvoidFallingPlus,
            LaberintoAruco,
            CiudadFollow
        }

        public static void LoadScene(UIScene scene)
        {
            BraverexSimContext.LastSceneName = SceneManager.GetActiveScene().name;

            // Unload all unused assets
            Resources.UnloadUnusedAssets();

            // Load the new scene
            SceneManager.LoadScene(scene.ToString());
        }

        public static void LoadScene(WorldScene scene)
        {
            BraverexSimContext.LastSceneName = SceneManager.GetActiveScene().name;

            // Unload all unused assets
            Resources.UnloadUnusedAssets();

            // Load the new scene
            SceneManager.LoadScene(scene.ToString());
        }

        /// <summary>
        /// Swaps the saved name with the current one before loading, so calling this twice in a row
        /// goes back and forth between the same two scenes.
        /// </summary>
        public static void LoadPreviousScene()
        {
            var previousScene = BraverexSimContext.LastSceneName;
            BraverexSimContext.LastSceneName = SceneManager.GetActiveScene().name;

            // Unload all unused assets
            Resources.UnloadUnusedAssets();

            SceneManager.LoadScene(previousScene);
        }

        public static void ReloadScene()
        {
            var currentScene = SceneManager.GetActiveScene().name;

            // Unload all unused assets
            Resources.UnloadUnusedAssets();

            SceneManager.LoadScene(currentScene);
        }

        public static GameObject[] GetDontDestroyOnLoadObjects()
        {
            GameObject temp = null;
            try
            {
                // The DontDestroyOnLoad scene has no direct handle, so a temporary object is moved
                // into it to read its Scene. It is then destroyed before the roots are listed, so
                // it is not among them.
                temp = new GameObject();
                DontDestroyOnLoad(temp);
                Scene dontDestroyOnLoad = temp.scene;
                DestroyImmediate(temp);
                temp = null;

                return dontDestroyOnLoad.GetRootGameObjects();
            }
            finally
            {
                // Runs only if an exception came before temp was nulled, so the temporary object
                // never stays behind.
                if (temp != null)
                    DestroyImmediate(temp);
            }
        }

        public static void DestroyEverything(List<GameObject> exceptions = null)
        {
            exceptions = exceptions == null ? new List<GameObject>() : exceptions;
            var allObjects = GetDontDestroyOnLoadObjects();

            // Only root objects are checked, so an exception keeps its whole hierarchy alive;
            // Destroy takes effect at the end of the frame.
            foreach (var obj in allObjects)
            {
                if (!exceptions.Contains(obj))
                {
                    Destroy(obj);
                }
            }
        }

        public static bool SceneIsWorldScene(string sceneName)
        {
            // Enum.TryParse is case-sensitive here and also accepts numeric strings, so "3" counts
            // as a scene of this kind; a null name gives false.
            return Enum.TryParse(Convert.ToString(sceneName), out WorldScene _);
        }

        public static bool SceneIsUIScene(string sceneName)
        {
            return Enum.TryParse(Convert.ToString(sceneName), out UIScene _);
        }
    }
}
