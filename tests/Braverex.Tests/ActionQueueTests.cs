/*
 * Drives a headless lockstep run of the player over its robot and simulator WebSocket ports and
 * checks the ACTION-* statuses that the action queue sends back. Each test starts its own
 * PlayerRun, which the using declaration disposes at the end of the test, and takes a robot client
 * and a sim client from it. Commands go out through Command, awaited statuses are picked out with
 * Expect and leftovers are gathered with Drain. sim.Step advances the simulation by a given number
 * of ticks and returns a status whose pose and queue fields the tests compare.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static Braverex.Tests.WsClient;

namespace Braverex.Tests
{
    /// <summary>
    /// Queued actions on the robot and simulator ports of a headless (lockstep) run: QUEUE-ACTION,
    /// QUEUE-ACTIONS, CLEAR-ACTION-QUEUE, GET-ACTION-QUEUE-STATUS, and STEP while actions run.
    /// </summary>
    public class ActionQueueTests
    {
        /// <summary>
        /// Every field is read as a string, so numbers and booleans are compared in their JSON text
        /// form, such as "1" or "False"; a key that is missing from contents gives null.
        /// </summary>
        private static string Get(JObject status, string key) => (string)status["contents"][key];

        /// <summary>The ACTION-* statuses received up to ACTION-QUEUE-EMPTY, in order.</summary>
        private static List<JObject> ActionsUntilEmpty(WsClient robot)
        {
            JObject empty = robot.Expect("ACTION-QUEUE-EMPTY");
            // The empty status is appended after the filtered ACTION-* statuses, so the list
            // always ends with it.
            return robot.Drain(0).Where(s => WsClient.Name(s).StartsWith("ACTION-")).Append(empty).ToList();
        }

        private static string[] Trace(IEnumerable<JObject> statuses) =>
            statuses.Select(s => WsClient.Name(s) + " " + (Get(s, "id") ?? Get(s, "lastActionId"))).ToArray();

        [Fact]
        public void QueuedActionsOfEachTypeRunOneAfterAnotherAndTheRobotStopsWhenTheQueueEmpties()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            robot.Command("QUEUE-ACTION", new { type = "WAIT", id = "w", time = "0.2" });
            robot.Command("QUEUE-ACTION", new { type = "STOP", id = "s" });
            robot.Command("QUEUE-ACTION", new { type = "MOVEBY-DEGREES", id = "d", wheel = "both", degrees = "90", speed = "50" });
            robot.Command("QUEUE-ACTION", new { type = "MOVEPAN", id = "p", pos = "120", speed = "100" });
            robot.Command("QUEUE-ACTION", new { type = "MOVETILT", id = "t", pos = "60", speed = "100" });
            robot.Command("QUEUE-ACTION", new { type = "MOVE", id = "m", lspeed = "50", rspeed = "50", ticks = "10" });
            List<JObject> all = ActionsUntilEmpty(robot);

            string[] ids = { "w", "s", "d", "p", "t", "m" };
            // Each QUEUE-ACTION is answered with ACTION-QUEUED, and the expected sizes grow from 1
            // to 6, one per command.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, all.Where(s => WsClient.Name(s) == "ACTION-QUEUED").Select(s => Get(s, "queueSize")));
            Assert.Equal(ids.SelectMany(id => new[] { "ACTION-STARTED " + id, "ACTION-FINISHED " + id }).Append("ACTION-QUEUE-EMPTY m"),
                Trace(all.Where(s => WsClient.Name(s) != "ACTION-QUEUED")));
            List<JObject> finished = all.Where(s => WsClient.Name(s) == "ACTION-FINISHED").ToList();
            // remainingQueue counts down as each action finishes, reaching 0 with the last one.
            Assert.Equal(new[] { "5", "4", "3", "2", "1", "0" }, finished.Select(s => Get(s, "remainingQueue")));
            // Ticks or time, one tick for STOP, 90 degrees at 50, 60 and 30 degrees at 100 per second.
            Assert.Equal(new[] { 10f, 1f }, finished.Take(2).Select(s => Num(s, "elapsedTicks")));
            Assert.InRange(Num(finished[2], "elapsedTicks"), 14f, 17f);
            // WAIT 0.2 s lasting 10 ticks implies 50 ticks a second, so 60 degrees at 100 per
            // second is 0.6 s, or 30 ticks; MOVE stops at its own 10 ticks.
            Assert.Equal(new[] { 30f, 15f, 10f }, finished.Skip(3).Select(s => Num(s, "elapsedTicks")));

            // Once the queue has emptied the robot must stand still: it has moved away from its
            // start (z above 0.05), and 20 more ticks leave z unchanged.
            float z = Num(sim.Step(new { ticks = "1" }), "z");
            Assert.True(z > 0.05f);
            Assert.Equal(z, Num(sim.Step(new { ticks = "20" }), "z"));
        }

        [Fact]
        public void QueueActionsQueuesAnArrayWhileAMalformedOrMissingArrayIsLoggedAndQueuesNothing()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            // The second action has no id; its WAIT of 0.2 s becomes 10 ticks, between the 20 of
            // MOVE and the single tick of STOP.
            robot.Command("QUEUE-ACTIONS", new { actions = "[{\"id\":\"a\",\"type\":\"MOVE\",\"lspeed\":40,\"rspeed\":40,\"ticks\":20},{\"type\":\"WAIT\",\"time\":0.2},{\"id\":\"c\",\"type\":\"STOP\"}]" });
            List<JObject> all = ActionsUntilEmpty(robot);
            Assert.Equal(new[] { "1", "2", "3" }, all.Where(s => WsClient.Name(s) == "ACTION-QUEUED").Select(s => Get(s, "queueSize")));
            List<JObject> finished = all.Where(s => WsClient.Name(s) == "ACTION-FINISHED").ToList();
            // The action without an id gets eight characters of a new GUID.
            Assert.Equal(8, Get(finished[1], "id").Length);
            Assert.Equal(new[] { "a", "c" }, new[] { Get(finished[0], "id"), Get(finished[2], "id") });
            Assert.Equal(new[] { 20f, 10f, 1f }, finished.Select(s => Num(s, "elapsedTicks")));

            // The second object lacks a comma after "y", so the whole array fails to parse and not
            // even x is queued.
            robot.Command("QUEUE-ACTIONS", new { actions = "[{\"id\":\"x\",\"type\":\"MOVE\",\"ticks\":5},{\"id\":\"y\" \"type\":\"WAIT\"}]" });
            // With no actions parameter at all, only an error is logged.
            robot.Command("QUEUE-ACTIONS", new { });
            robot.Command("GET-ACTION-QUEUE-STATUS");
            JObject status = robot.Expect("ACTION-QUEUE-STATUS");
            Assert.Equal(new[] { "0", "False" }, new[] { Get(status, "queueSize"), Get(status, "hasActiveAction") });
            Assert.Contains("RemoteRob: Failed to parse QUEUE-ACTIONS JSON: After parsing a value an unexpected character", run.Log);
            Assert.Contains("RemoteRob: QUEUE-ACTIONS requires 'actions' JSON parameter", run.Log);
            // Neither bad command may produce any ACTION-* status.
            Assert.DoesNotContain(robot.Drain(), s => WsClient.Name(s).StartsWith("ACTION-"));
        }

        [Fact]
        public void QueueStatusNamesTheRunningActionAndClearingDropsTheQueueAndStopsTheMotors()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            // The huge tick count keeps this MOVE running through the whole test, so "next" stays
            // waiting behind it.
            robot.Command("QUEUE-ACTION", new { type = "MOVE", id = "long", lspeed = "40", rspeed = "40", ticks = "100000" });
            robot.Command("QUEUE-ACTION", new { type = "WAIT", id = "next", ticks = "3" });
            // Waiting for "next" to be queued ensures both actions are in the queue before the
            // step.
            robot.Expect("ACTION-QUEUED", where: s => Get(s, "id") == "next");
            sim.Step(new { ticks = "5" });
            robot.Command("GET-ACTION-QUEUE-STATUS");
            JObject status = robot.Expect("ACTION-QUEUE-STATUS");
            // queueSize counts only the waiting action; the running one is reported through the
            // activeAction fields.
            Assert.Equal(new[] { "1", "True", "long", "MOVE", "100000" },
                new[] { "queueSize", "hasActiveAction", "activeActionId", "activeActionType", "activeActionTargetTicks" }.Select(k => Get(status, k)));
            Assert.True(Num(status, "activeActionElapsedTicks") >= 5);

            robot.Command("CLEAR-ACTION-QUEUE");
            robot.Expect("ACTION-QUEUE-CLEARED");
            // After clearing, the step status shows an empty queue, and 20 more ticks leave z
            // unchanged, so the motors have stopped.
            JObject first = sim.Step(new { ticks = "1" });
            Assert.Equal(new[] { "0", "False" }, new[] { Get(first, "actionQueueSize"), Get(first, "hasActiveAction") });
            Assert.Equal(Num(first, "z"), Num(sim.Step(new { ticks = "20" }), "z"));
            // The cleared action never reports ACTION-FINISHED, and "next" never starts.
            Assert.DoesNotContain(robot.Drain(), s => WsClient.Name(s) == "ACTION-FINISHED" || Get(s, "id") == "next" && WsClient.Name(s) == "ACTION-STARTED");
        }

        [Fact]
        public void TheFourQueueCommandsOnTheSimulatorPortReachTheRobotsQueueAndAnswerOnTheRobotPort()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            // These commands are sent on the simulator port, but all their answers are expected on
            // the robot port and none on the sim port.
            sim.Command("QUEUE-ACTION", new { type = "MOVE", id = "a", lspeed = "40", rspeed = "40", ticks = "100000" });
            sim.Command("QUEUE-ACTIONS", new { actions = "[{\"id\":\"b\",\"type\":\"WAIT\",\"ticks\":2}]" });
            sim.Command("GET-ACTION-QUEUE-STATUS");
            sim.Command("CLEAR-ACTION-QUEUE");
            // b is reported with queueSize 2 because a, queued just before it, is counted too; by
            // the status request a is running and only b waits.
            Assert.Equal("2", Get(robot.Expect("ACTION-QUEUED", where: s => Get(s, "id") == "b"), "queueSize"));
            JObject status = robot.Expect("ACTION-QUEUE-STATUS");
            Assert.Equal(new[] { "1", "a" }, new[] { Get(status, "queueSize"), Get(status, "activeActionId") });
            robot.Expect("ACTION-QUEUE-CLEARED");
            Assert.DoesNotContain(sim.Drain(), s => WsClient.Name(s).StartsWith("ACTION-"));
        }

        [Fact]
        public void StepRunsOnWhileActionsRemainAndAStepWithSpeedsClearsTheQueue()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            sim.Command("QUEUE-ACTION", new { type = "MOVE", id = "k", lspeed = "40", rspeed = "40", ticks = "60" });
            // A 5-tick step returns while the 60-tick MOVE still runs, with the action still
            // active.
            JObject stepped = sim.Step(new { ticks = "5" });
            Assert.Equal(new[] { "1", "True" }, new[] { Get(stepped, "actionQueueSize"), Get(stepped, "hasActiveAction") });
            // ACTION-FINISHED comes at a later tick than the one the step returned, and lockstep
            // is then paused at exactly that finish tick.
            float end = Num(robot.Expect("ACTION-FINISHED"), "tick");
            Assert.True(Num(stepped, "tick") < end);
            sim.Command("GET-LOCKSTEP-STATUS");
            JObject paused = sim.Expect("LOCKSTEP-STATUS");
            Assert.Equal(new[] { "True", end.ToString(CultureInfo.InvariantCulture) }, new[] { Get(paused, "paused"), Get(paused, "currentTick") });

            sim.Command("QUEUE-ACTION", new { type = "MOVE", id = "x", lspeed = "40", rspeed = "40", ticks = "100000" });
            robot.Expect("ACTION-STARTED", where: s => Get(s, "id") == "x");
            // A step that carries its own wheel speeds empties the queue and drops the running
            // action at once.
            JObject direct = sim.Step(new { ticks = "5", lspeed = "-30", rspeed = "30" });
            Assert.Equal(new[] { "0", "False" }, new[] { Get(direct, "actionQueueSize"), Get(direct, "hasActiveAction") });
            // The inline speeds keep turning the robot; the dropped action reports nothing.
            Assert.NotEqual(Num(direct, "yaw"), Num(sim.Step(new { ticks = "10" }), "yaw"));
            Assert.DoesNotContain(robot.Drain(), s => WsClient.Name(s) == "ACTION-FINISHED" || WsClient.Name(s) == "ACTION-QUEUE-CLEARED");
        }

        [Fact]
        public void QueuedActionRulesForIdsTypesDurationsUnknownTypesAndUnreachedHeadTargets()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            // Lower-case types match, blockid stands in for id and time becomes ticks.
            robot.Command("QUEUE-ACTION", new { type = "move", blockid = "b", lspeed = "30", rspeed = "30", time = "0.1" });
            // Without id or blockid the command's id is used; ticks win over time.
            robot.Command("QUEUE-ACTION", new { type = "WAIT", ticks = "3", time = "1" }, id: 12);
            // STOP runs for a single tick whatever ticks it is given.
            robot.Command("QUEUE-ACTION", new { type = "STOP", id = "s", ticks = "9" });
            // An unknown type still starts with its 9 target ticks but finishes after 0 ticks and
            // is logged.
            robot.Command("QUEUE-ACTION", new { type = "JUMP", id = "j", ticks = "9" });
            // A pan target the head never reaches ends the action after 251 ticks.
            robot.Command("QUEUE-ACTION", new { type = "MOVEPAN", id = "p", pos = "500", speed = "100" });
            List<JObject> all = ActionsUntilEmpty(robot);

            // time 0.1 at 50 ticks a second gives move its 5 target ticks; MOVEPAN reports 1
            // target tick yet runs for 251.
            Assert.Equal(new[] { "b move 5", "12 WAIT 3", "s STOP 1", "j JUMP 9", "p MOVEPAN 1" },
                all.Where(s => WsClient.Name(s) == "ACTION-STARTED").Select(s => Get(s, "id") + " " + Get(s, "type") + " " + Get(s, "targetTicks")));
            Assert.Equal(new[] { 5f, 3f, 1f, 0f, 251f }, all.Where(s => WsClient.Name(s) == "ACTION-FINISHED").Select(s => Num(s, "elapsedTicks")));
            Assert.Contains("RemoteRob: Unknown queued action type: JUMP", run.Log);
        }
    }
}
