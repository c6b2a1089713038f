/*
 * Drives a robot over the robot port of a headless player process and checks what comes back. Each
 * test starts its own PlayerRun on CuatroParedes, with -realisticPhysics or -robotType AGV in two
 * of them. It connects the robot and simulator clients, sends commands, and lets simulated time
 * pass with sim.Step, whose STEP-COMPLETE gives the tick and pose. The expected values follow a 20
 * ms tick: a 0.5 s move ends at tick 26, and WHEELS timestamps are 20 ms times the tick.
 * WaitForLog on a command's log line shows the command was handled before the test steps.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static Braverex.Tests.WsClient;

namespace Braverex.Tests
{
    /// <summary>
    /// Driving the robot on the robot port of a headless (lockstep) run: wheels, head, LEDs, waits,
    /// the telemetry it reports, the realistic physics path, the AGV and the movement log.
    /// </summary>
    public class RobotDriveTests
    {
        /// <summary>Starts a headless CuatroParedes run; gives the authenticated robot and simulator clients.</summary>
        [Fact]
        public void MoveWithLongTimeRunsUntilTheNextCommandAndZeroStops()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            robot.Command("MOVE", new { lspeed = "60", rspeed = "60", time = "9999999999" });
            // 9999999999 exceeds int.MaxValue, and the player logs the time as 2147483647, that
            // maximum.
            Assert.True(run.WaitForLog("MOVE Left: 60 Right: 60 Time: 2147483647"), run.Log);
            // 100 ticks are 2 s at 20 ms, so at speed 60 the robot covers about 0.4 m, about 0.2 m
            // a second.
            float z = Num(sim.Step(100), "z");
            Assert.InRange(z, 0.38f, 0.42f);
            // Drain returns every status so far, including the WHEELS ones sent during those
            // ticks; the left encoder has passed 350 degrees.
            Assert.Contains(robot.Drain(), s => WsClient.Name(s) == "WHEELS" && Num(s, "wheelPosL") > 350f);

            robot.Command("MOVE", new { lspeed = "0", rspeed = "0", time = "1" });
            Assert.True(run.WaitForLog("MOVE Left: 0 Right: 0"), run.Log);
            // After stopping, 20 more ticks must leave z exactly where it was.
            Assert.Equal(z, Num(sim.Step(20), "z"));
        }

        [Fact]
        public void MoveBlockingAndWaitUnlockAfterTheirSimulatedTimeWhilePaused()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            // 0.5 s is 25 ticks at 20 ms; the unlock arrives without any STEP, so that simulated
            // time passes while the simulator client sits idle.
            robot.Command("MOVE-BLOCKING", new { lspeed = "40", rspeed = "40", time = "0.5", blockid = "7" });
            robot.Expect("UNLOCK-MOVE", where: s => (string)s["contents"]["blockid"] == "7");
            JObject moved = sim.Step(1);
            // 25 ticks of the blocking move plus the one stepped now give tick 26.
            Assert.Equal(26, Num(moved, "tick"));
            Assert.InRange(Num(moved, "z"), 0.06f, 0.075f);

            robot.Command("WAIT-BLOCKING", new { duration = "0.3", blockid = "8" });
            robot.Expect("UNLOCK-WAIT", where: s => (string)s["contents"]["blockid"] == "8");
            robot.Command("WAIT", new { time = "0.1" }, id: 9);
            robot.Expect("UNLOCK-WAIT", where: s => (string)s["contents"]["blockid"] == "9");
            // 26 plus 15 ticks for 0.3 s, 5 for 0.1 s and 1 stepped gives 47; the plain WAIT
            // unlocks with its command id, 9, as the blockid.
            Assert.Equal(47, Num(sim.Step(1), "tick"));
        }

        [Fact]
        public void MoveByDegreesUnlocksOnceTheWheelsTurnedThatFarAfterResetWheels()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            // HIGH makes WHEELS arrive every 100 ms, so the last drained one is recent.
            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "HIGH" });
            robot.Command("MOVE", new { lspeed = "60", rspeed = "60", time = "1" });
            Assert.True(run.WaitForLog("MOVE Left: 60"), run.Log);
            sim.Step(60);

            // The encoders stand at about 400 degrees; RESET-WHEELS zeroes them and the next
            // 90 degrees count from there (50 turns a wheel about 6.4 degrees a tick).
            robot.Command("RESET-WHEELS");
            robot.Command("MOVEBY-DEGREES", new { wheel = "both", degrees = "-90", speed = "50", blockid = "12" });
            robot.Expect("UNLOCK-MOVE", where: s => (string)s["contents"]["blockid"] == "12");
            // 90 degrees at about 6.4 a tick take about 14 ticks; after the MOVE's 60 ticks and
            // this step's 10, the tick lands between 75 and 87.
            Assert.InRange(Num(sim.Step(10), "tick"), 60 + 14 + 1, 60 + 17 + 10);
            JObject wheels = robot.Drain().Last(s => WsClient.Name(s) == "WHEELS");
            // Both encoders read 90 to 105 though degrees was −90: with speed 50 the wheels turned
            // forward the full amount, counted from the reset.
            Assert.InRange(Num(wheels, "wheelPosL"), 90f, 105f);
            Assert.InRange(Num(wheels, "wheelPosR"), 90f, 105f);
            // The wheels have stopped by the time of this status.
            Assert.Equal(0f, Num(wheels, "wheelSpeedL"));

            // A queued turn by negative degrees runs the whole turn too.
            robot.Command("QUEUE-ACTION", new { type = "MOVEBY-DEGREES", wheel = "left", degrees = "-90", speed = "-50", id = "q1" });
            JObject finished = robot.Expect("ACTION-FINISHED");
            // elapsedTicks of 14 to 17 match the 90 / 6.4 ≈ 14 ticks of the blocking turn, though
            // degrees and speed are both negative.
            Assert.InRange(Num(finished, "elapsedTicks"), 14f, 17f);
        }

        [Fact]
        public void PanAndTiltMoveTheHeadAndUnlockWhenItArrivesOrAtOnceWithSpeedZero()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "HIGH" });
            robot.Command("MOVEPAN-BLOCKING", new { pos = "120", speed = "50", blockid = "21" });
            // Each blocking move is awaited before the next is sent, so the two run one after the
            // other and their ticks add up.
            robot.Expect("UNLOCK-PAN", where: s => (string)s["contents"]["blockid"] == "21");
            robot.Command("MOVETILT-BLOCKING", new { pos = "60", speed = "30", blockid = "22" });
            robot.Expect("UNLOCK-TILT", where: s => (string)s["contents"]["blockid"] == "22");
            // 60 degrees at 50 per second, then 30 at 30 per second: 60 and 50 ticks.
            int tick = (int)Num(sim.Step(1), "tick");
            // 60 + 50 ticks of movement, plus 1 to 3 for the step and the hand-over between moves.
            Assert.InRange(tick, 60 + 50 + 1, 60 + 50 + 3);
            // The where filter skips intermediate PAN statuses until one reports exactly 120.
            Assert.Equal(120f, Num(robot.Expect("PAN", where: s => Num(s, "panPos") == 120f), "panPos"));
            Assert.Equal(60f, Num(robot.Expect("TILT", where: s => Num(s, "tiltPos") == 60f), "tiltPos"));

            robot.Command("MOVEPAN-BLOCKING", new { pos = "200", speed = "0", blockid = "23" });
            robot.Expect("UNLOCK-PAN", where: s => (string)s["contents"]["blockid"] == "23");
            robot.Command("MOVETILT", new { pos = "100", speed = "100" });
            robot.Command("MOVEPAN", new { pos = "240", speed = "100" });
            Assert.True(run.WaitForLog("MOVE-PAN Degrees: 60"), run.Log);
            // Exactly 70 ticks after tick: the speed-0 blocking pan and the two non-blocking moves
            // advance no ticks of their own.
            Assert.Equal(tick + 70, Num(sim.Step(70), "tick"));
            // Both targets are reached within those 70 ticks, 1.4 s.
            robot.Expect("TILT", where: s => Num(s, "tiltPos") == 100f);
            robot.Expect("PAN", where: s => Num(s, "panPos") == 240f);
        }

        [Fact]
        public void SetLedColorAddressesTheLedsByNameAllAndOff()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            // The seven LED names that take a colour; Back-C is not among them.
            string[] leds = { "Front-LL", "Front-L", "Front-C", "Front-R", "Front-RR", "Back-R", "Back-L" };
            int id = 1;
            foreach (string led in leds)
            {
                // ids 1 to 9 go to the valid commands and 42 to the bad one, so its log line can
                // be told apart.
                robot.Command("SET-LEDCOLOR", new { led, color = "#FF8000" }, id++);
            }
            robot.Command("SET-LEDCOLOR", new { led = "Front-C", color = "off" }, id++);
            robot.Command("SET-LEDCOLOR", new { led = "all", color = "blue" }, id++);
            robot.Command("SET-LEDCOLOR", new { led = "Back-C", color = "red" }, 42);
            // The wait returns once a failing SET-LEDCOLOR line is logged; the checks below tie it
            // to id 42 and a missing-key error.
            Assert.True(run.WaitForLog("name=SET-LEDCOLOR"), run.Log);
            Assert.Contains("[id=42, name=SET-LEDCOLOR]", run.Log);
            Assert.Contains("The given key 'Back-C' was not present", run.Log);
            // Exactly one such line: the nine other commands, off and all included, raised none.
            Assert.Single(run.Log.Split('\n'), l => l.Contains("name=SET-LEDCOLOR"));
        }

        [Fact]
        public void TelemetryFollowsTheFrequencyModeAndAnUnknownModeIsLoggedAndIgnored()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            robot.Command("MOVE", new { lspeed = "30", rspeed = "30", time = "9999999999" });
            Assert.True(run.WaitForLog("MOVE Left: 30"), run.Log);
            // 60 ticks cover 20 to 1200 ms.
            sim.Step(60);
            // Expect sets aside the WHEELS statuses it passes over, so the Drain below still sees
            // them.
            foreach (string kind in new[] { "PAN", "TILT", "BAT-BASE", "IRS" })
            {
                robot.Expect(kind);
            }
            // No StatusFrequency preference gives LOW: wheels once a second.
            Assert.Equal(new[] { 20f, 1020f }, robot.Drain().Where(s => WsClient.Name(s) == "WHEELS").Select(s => Num(s, "timestamp")));

            // FASTEST is not a known mode: the player logs an error line naming id 5 and keeps the
            // old rate.
            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "FASTEST" }, 5);
            Assert.True(run.WaitForLog("[id=5, name=SET-SENSOR-FREQUENCY]"), run.Log);
            sim.Step(50);
            // Ticks 61 to 110 run from 1220 to 2200 ms; at one a second only 1020 + 1000 = 2020
            // falls inside.
            Assert.Equal(new[] { 2020f }, robot.Drain().Where(s => WsClient.Name(s) == "WHEELS").Select(s => Num(s, "timestamp")));

            // Lower-case high is accepted.
            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "high" });
            robot.Command("MOVE", new { lspeed = "31", rspeed = "31", time = "9999999999" });
            Assert.True(run.WaitForLog("MOVE Left: 31"), run.Log);
            sim.Step(20);
            // Ticks 111 to 130 end at 2600 ms; at 100 ms apart the last three are 2320, 2420 and
            // 2520.
            Assert.Equal(new[] { 2320f, 2420f, 2520f }, robot.Drain().Where(s => WsClient.Name(s) == "WHEELS").Select(s => Num(s, "timestamp")).TakeLast(3));
        }

        [Fact]
        public void FrontIrValuesRiseTowardsTheObstacleAndFallBackingAway()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            sim.Step(1);
            JObject first = robot.Expect("IRS");
            // Walls a metre away and no part of the robot itself: low readings all round.
            Assert.All(((JObject)first["contents"]).Properties(), p => Assert.InRange(int.Parse((string)p.Value), 50, 600));

            robot.Command("MOVE", new { lspeed = "60", rspeed = "60", time = "2" });
            Assert.True(run.WaitForLog("MOVE Left: 60"), run.Log);
            // 100 ticks of the 2 s move carry the robot about 0.4 m towards the wall ahead.
            sim.Step(100);
            JObject near = robot.Drain().Last(s => WsClient.Name(s) == "IRS");
            // Readings grow as the wall nears: the front centre and front left reach at least ten
            // times their first value, while the back centre drops.
            Assert.True(Num(near, "Front-C") > 10 * Num(first, "Front-C"));
            Assert.True(Num(near, "Front-L") > 10 * Num(first, "Front-L"));
            Assert.True(Num(near, "Back-C") < Num(first, "Back-C"));

            robot.Command("MOVE", new { lspeed = "-60", rspeed = "-60", time = "1" });
            Assert.True(run.WaitForLog("MOVE Left: -60"), run.Log);
            sim.Step(60);
            JObject back = robot.Drain().Last(s => WsClient.Name(s) == "IRS");
            // Backing up for a second brings the front centre below a quarter of its nearest
            // value.
            Assert.True(Num(back, "Front-C") < Num(near, "Front-C") / 4);
        }

        [Fact]
        public void RealisticPhysicsWheelsFollowTheCommandedSpeedAndDriveTheBody()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes", "-realisticPhysics").Clients(out WsClient robot, out WsClient sim);
            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "HIGH" });
            robot.Command("MOVE", new { lspeed = "50", rspeed = "50", time = "1" });
            Assert.True(run.WaitForLog("MOVE Left: 50"), run.Log);
            // 25 ticks, half of the 1 s move: the wheels turn at 49 to 51 and the left encoder has
            // passed 110 degrees.
            sim.Step(25);
            JObject wheels = robot.Drain().Last(s => WsClient.Name(s) == "WHEELS");
            Assert.InRange(Num(wheels, "wheelSpeedL"), 49f, 51f);
            Assert.InRange(Num(wheels, "wheelSpeedR"), 49f, 51f);
            Assert.InRange(Num(wheels, "wheelPosL"), 110f, 140f);
            // The wheels push the body forward while they turn; once braked, it stays.
            JObject pose = sim.Step(50);
            // 75 ticks in all, half a second after the move ended; yaw exactly 0 means both wheels
            // pushed evenly.
            Assert.InRange(Num(pose, "z"), 0.17f, 0.21f);
            Assert.Equal(0f, Num(pose, "yaw"));
            // Ten more ticks leave z exactly unchanged.
            Assert.Equal(Num(pose, "z"), Num(sim.Step(10), "z"));

            robot.Command("RESET-WHEELS");
            robot.Command("MOVEBY-DEGREES", new { wheel = "left", degrees = "180", speed = "60", blockid = "3" });
            // No blockid filter here: any UNLOCK-MOVE is taken.
            robot.Expect("UNLOCK-MOVE");
            sim.Step(10);
            JObject turned = robot.Drain().Last(s => WsClient.Name(s) == "WHEELS");
            Assert.InRange(Num(turned, "wheelPosL"), 180f, 220f);
            // The right encoder stays at exactly 0 after RESET-WHEELS, as only the left wheel
            // turned.
            Assert.Equal(0f, Num(turned, "wheelPosR"));
        }

        [Fact]
        public void AgvTypeSpawnsAnAgvThatMovesAndTurnsByDegrees()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes", "-robotType", "AGV").Clients(out WsClient robot, out WsClient sim);
            // 0.2 m × 5 / 3 ≈ 0.333 m, inside the 0.33 to 0.35 checked after 60 ticks.
            robot.Command("MOVE", new { lspeed = "60", rspeed = "60", time = "1" });
            Assert.True(run.WaitForLog("MOVE Left: 60"), run.Log);
            // 5 cm wheels: about 0.34 m in a second where the default robot's 3 cm wheels go 0.2 m.
            Assert.InRange(Num(sim.Step(60), "z"), 0.33f, 0.35f);

            robot.Command("MOVEBY-DEGREES", new { wheel = "right", degrees = "180", speed = "40", blockid = "4" });
            robot.Expect("UNLOCK-MOVE");
            JObject pose = sim.Step(1);
            // Turning only the right wheel swings the yaw back past 0, so it reads 325 to 335,
            // about 25 to 35 degrees short of 360.
            Assert.InRange(Num(pose, "yaw"), 325f, 335f);
            // The AGV sends no PAN or TILT statuses.
            Assert.DoesNotContain(robot.Drain(), s => WsClient.Name(s) == "PAN" || WsClient.Name(s) == "TILT");
        }

        [Fact]
        public void MovementLogWritesOneCsvRowPerMove()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            robot.Command("MOVE", new { lspeed = "60", rspeed = "30", time = "1" });
            Assert.True(run.WaitForLog("MOVE Left: 60"), run.Log);
            sim.Step(60);
            // A left turn back across yaw 0 logs the turn, not the difference of 0..360 angles.
            robot.Command("MOVE", new { lspeed = "30", rspeed = "60", time = "2" });
            Assert.True(run.WaitForLog("MOVE Left: 30"), run.Log);
            sim.Step(110);
            // HOME is run.Home, so Unity's per-user data folder under .config/unity3d, followed by
            // the two folders named here, sits inside this run.
            string folder = Path.Combine(run.Home, ".config", "unity3d", "Braverex", "BraverexSim");
            string[] lines = null;
            // Polled for up to 10 s until the one matching file has a header and two rows;
            // SingleOrDefault throws if two files match.
            Assert.True(PlayerRun.Until(() =>
            {
                string file = Directory.GetFiles(folder, "CuatroParedes_movement_log_*.csv").SingleOrDefault();
                lines = file == null ? null : File.ReadAllLines(file);
                return lines != null && lines.Length == 3;
            }, 10000), run.Log);
            Assert.StartsWith("startTime; endTime; startX;", lines[0]);
            // Fields are split on "; ", 19 per row; row[8..10] is columns 8 and 9, the speeds 60
            // and 30.
            string[] row = lines[1].Split("; ");
            Assert.Equal(19, row.Length);
            Assert.Equal(new[] { "60", "30" }, row[8..10]);
            Assert.InRange(float.Parse(row[15], CultureInfo.InvariantCulture), 40f, 44f);
            row = lines[2].Split("; ");
            // Column 15 reads about 42 after the first move and about 318 after the second; column
            // 17 at 80 to 88 matches 42 + (360 − 318) = 84 rather than 318 − 42 = 276.
            Assert.InRange(float.Parse(row[15], CultureInfo.InvariantCulture), 316f, 320f);
            Assert.InRange(float.Parse(row[17], CultureInfo.InvariantCulture), 80f, 88f);
        }
    }
}
