/*
 * Binds a button to a callback with a fixed argument and clears its earlier listeners first, so a
 * reused button fires only the latest binding.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Braverex.Simulator.Scenes
{
    public static class WorldButtonExtension
    {
        // This function extends Button's EventListener method so that we can pass custom parameters to it
        // https://answers.unity.com/questions/1195542/pass-parameter-from-ui-button.html
        public static void AddEventListener<T>(this Button btn, T param, Action<T> OnClick)
        {
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() => { OnClick(param); });
        }
    }
}
