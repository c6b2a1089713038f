/*
 * Exercises the simulator port's pose and load commands on a player running in this process,
 * checking both the messages it sends back and the objects in the scene. Each test boots a world,
 * sends commands over a WsClient, and advances the simulation with Step. Step sends STEP and
 * gathers every message until STEP-COMPLETE, so a command sent just before a Step is answered
 * within that step's messages. PlayWorld writes a custom world into HOME before booting it, and
 * the player is released in Dispose. Client positions are given in centimetres, while
 * STEP-COMPLETE reports metres.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Braverex.Simulator.Modules;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;
using static Braverex.Tests.WsClient;

namespace Braverex.Tests
{
    /// <summary>
    /// The simulator port's pose and load commands: robot and object locations, loading and
    /// unloading. The player runs in this process; the custom world file is written into its
    /// temporary HOME.
    /// </summary>
    public class SimCommandTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test boots and disposes
        /// its own player.
        /// </summary>
        private readonly InProcessPlayer _player = new InProcessPlayer();

        public void Dispose()
        {
            _player.Dispose();
        }

        /// <summary>
        /// Contents values arrive as strings. They are parsed with the invariant culture so that a
        /// value such as "-0.5" reads the same whatever the machine's locale; a missing key leaves
        /// null, which float.Parse rejects.
        /// </summary>
        private static float F(JObject status, string key) => float.Parse((string)status["contents"][key], CultureInfo.InvariantCulture);

        private static string Id(JObject status, string key = "id") => (string)status["contents"][key];

        /// <summary>
        /// On 8 × 4 cells of 0.5 m: an AGV (robot 0, which has no ItemLoadController) and a
        /// default robot (robot 1) in cell (1, 1) facing +x, boxes named "Crate" and "crate", a
        /// load zone in cell (3, 1) and an unload zone in cell (5, 1).
        /// </summary>
        private void PlayWorld()
        {
            string path = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "loads.json");
            // Coords are cell indices on the 8 × 4 floor. The two spawners give robot 0 (the AGV)
            // and robot 1, in that order, which is what the GetChild(1) lookup in the load test
            // relies on.
            File.WriteAllText(path, JsonConvert.SerializeObject(new
            {
                Version = 1,
                Robots = new[] { "Default" },
                FloorType = "WOOD",
                FloorSize = new[] { 8, 4 },
                WorldObjectElements = new[]
                {
                    new { Id = "BOX", Name = "Crate", Material = "BLUE", PropertyValue = "", Coords = new[] { 2, 3 }, Rotation = 0 },
                    new { Id = "BOX", Name = "crate", Material = "RED", PropertyValue = "", Coords = new[] { 4, 3 }, Rotation = 0 }
                },
                SpawnerElements = new[]
                {
                    new { Id = "SPAWNER", Coords = new[] { 1, 3 }, Tier = 0, Rotation = 0, Robot = "AGV" },
                    new { Id = "SPAWNER", Coords = new[] { 1, 1 }, Tier = 0, Rotation = 90, Robot = "" }
                },
                SpecialZoneElements = new[]
                {
                    new { Id = "LOAD_ZONE", PropertyValue = "LOAD", Visible = true, Coords = new[] { 3, 1 } },
                    new { Id = "LOAD_ZONE", PropertyValue = "UNLOAD", Visible = true, Coords = new[] { 5, 1 } }
                }
            }));
            // The custom world file is handed to the boot next to the base world.
            _player.Boot("CuatroParedes", "-customWorld", path);
            _player.Frames(3);
        }

        /// <summary>Sends STEP and runs frames until its STEP-COMPLETE; returns what came until then.</summary>
        private List<JObject> Step(WsClient sim, object parameters)
        {
            // The STEP goes out first; FramesUntil then runs frames and drains the messages of
            // each frame until one of them is STEP-COMPLETE, so the returned list holds everything
            // reported during the step.
            sim.Command("STEP", parameters);
            List<JObject> got = new List<JObject>();
            _player.FramesUntil(() =>
            {
                got.AddRange(sim.Drain(0));
                return got.Any(s => WsClient.Name(s) == "STEP-COMPLETE");
            });
            return got;
        }

        private static string Point(float x, float y, float z) => JsonConvert.SerializeObject(new { X = x, Y = y, Z = z });

        private static Dictionary<string, string> ObjectPose(string id, string position, string rotation) =>
            new Dictionary<string, string> { ["object-id"] = id, ["position"] = position, ["rotation"] = rotation };

        [Fact]
        public void SimLocationSetPlacesTheRobotKeepingItsTurnAndStopsItsMotors()
        {
            _player.Boot("CuatroParedes");
            _player.Frames(3);
            using WsClient sim = _player.Sim();
            // Turning in place.
            Step(sim, new { ticks = "20", lspeed = "50", rspeed = "-50" });
            // A one-tick step is enough to get a fresh pose. The yaw must be clear of 0 so that a
            // kept rotation can be told apart from one reset to 0.
            float yaw = F(Named(Step(sim, new { ticks = "1" }), "SIM-LOCATION").Last(), "ry");
            Assert.InRange(yaw, 1f, 359f);

            // Client units are centimetres; "{}" keeps the rotation.
            sim.Command("SIM-LOCATION-SET", new { id = "0", position = Point(-50f, 0f, 50f), rotation = "{}" });
            // No speeds are given here, so only the earlier set can have stopped the turning
            // motors. The last pose still matching the set position and the old yaw after 20 ticks
            // shows the robot stayed put.
            List<JObject> got = Step(sim, new { ticks = "20" });
            JObject pose = Named(got, "SIM-LOCATION").Last();
            Assert.Equal(("0", -50f, 50f, yaw), (Id(pose), F(pose, "tx"), F(pose, "tz"), F(pose, "ry")));
            JObject done = Named(got, "STEP-COMPLETE").Single();
            // The same pose in STEP-COMPLETE is in metres: -50 cm becomes -0.5.
            Assert.Equal((-0.5f, 0.5f), (F(done, "x"), F(done, "z")));
            // One SIM-LOCATION per tick: 20 ticks give 20 reports.
            Assert.Equal(20, Named(got, "SIM-LOCATION").Count);
        }

        [Fact]
        public void SimObjectLocationSetMovesAnObjectAndReportsChangedObjectsAndAllOnTheHeartbeat()
        {
            PlayWorld();
            using WsClient sim = _player.Sim();
            // The first report (at 100 ms) has every object; duplicate names are numbered.
            List<JObject> first = Named(Step(sim, new { ticks = "5" }), "SIM-OBJECT-LOCATION");
            // Both names upper-case to CRATE, so one of them takes the -01 suffix. Sorting the ids
            // makes the check independent of the order in which the reports arrive.
            Assert.Equal(new[] { "CRATE", "CRATE-01" }, first.Select(s => Id(s, "object-id")).OrderBy(k => k));

            // Ids match in any case; the rotation turns the object's RotationPivot.
            sim.Command("SIM-OBJECT-LOCATION-SET", ObjectPose("crate-01", Point(100f, 0f, 50f), Point(0f, -90f, 0f)));
            // Single: within these 5 ticks only the moved object is reported.
            JObject moved = Named(Step(sim, new { ticks = "5" }), "SIM-OBJECT-LOCATION").Single();
            // The -90° yaw comes back as 270°, and the position in centimetres is echoed
            // unchanged.
            Assert.Equal(("CRATE-01", 100f, 0f, 50f, 270f), (Id(moved, "object-id"), F(moved, "tx"), F(moved, "ty"), F(moved, "tz"), F(moved, "ry")));
            // In the scene the same move is 1, 0, 0.5 m; the rotation lands on the RotationPivot
            // child, not on the object's own transform.
            Assert.Contains(GameObject.FindGameObjectsWithTag("Interactable"), o => o.transform.position == new Vector3(1f, 0f, 0.5f)
                && Mathf.Approximately(o.transform.Find("PositionPivot/RotationPivot").eulerAngles.y, 270f));

            // Nothing moves until the heartbeat at 1 s resends both.
            List<JObject> beat = Named(Step(sim, new { ticks = "45" }), "SIM-OBJECT-LOCATION");
            // The first report came after 5 ticks at 100 ms, which makes a tick 20 ms. The steps
            // here add up to 5 + 5 + 45 = 55 ticks, or 1.1 s, which passes the 1 s heartbeat.
            Assert.Equal(new[] { "CRATE", "CRATE-01" }, beat.Select(s => Id(s, "object-id")).OrderBy(k => k));
        }

        [Fact]
        public void ARobotLoadsInALoadZoneAndUnloadsInAnUnloadZone()
        {
            PlayWorld();
            using WsClient sim = _player.Sim();
            // Child 1 is robot 1, the default robot from the second spawner.
            GameObject robot = GameObject.Find("SpawnedRobots").transform.GetChild(1).gameObject;
            ItemLoadController loader = robot.GetComponent<ItemLoadController>();

            // Outside a zone nothing is loaded. Robot 1 is reported although robot 0 before it
            // has no ItemLoadController.
            sim.Command("SIM-LOAD-ITEM", new { id = "1" });
            // Robot 1 outside any zone answers loaded False.
            JObject status = Named(Step(sim, new { ticks = "1" }), "SIM-LOADED-ITEM").Single();
            Assert.Equal(("1", "False"), (Id(status), (string)status["contents"]["loaded"]));

            // In the load zone the box comes onto the platform, held by its joint.
            sim.Command("SIM-LOCATION-SET", new { id = "1", position = Point(175f, 0f, 75f), rotation = "{}" });
            // One tick lets the new pose take effect before the load command.
            Step(sim, new { ticks = "1" });
            // 175, 75 cm is 1.75, 0.75 m, that is 3.5 and 1.5 cells of 0.5 m, so within cell (3,
            // 1), the load zone. The unload sent with the load in the same step leaves the box
            // loaded, as the True below shows.
            sim.Command("SIM-LOAD-ITEM", new { id = "1" });
            sim.Command("SIM-UNLOAD-ITEM", new { id = "1" });
            status = Named(Step(sim, new { ticks = "1" }), "SIM-LOADED-ITEM").Single();
            Assert.Equal("True", (string)status["contents"]["loaded"]);
            GameObject box = loader.GetLoadedObject();
            // The box is held by a FixedJoint whose connected body is the platform's rigidbody.
            Assert.Equal(loader.LoadPlatformRigidBody, box.GetComponent<FixedJoint>().connectedBody);

            // It rides along to the unload zone, where it is unloaded.
            sim.Command("SIM-LOCATION-SET", new { id = "1", position = Point(275f, 0f, 75f), rotation = "{}" });
            Step(sim, new { ticks = "1" });
            // After the move to 275, 75 cm (cell (5, 1), the unload zone), the box still sits 0.12
            // m above the robot's origin, so it moved with the robot.
            Assert.True(Vector3.Distance(robot.transform.position + new Vector3(0f, 0.12f, 0f), box.transform.position) < 1e-5f);
            sim.Command("SIM-UNLOAD-ITEM", new { id = "1" });
            // This step runs the unload; the following step is the one from which the loaded
            // status is read.
            Step(sim, new { ticks = "1" });
            status = Named(Step(sim, new { ticks = "1" }), "SIM-LOADED-ITEM").Single();
            Assert.Equal("False", (string)status["contents"]["loaded"]);
            // Unity's == treats a destroyed object as null, so this shows the unloaded box was
            // destroyed.
            Assert.True(box == null);
        }

        [Fact]
        public void UnknownRobotIdsAreLoggedErrorsAndUnknownObjectIdsAreIgnored()
        {
            List<string> log = new List<string>();
            // Every log message is captured. The list is locked here and when it is read below.
            Application.LogCallback keep = (message, stack, type) => { lock (log) log.Add(message); };
            Application.logMessageReceived += keep;
            try
            {
                _player.Boot("CuatroParedes");
                _player.Frames(3);
                using WsClient sim = _player.Sim();
                // The last argument is the command id, which appears in the log text as "[id=1,
                // name=…]" and is matched below.
                sim.Command("SIM-LOCATION-SET", new { id = "7", position = Point(0f, 0f, 0f), rotation = "{}" }, 1);
                sim.Command("SIM-LOAD-ITEM", new { id = "7" }, 2);
                sim.Command("SIM-UNLOAD-ITEM", new { id = "7" }, 3);
                sim.Command("SIM-OBJECT-LOCATION-SET", ObjectPose("NOPE", "{}", "{}"), 4);
                // Even with four failing commands, the step completes exactly once.
                Assert.Single(Named(Step(sim, new { ticks = "1" }), "STEP-COMPLETE"));
                lock (log)
                {
                    foreach (string command in new[] { "[id=1, name=SIM-LOCATION-SET]", "[id=2, name=SIM-LOAD-ITEM]", "[id=3, name=SIM-UNLOAD-ITEM]" })
                    {
                        // Each of the three robot commands with unknown id 7 logs a
                        // KeyNotFoundException naming that command.
                        Assert.Contains(log, m => m.Contains(command) && m.Contains("KeyNotFoundException"));
                    }
                    // The unknown object id leaves no log line at all.
                    Assert.DoesNotContain(log, m => m.Contains("SIM-OBJECT-LOCATION-SET"));
                }
            }
            finally
            {
                // Unsubscribing in finally removes the handler from the static event even when an
                // assertion throws.
                Application.logMessageReceived -= keep;
            }
        }
    }
}
