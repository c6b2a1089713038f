/*
 * The items a robot can load at a load zone and unload at an unload zone; NONE is the empty load.
 */
namespace Braverex.Simulator.Scenes.Objects
{
    public enum LoadableItem
    {
        NONE,
        BOX
    }
}
