/*
 * A robot module. Each one starts itself with the robot's BraverexManager and is shut down by it
 * (BraverexManager.Shutdown) as well as, for most, by its own OnDestroy, so Shutdown may run more
 * than once.
 */
using Braverex.Manager;

namespace Braverex.Modules
{
    public interface IModule
    {
        string GetModuleInfo();

        string GetModuleVersion();

        void Startup(BraverexManager manager);

        void Shutdown();
    }
}
