using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Braverex.Simulator;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// The player run in this process, for worlds whose results show only in the objects: HOME in
    /// a temporary folder, free ports, frames run by the test. Disposing resets the engine, puts
    /// back the simulator's static context and HOME, and deletes the folder.
    /// </summary>
    public sealed class InProcessPlayer : IDisposable
    {
        private readonly string _home = Directory.CreateTempSubdirectory("braverex-").FullName;
        private readonly string _oldHome = Environment.GetEnvironmentVariable("HOME");
        private readonly Dictionary<PropertyInfo, object> _context = typeof(BraverexSimContext)
            .GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.CanWrite)
            .ToDictionary(p => p, p => p.GetValue(null));

        public int SimPort { get; private set; }

        public int RobotPort { get; private set; }

        public InProcessPlayer()
        {
            Environment.SetEnvironmentVariable("HOME", _home);
        }

        /// <summary>
        /// Boots the player as its Main does with these arguments. The bootstrapper reads the
        /// process's own arguments once per process, so its guard is re-armed and the arguments
        /// are parsed again here.
        /// </summary>
        public void Boot(string world, params string[] flags)
        {
            BootWith(new[] { "-headless", "-world", world }.Concat(flags));
        }

        /// <summary>
        /// Boots without -headless, as a user starts the player: frames run in real time. Without
        /// a world the player stays in its first scene, the main menu.
        /// </summary>
        public void BootWindowed(string world, params string[] flags)
        {
            BootWith((world == null ? new string[0] : new[] { "-world", world }).Concat(flags));
        }

        private void BootWith(IEnumerable<string> options)
        {
            EngineLoop.Reset();
            SimPort = PlayerRun.FreePort();
            RobotPort = PlayerRun.FreePort();
            string[] args = options.Concat(new[] { "-port", RobotPort.ToString(), "-simPort", SimPort.ToString() }).ToArray();
            typeof(HeadlessBootstrapper).GetField("_initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Player.Program.Boot(args);
            HeadlessBootstrapper.ParseCommandLineArguments(args);
            HeadlessBootstrapper.ApplyDeterminismAndPerformanceSettings();
            HeadlessBootstrapper.EnsureRunnerExists();
        }

        public void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                EngineLoop.Frame();
            }
        }

        /// <summary>Runs frames (letting the sockets deliver) until the condition holds.</summary>
        public void FramesUntil(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < 20000, "the condition did not come true");
                EngineLoop.Frame();
                Thread.Yield();
            }
        }

        /// <summary>Runs frames until the client gets a status of that name.</summary>
        public JObject Await(WsClient client, string name)
        {
            JObject status = null;
            FramesUntil(() =>
            {
                try
                {
                    status = client.Expect(name, 5);
                    return true;
                }
                catch (TimeoutException)
                {
                    return false;
                }
            });
            return status;
        }

        /// <summary>Runs frames until the robot port takes a connection; the password is the caller's.</summary>
        public WsClient ConnectRobot()
        {
            WsClient robot = null;
            FramesUntil(() =>
            {
                try
                {
                    robot = new WsClient(RobotPort);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            });
            Thread.Sleep(200);
            return robot;
        }

        /// <summary>Connects to the simulator port as a controller does.</summary>
        public WsClient Sim()
        {
            WsClient sim = new WsClient(SimPort);
            Thread.Sleep(200);
            sim.Send("PASSWORD: REMOTE-SIM");
            return sim;
        }

        /// <summary>Sends STEP and runs frames until its STEP-COMPLETE comes; returns its contents.</summary>
        public JObject Step(WsClient sim, object parameters)
        {
            sim.Command("STEP", parameters);
            JObject done = null;
            FramesUntil(() => (done = sim.Drain(0).LastOrDefault(s => WsClient.Name(s) == "STEP-COMPLETE")) != null);
            return (JObject)done["contents"];
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            foreach (KeyValuePair<PropertyInfo, object> p in _context)
            {
                p.Key.SetValue(null, p.Value);
            }
            Environment.SetEnvironmentVariable("HOME", _oldHome);
            Directory.Delete(_home, true);
        }
    }
}
