/*
 * Plays the part of the Unity player for the simulator's scripts: it names the application,
 * registers the scenes and robot prefabs that would come from Unity's asset files, boots the
 * scripts' load hooks and runs the frame loop until the application quits.
 *
 * Usage: dotnet run --project examples/Player -- -headless -world CuatroParedes
 *            -statusFile logs/sim.status -quitAfter 5
 */
using System;
using System.IO;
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
            // The Windows host always has the user's Documents folder; the world selection lists
            // the custom worlds' folder in it and never creates it. A new HOME on Linux has neither.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create), "BraverexSimPRO", "CustomWorlds"));
            Scenes.Register();
            Assets.Register();
            Prefabs.Register(args);
            EngineLoop.Boot(args, typeof(BraverexFramework).Assembly);
        }
    }
}
