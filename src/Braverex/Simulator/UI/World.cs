/*
 * One built-in world of the world selection: the scene it loads, its name and icon, the
 * localization key of its description (empty for none), the editor templates it can be opened as
 * (empty when it cannot be edited), and whether it is shown at all. A value type, so marking a
 * copy disabled leaves the selector's list as it was.
 */
using System;
using System.Collections.Generic;
using Braverex.Simulator.Scenes;
using UnityEngine;

namespace Braverex.Simulator.UI
{
    [Serializable]
    public struct World
    {
        public string WorldName;
        public SceneLoader.WorldScene Scene;
        public Sprite Icon;
        public string DescriptionId;
        public List<string> Templates;
        public bool Enabled;
    }
}
