/*
 * One entry of a robot's module list: which module it names and whether that module is loaded.
 * BraverexFramework holds the list and hands it to BraverexManager, whose Startup applies it; the
 * world editor's module toggles edit the same two fields.
 */
using System;

namespace Braverex.Simulator
{
    [Serializable]
    public class ModuleConfig
    {
        public BraverexSimContext.ModuleEnum moduleName;

        /// <summary>
        /// False keeps the named module from starting on the robot.
        /// </summary>
        public bool loadModule;
    }
}
