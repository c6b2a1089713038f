/*
 * Checks where each world that places objects, robots or pedestrians puts them, using the player
 * that runs inside this test process. Most tests boot a world with -staticWorld and assert exact
 * placements. They then boot it again with -randomMode and a few fixed seeds, and assert that each
 * placement stays inside its zone and, where seeds are given, that the seeds yield more than one
 * layout. Run and Play boot, wait three frames, open a simulator client and step. G looks objects
 * up by path, and F reads a number from the returned status.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Braverex.Modules;
using Braverex.Simulator.Scenes.Objects;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// The worlds whose controllers place objects, robots and pedestrians. The player runs in this
    /// process: the robot's pose comes from STEP-COMPLETE on the simulator port, the rest from the
    /// objects of the loaded world.
    /// </summary>
    public class ObjectWorldTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test boots its own player, and
        /// Dispose below releases it when the test ends.
        /// </summary>
        private readonly InProcessPlayer _player = new InProcessPlayer();

        public void Dispose()
        {
            _player.Dispose();
        }

        /// <summary>
        /// GameObject.Find takes a name or a slash-separated path and returns null when no active
        /// object matches, which the Assert.Null checks below rely on.
        /// </summary>
        private static GameObject G(string path) => GameObject.Find(path);

        /// <summary>
        /// Takes the key straight from the object it is given and parses its string value with the
        /// invariant culture, so a decimal point reads the same whatever the machine's locale; a
        /// missing key gives null and float.Parse throws.
        /// </summary>
        private static float F(JObject contents, string key) => float.Parse((string)contents[key], CultureInfo.InvariantCulture);

        /// <summary>Boots on a world, lets its layout be applied and steps; returns the STEP-COMPLETE.</summary>
        private JObject Run(string world, int ticks, params string[] flags)
        {
            _player.Boot(world, flags);
            _player.Frames(3);
            using WsClient sim = _player.Sim();
            // The using declaration closes sim when Run returns, after Step has produced its
            // STEP-COMPLETE; ticks is sent as a string, like every parameter in these tests.
            return _player.Step(sim, new { ticks = ticks.ToString() });
        }

        /// <summary>
        /// One tick is enough to get a STEP-COMPLETE with the robot's pose; the layout checks need
        /// no more simulated time.
        /// </summary>
        private JObject Play(string world, params string[] flags) => Run(world, 1, flags);

        /// <summary>
        /// A tolerance of 1e-4 world units, used instead of exact equality for placed positions.
        /// </summary>
        private static bool Near(Vector3 a, Vector3 b) => Vector3.Distance(a, b) < 1e-4f;

        /// <summary>
        /// Compares only x and z, edges included, so height never matters: a point resting on or
        /// above a flat zone counts as inside its renderer's bounds.
        /// </summary>
        private static bool Inside(Bounds zone, Vector3 p) => p.x >= zone.min.x && p.x <= zone.max.x && p.z >= zone.min.z && p.z <= zone.max.z;

        [Fact]
        public void MazeRespawnsRobotInASpawnZoneAndSpreadsObstaclesFromTheSeed()
        {
            // Fixed mode: the first configuration, its first spawn zone, both obstacles in the
            // first obstacle zone's centre.
            JObject pose = Play("Laberinto", "-staticWorld");
            Assert.NotNull(G("Terrain/MazeConfig1(Clone)"));
            // The tuple compares the three floats exactly, so the fixed spawn must come out at
            // precisely x -1, z -1.1 and yaw 0.
            Assert.Equal((-1f, -1.1f, 0f), (F(pose, "x"), F(pose, "z"), F(pose, "yaw")));
            // Assert.Equal on Vector3 goes through Vector3.Equals, which compares components
            // exactly, unlike the == operator with its small tolerance.
            Assert.Equal(new Vector3(-1f, 0f, 0f), G("Obstacle1").transform.position);
            Assert.Equal(new Vector3(-1f, 0f, 0f), G("Obstacle2").transform.position);
            Assert.Equal(new Vector3(0f, 0f, 1.1f), G("Goal").transform.position);
            Assert.NotNull(G("InteractableObjects/Cone"));
            // The camera turns to the spawner's yaw plus 45 degrees and looks at it.
            Transform camera = G("Main Camera").transform;
            // Precision 3 rounds both sides to three decimals; the robot's yaw above is 0, so the
            // camera ends at 45.
            Assert.Equal(45f, camera.eulerAngles.y, 3);
            // For two unit vectors the cross product's length is the sine of the angle between
            // them, so a value under 1e-4 puts the camera's forward on the line to the spawn point
            // (-1, 0, -1.1).
            Assert.True(Vector3.Cross(camera.forward, (new Vector3(-1f, 0f, -1.1f) - camera.position).normalized).magnitude < 1e-4f);

            HashSet<string> configs = new HashSet<string>();
            HashSet<string> obstacleZones = new HashSet<string>();
            // Seeds 1 to 6 are fixed so the counts at the end are repeatable; each run must still
            // land in exactly one zone of each kind.
            for (int seed = 1; seed <= 6; seed++)
            {
                pose = Play("Laberinto", "-randomMode", "-seed", seed.ToString());
                // Single fails unless exactly one configuration sits under Terrain.
                Transform config = G("Terrain").transform.Cast<Transform>().Single(t => t.name.StartsWith("MazeConfig"));
                configs.Add(config.name);
                // The spawn zone is found by matching its x and z to the pose with
                // Mathf.Approximately; Single fails if the robot stands on no zone's position or
                // two zones share it.
                Transform zone = config.Find("SpawnSpawners").Cast<Transform>()
                    .Single(z => Mathf.Approximately(z.position.x, F(pose, "x")) && Mathf.Approximately(z.position.z, F(pose, "z")));
                // The robot also takes that zone's yaw, compared to three decimals.
                Assert.Equal(zone.eulerAngles.y, F(pose, "yaw"), 3);
                foreach (string obstacle in new[] { "Obstacle1", "Obstacle2" })
                {
                    // Each obstacle has to fall inside exactly one obstacle zone's renderer
                    // bounds, checked on x and z only by Inside.
                    Transform inZone = config.Find("ObstacleSpawners").Cast<Transform>()
                        .Single(z => Inside(z.GetComponent<Renderer>().bounds, G(obstacle).transform.position));
                    obstacleZones.Add(inZone.name);
                }
            }
            // Across the six seeds both configurations and exactly three distinct obstacle zone
            // names must turn up; any change in how the seeds draw can move these counts.
            Assert.Equal(2, configs.Count);
            Assert.Equal(3, obstacleZones.Count);
        }

        /// <summary>
        /// Boxes come back in hierarchy order under InteractableObjects, so boxes[i] below is the
        /// i-th box child; other children are left out by the name prefix.
        /// </summary>
        private static List<Transform> Boxes() => G("InteractableObjects").transform.Cast<Transform>().Where(t => t.name.StartsWith("ArUcoBox")).ToList();

        [Fact]
        public void BoxesArUcosSpawnsBoxesWithTagIdsFromTheDeliveryZones()
        {
            // Fixed mode: the robot 3.5 m in from the south wall, the markers just inside the
            // north wall, a box at each area's centre with ids 0, 1, 2 on both its tags.
            JObject pose = Play("BoxesArUcos", "-staticWorld");
            Assert.Equal(1f, F(pose, "x"), 4);
            Assert.Equal(2.43f, G("ArUco1").transform.position.x, 4);
            List<Transform> boxes = Boxes();
            // Distinct().Single() fails if the tags of one box disagree or it has none; the
            // sequence must then read 0, 1, 2 in child order.
            Assert.Equal(new[] { 0, 1, 2 }, boxes.Select(b => b.GetComponentsInChildren<Tag>().Select(t => t.Id).Distinct().Single()));
            Assert.Equal(new Vector3(1.6f, 0f, 0f), boxes[1].position);
            // After the layout is applied, BoxArea1 no longer resolves, so G returns null for it.
            Assert.Null(G("BoxArea1"));

            // Random mode: distinct ids drawn from the zones' 0 to 5, each box inside its area,
            // and each marker moved with its zone.
            HashSet<string> drawn = new HashSet<string>();
            foreach (string seed in new[] { "1", "2", "3" })
            {
                Play("BoxesArUcos", "-randomMode", "-seed", seed);
                // Only the first Tag of each box is read here; the fixed-mode check above covers
                // the agreement of both tags.
                int[] ids = Boxes().Select(b => b.GetComponentInChildren<Tag>().Id).ToArray();
                Assert.Equal(3, ids.Distinct().Count());
                // InRange is inclusive, so ids 0 and 5 both pass.
                Assert.All(ids, id => Assert.InRange(id, 0, 5));
                // The ids are joined in box order, e.g. 4, 0, 2 as "4,0,2", so two seeds count as
                // different whenever any position differs.
                drawn.Add(string.Join(",", ids));
                for (int i = 0; i < 3; i++)
                {
                    // Marker i must share delivery zone i's z exactly, which is how a marker that
                    // moved with its zone shows up.
                    Assert.Equal(G("ArUco" + i).transform.position.z, G("DeliveryZone" + i).transform.position.z);
                    // 1.45 to 1.75 is 1.6 ± 0.15, the span around the area centre seen in fixed
                    // mode; Boxes() is called again on each pass.
                    Assert.InRange(Boxes()[i].position.x, 1.45f, 1.75f);
                }
            }
            // Each of the three seeds must draw a different triple.
            Assert.Equal(3, drawn.Count);
        }

        [Fact]
        public void BoxPusherLoadsTheBoxItDrivesIntoAndAResetDropsIt()
        {
            _player.Boot("BoxesArUcos", "-staticWorld");
            _player.Frames(3);
            using WsClient sim = _player.Sim();
            // The robot is taken as SpawnedRobots' first child, and its BoxPusherModule is read
            // directly.
            GameObject robot = G("SpawnedRobots").transform.GetChild(0).gameObject;
            BoxPusherModule pusher = robot.GetComponent<BoxPusherModule>();
            Assert.True(G("SpawnedRobots/Braverex(Clone)/body/pusher").activeSelf);
            Assert.True(G("SpawnedRobots/Braverex(Clone)/body/pusher_objects").activeSelf);
            // The loaded id starts at -1, and the reset at the end must bring it back to -1.
            Assert.Equal(-1, pusher.LoadedBoxID);

            // The middle box (id 1) lies 0.6 m straight ahead.
            JObject pose = _player.Step(sim, new { ticks = "150", lspeed = "60", rspeed = "60" });
            // 150 ticks at 60 on both wheels bring the robot from x 1 to between 1.4 and 1.7,
            // where the box ahead is.
            Assert.InRange(F(pose, "x"), 1.4f, 1.7f);
            Assert.Equal(1, pusher.LoadedBoxID);
            Transform plane = robot.transform.Find("body/pusher_boxes/object_plane");
            Assert.Equal("ArUcoBox(Clone)", plane.GetChild(0).name);
            // The box is kinematic, so physics no longer moves it on its own while it sits on the
            // plane.
            Assert.True(plane.GetChild(0).GetComponent<Rigidbody>().isKinematic);

            sim.Command("RESET-SIM");
            // The player runs in this process, so each poll pumps one EngineLoop frame so that the
            // reset can take effect; Until allows up to 10 s, sleeping 20 ms between polls.
            Assert.True(PlayerRun.Until(() =>
            {
                EngineLoop.Frame();
                return pusher.LoadedBoxID == -1;
            }, 10000), "the reset kept the box");
        }

        [Fact]
        public void RecyclingFillsAreasFromThePoolAndShufflesPanels()
        {
            // The phone's blob tracking and object detection scan each second: they see the green
            // bottle 1 m ahead.
            _player.Boot("Reciclaje", "-staticWorld");
            _player.Frames(3);
            using WsClient robot = _player.ConnectRobot();
            // The robot client sends the raw PASSWORD line itself and must get LOCKSTEP-STATUS
            // before any step.
            robot.Send("PASSWORD");
            _player.Await(robot, "LOCKSTEP-STATUS");
            // The block closes the simulator client once its 50 ticks are done; the detection is
            // then read from the robot client.
            using (WsClient sim = _player.Sim())
            {
                _player.Step(sim, new { ticks = "50" });
            }
            // Only the message's contents are kept; both its id and its label must name the
            // bottle.
            JObject detected = (JObject)_player.Await(robot, "DETECTED_OBJECT")["contents"];
            Assert.Equal(("BOTTLE", "Bottle"), ((string)detected["id"], (string)detected["label"]));
            Transform[] waste = G("InteractableObjects").transform.Cast<Transform>().ToArray();
            Assert.Equal(new[] { "Can(Clone)", "Bottle(Clone)", "Can(Clone)" }, waste.Select(w => w.name));
            Assert.Equal(new Vector3(1f, 0f, 0f), waste[2].position);
            Assert.Null(G("WasteArea0"));
            // A non-zero size for the green blob means it was found; GetComponentInChildren takes
            // the first BlobTrackingModule under SpawnedRobots.
            Assert.True(G("SpawnedRobots").GetComponentInChildren<BlobTrackingModule>().greenBlob.GetSize() > 0);

            HashSet<string> panels = new HashSet<string>();
            foreach (string seed in new[] { "1", "2", "3", "4" })
            {
                Play("Reciclaje", "-randomMode", "-seed", seed);
                waste = G("InteractableObjects").transform.Cast<Transform>().ToArray();
                // The pool of two empties after two areas, so those two hold one of each.
                Assert.Equal(new[] { "Bottle(Clone)", "Can(Clone)" }, waste.Take(2).Select(w => w.name).OrderBy(n => n));
                for (int i = 0; i < 3; i++)
                {
                    // i − 1.25 to i − 0.75 puts object i within 0.25 of x −1, 0 and 1 for i = 0,
                    // 1, 2, so child order follows increasing x.
                    Assert.InRange(waste[i].position.x, i - 1.25f, i - 0.75f);
                    Assert.InRange(waste[i].position.z, -0.25f, 0.25f);
                }
                float[] x = Enumerable.Range(0, 3).Select(i => G("Panel" + i).transform.position.x).ToArray();
                // Sorted, the panel x values must be exactly −1, 0, 1: the panels keep their three
                // slots and only change order.
                Assert.Equal(new[] { -1f, 0f, 1f }, x.OrderBy(v => v));
                // The unsorted order is recorded, so the set grows only when seeds order the
                // panels differently.
                panels.Add(string.Join(",", x));
            }
            // More than one order is required among four seeds; some seeds may repeat another's
            // order.
            Assert.True(panels.Count > 1);
        }

        [Fact]
        public void ColourNavigationDropsCylindersInDistinctZonesAndShufflesGoals()
        {
            // The phone's blob tracking sees the green cylinder, straight ahead.
            Run("EleColors", 50, "-staticWorld");
            Assert.Equal(new Vector3(-1f, 0f, 0.5f), G("RedCylinder").transform.position);
            Assert.Equal(new Vector3(0f, 0.8f, 1.45f), G("QRGoal0").transform.position);
            Assert.True(G("SpawnedRobots").GetComponentInChildren<BlobTrackingModule>().greenBlob.GetSize() > 0);

            HashSet<string> goals = new HashSet<string>();
            foreach (string seed in new[] { "1", "2", "3", "4" })
            {
                Play("EleColors", "-randomMode", "-seed", seed);
                // Bounds of the four candidate zones, indexed 0 to 3 by name.
                Bounds[] zones = Enumerable.Range(0, 4).Select(i => G("CylinderZone" + i).GetComponent<Renderer>().bounds).ToArray();
                // For each colour, the index of the first zone whose x–z bounds hold its cylinder,
                // or −1 from FindIndex when none does.
                int[] used = new[] { "Red", "Green", "Blue" }
                    .Select(c => Array.FindIndex(zones, z => Inside(z, G(c + "Cylinder").transform.position))).ToArray();
                Assert.DoesNotContain(-1, used);
                // Three distinct indices out of four zones: no two cylinders share a zone and one
                // zone stays empty.
                Assert.Equal(3, used.Distinct().Count());
                // A goal's facing goes with its place: each looks back to the arena's centre.
                for (int i = 0; i < 3; i++)
                {
                    Transform goal = G("QRGoal" + i).transform;
                    // goal.forward is a unit vector, so a dot product of −1 (to three decimals)
                    // with the unit vector from the origin out to the goal means it faces straight
                    // back along that line, without tilt.
                    Assert.Equal(-1f, Vector3.Dot(goal.forward, new Vector3(goal.position.x, 0f, goal.position.z).normalized), 3);
                }
                // Only goal 0's position is recorded; two seeds that place it differently are
                // enough for the check below.
                goals.Add(G("QRGoal0").transform.position.ToString());
            }
            Assert.True(goals.Count > 1);
        }

        [Fact]
        public void OccupiedParkingParksSlowRobotsInBaysByChance()
        {
            Play("AparcamientoOcupado", "-staticWorld");
            // Single fails unless exactly one object is under InteractableObjects in fixed mode.
            Transform parked = G("InteractableObjects").transform.Cast<Transform>().Single();
            Assert.Equal("SlowBraverex(Clone)", parked.name);
            // Near allows 1e-4 around the expected position, 0.025 height included, and the
            // failure message shows the actual one.
            Assert.True(Near(new Vector3(-0.6f, 0.025f, 0.4f), parked.position), parked.position.ToString());
            Assert.Equal(90f, parked.eulerAngles.y, 3);
            Assert.False(parked.GetComponent<SlowBraverexObjectDetector>().enabled);
            // In fixed mode bay 0 no longer resolves while bay 1 still does.
            Assert.Null(G("ParkingBay0"));
            Assert.NotNull(G("ParkingBay1"));

            HashSet<int> counts = new HashSet<int>();
            foreach (string seed in new[] { "1", "2", "3", "4" })
            {
                Play("AparcamientoOcupado", "-randomMode", "-seed", seed);
                Transform[] robots = G("InteractableObjects").transform.Cast<Transform>().ToArray();
                // Bays 0 to 3 that still resolve count as free; each other bay must hold one
                // robot.
                int free = Enumerable.Range(0, 4).Count(i => G("ParkingBay" + i) != null);
                Assert.Equal(4 - free, robots.Length);
                counts.Add(robots.Length);
            }
            // At least two different robot counts must appear across the four seeds.
            Assert.True(counts.Count > 1);
        }

        [Fact]
        public void PedestrianWalksWhenARobotComesNearAndRespawnsAtTheDespawnTrigger()
        {
            List<string> log = new List<string>();
            // Collects every Unity log message; the lock matches the one the reader below takes.
            Application.LogCallback keep = (message, stack, type) => { lock (log) log.Add(message); };
            // Subscribed before Boot so that messages logged while the world starts are kept; the
            // finally block unsubscribes whatever the outcome.
            Application.logMessageReceived += keep;
            try
            {
                _player.Boot("CarreteraPeatones", "-staticWorld");
                _player.Frames(3);
                using WsClient sim = _player.Sim();
                Pedestrian pedestrian = G("Pedestrian").GetComponent<Pedestrian>();
                // On the crossing zone's floor, 80% along it.
                Vector3 start = pedestrian.transform.position;
                Assert.True(Near(new Vector3(0f, -0.005f, 0.6f), start), start.ToString());
                Assert.True(pedestrian.RobotDetectionSphere.gameObject.activeSelf);

                // The robot drives towards the crossing; the pedestrian waits until its body is
                // within the 1 m sphere.
                JObject pose = null;
                Func<string, bool> logged = text => { lock (log) return log.Any(l => l.Contains(text)); };
                // At most 20 steps of 10 ticks; the loop stops as soon as IsWalking turns true, so
                // pose holds the step that set it off.
                for (int i = 0; i < 20 && !pedestrian.IsWalking; i++)
                {
                    pose = _player.Step(sim, new { ticks = "10", lspeed = "60", rspeed = "60" });
                }
                Assert.True(logged("Pedestrian: saw body and started walking"));
                Assert.InRange(F(pose, "x"), -1.3f, -1f);

                // One tick at speed 0 stops the robot before the pedestrian is followed to its
                // despawn point.
                _player.Step(sim, new { ticks = "1", lspeed = "0", rspeed = "0" });
                // Another 20 × 10 ticks at most, stopping once any log line contains "despawned".
                for (int i = 0; i < 20 && !logged("despawned"); i++)
                {
                    _player.Step(sim, new { ticks = "10" });
                }
                Assert.False(pedestrian.IsWalking);
                // At despawn the pedestrian has stopped walking within 0.1 of z −1.
                Assert.InRange(pedestrian.transform.position.z, -1.1f, -0.9f);
                _player.Step(sim, new { ticks = "50" });
                // 50 ticks later it is back at the exact start position, compared component by
                // component.
                Assert.Equal(start, pedestrian.transform.position);
            }
            finally
            {
                // Removing the handler in finally keeps later tests from writing into this test's
                // list.
                Application.logMessageReceived -= keep;
            }
        }

        [Fact]
        public void SlowRobotDrivesAtTheNearestSignsSpeedWhileItSeesTheRobot()
        {
            // The detector scans every 0.05 s of simulated time.
            Run("CarreteraSlowBraverex", 25, "-staticWorld");
            GameObject slow = G("InteractableObjects/SlowBraverex(Clone)");
            WheelColliderController drive = slow.GetComponent<WheelColliderController>();
            // The 50 sign is the nearest: 50 times 0.65 to 0.8.
            Assert.InRange(drive.LeftWheelControl.TargetBraverexPW, 32, 40);
            // Equal targets on both wheels keep it driving straight.
            Assert.Equal(drive.LeftWheelControl.TargetBraverexPW, drive.RightWheelControl.TargetBraverexPW);
            Assert.True(drive.LeftWheelControl.CurrentRPM > 0f);
            // Spawned at x -0.8, it drives along the road on its wheels.
            Assert.InRange(slow.transform.position.x, -0.78f, -0.7f);

            HashSet<bool> stopped = new HashSet<bool>();
            foreach (string seed in new[] { "1", "2", "3", "4" })
            {
                // Five ticks per seed; only the target speed is checked here, not the distance
                // driven.
                Run("CarreteraSlowBraverex", 5, "-randomMode", "-seed", seed);
                slow = G("InteractableObjects/SlowBraverex(Clone)");
                drive = slow.GetComponent<WheelColliderController>();
                // Whichever sign is nearer the slow robot decides the expected target: 0 for STOP,
                // the 50 range otherwise.
                bool stopNearest = Vector3.Distance(slow.transform.position, G("InteractableObjects/SignSTOP").transform.position)
                                   < Vector3.Distance(slow.transform.position, G("InteractableObjects/Sign50").transform.position);
                if (stopNearest)
                {
                    Assert.Equal(0, drive.LeftWheelControl.TargetBraverexPW);
                }
                else
                {
                    Assert.InRange(drive.LeftWheelControl.TargetBraverexPW, 32, 40);
                }
                stopped.Add(stopNearest);
            }
            // Both outcomes have to occur among the four seeds.
            Assert.Equal(2, stopped.Count);
        }

        [Fact]
        public void CityActivatesTheSpawnerOrInRandomModeTheDummyRobot()
        {
            JObject pose = Play("CiudadSimple", "-staticWorld");
            // In fixed mode the spawner places the robot at x −1.5, z −1.5, and there is no dummy
            // robot.
            Assert.Equal((-1.5f, -1.5f), (F(pose, "x"), F(pose, "z")));
            Assert.Null(G("DummyRobot"));

            pose = Play("CiudadSimple", "-randomMode");
            // With -randomMode and no seed, no robot is spawned, so the STEP-COMPLETE carries no x
            // at all.
            Assert.Null(pose["x"]);
            Assert.NotNull(G("DummyRobot"));
            Assert.Equal(0, G("SpawnedRobots").transform.childCount);
        }
    }
}
