/*
 * Plays the part of the Unity player for the simulator's scripts: it names the application,
 * registers the scenes and robot prefabs that would come from Unity's asset files, boots the
 * scripts' load hooks and runs the frame loop until the application quits.
 *
 * Usage: dotnet run --project examples/Player -- -headless -world CuatroParedes
 *            -statusFile logs/sim.status -quitAfter 5
 */
using Braverex;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Boot(args);
            return EngineLoop.Run();
        }

        /// <summary>Registers the content and boots; the caller runs the frames.</summary>
        public static void Boot(string[] args)
        {
            Application.companyName = "Braverex";
            Application.productName = "BraverexSim";
            Scenes.Register();
            Assets.Register();
            Prefabs.Register(args);
            EngineLoop.Boot(args, typeof(BraverexFramework).Assembly);
        }
    }
}
