/*
 * Starts the player as a separate process through PlayerRun with command-line options, and checks
 * its exit code, its log, the status file it writes and its simulator and robot WebSocket
 * channels. StatusFile polls until the status file can be read and parsed. The channel tests talk
 * to the process with WsClient Command and Expect. Each PlayerRun is disposed by its using
 * declaration.
 */
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>The headless start, the status file, and the simulator and robot channels.</summary>
    public class StartTests
    {
        /// <summary>
        /// Polls with a limit of 30000 until the file under the run's HOME reads and parses. An
        /// IOException (file absent or busy) or a JsonException (content not yet complete JSON)
        /// counts as not yet; on timeout the assertion message carries the run's log.
        /// </summary>
        private static JObject StatusFile(PlayerRun run, string path)
        {
            JObject status = null;
            Assert.True(PlayerRun.Until(() =>
            {
                try
                {
                    status = JObject.Parse(File.ReadAllText(Path.Combine(run.Home, path)));
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
                catch (Newtonsoft.Json.JsonException)
                {
                    return false;
                }
            }, 30000), "no status file:\n" + run.Log);
            return status;
        }

        [Fact]
        public void FreeRunExitsAfterQuitAfterWithExitedStatus()
        {
            using PlayerRun run = new PlayerRun("-headless", "-freeRun", "-world", "CuatroParedes", "-statusFile", "logs/sim.status", "-quitAfter", "2", "-fixedDeltaTime", "0.01");
            // A free run with -quitAfter ends on its own with exit code 0.
            Assert.Equal(0, run.WaitForExit());
            JObject status = StatusFile(run, "logs/sim.status");
            Assert.Equal("EXITED", (string)status["status"]);
            // 2 s of simulated time at a fixed step of 0.01 s is 200 ticks.
            Assert.Equal(200, (int)status["tick"]);
            Assert.Contains("Target simulation duration reached", run.Log);
        }

        [Fact]
        public void LockstepRunIdlesAndWritesStatusFileWithItsPorts()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes", "-statusFile", "sim.status", "-quitAfter", "1");
            JObject status = StatusFile(run, "sim.status");
            // Each of these keys must be present in the status object, whatever its value.
            foreach (string key in new[] { "instanceId", "pid", "tick", "simTime", "realTime", "effectiveSpeed", "targetSpeed", "asFastAsPossible", "isPaused", "status", "timestamp" })
            {
                Assert.NotNull(status[key]);
            }
            // The status file reports the same robot and simulator ports that PlayerRun uses.
            Assert.Equal(run.RobotPort, (int)status["robotPort"]);
            Assert.Equal(run.SimPort, (int)status["simPort"]);
            // In lockstep with no STEP sent, the run stays idle and paused.
            Assert.Equal("IDLE", (string)status["status"]);
            Assert.True((bool)status["isPaused"]);
        }

        [Fact]
        public void UnknownWorldLogsTheLoadError()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "NoSuchWorld");
            // WaitForLog reports whether the text appeared; on failure the log is shown.
            Assert.True(run.WaitForLog("Scene 'NoSuchWorld' couldn't be loaded"), run.Log);
        }

        [Fact]
        public void StepRunsExactTicksAndMovesTheRobot()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes");
            WsClient sim = run.Sim();
            // A connecting simulator client first gets LOCKSTEP-STATUS with enabled True; the
            // robot channel gets one too.
            JObject status = sim.Expect("LOCKSTEP-STATUS");
            Assert.Equal("True", (string)status["contents"]["enabled"]);
            run.Robot().Expect("LOCKSTEP-STATUS");

            sim.Command("STEP", new { ticks = "25", stepId = "7" });
            JObject still = sim.Expect("STEP-COMPLETE")["contents"] as JObject;
            // The stepId given with STEP is echoed back in STEP-COMPLETE.
            Assert.Equal("7", (string)still["stepId"]);
            Assert.Equal("25", (string)still["tick"]);

            sim.Command("STEP", new { ticks = "50", lspeed = "60", rspeed = "60" });
            JObject moved = sim.Expect("STEP-COMPLETE")["contents"] as JObject;
            // Ticks add up across steps: 25 + 50 = 75.
            Assert.Equal("75", (string)moved["tick"]);
            // Fifty ticks at 60/60 must move z by more than 0.05 from where the robot stood still.
            Assert.True(float.Parse((string)moved["z"], System.Globalization.CultureInfo.InvariantCulture)
                        > float.Parse((string)still["z"], System.Globalization.CultureInfo.InvariantCulture) + 0.05f);

            // The messages queued so far are dropped, so the LOCKSTEP-STATUS read next is read
            // after RESET-SIM.
            sim.Drain();
            sim.Command("RESET-SIM");
            Assert.Equal("0", (string)sim.Expect("LOCKSTEP-STATUS")["contents"]["currentTick"]);
            sim.Command("STEP", new { ticks = "1" });
            JObject after = sim.Expect("STEP-COMPLETE")["contents"] as JObject;
            Assert.Equal("1", (string)after["tick"]);
            // After the reset one tick counts from 0 again, and z is back at zero, written with
            // six decimals.
            Assert.Equal("0.000000", (string)after["z"]);
        }

        [Fact]
        public void RobotChannelDropsUnknownCommandsAndKeepsRunning()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes");
            WsClient robot = run.Robot();
            robot.Expect("LOCKSTEP-STATUS");
            // KEEP-ALIVE is handled without any log line, while the unknown command is logged with
            // its id and name.
            robot.Command("KEEP-ALIVE", id: 3);
            robot.Command("NO-SUCH-COMMAND", id: 4);
            Assert.True(run.WaitForLog("Command[id=4, name=NO-SUCH-COMMAND]"), run.Log);
            Assert.DoesNotContain("name=KEEP-ALIVE", run.Log);
            WsClient sim = run.Sim();
            // After the unknown command the process still steps, which shows it kept running.
            sim.Command("STEP", new { ticks = "2" });
            Assert.Equal("2", (string)sim.Expect("STEP-COMPLETE")["contents"]["tick"]);
        }

        [Fact]
        public void WrongSimPasswordAnswersErrorAndDieToThatClient()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes");
            WsClient good = run.Sim();
            good.Expect("LOCKSTEP-STATUS");
            // The second client connects with a wrong password header and gets an ERROR and then a
            // DIE.
            WsClient bad = run.Connect(run.SimPort, "PASSWORD: WRONG");
            Assert.Equal("Incorrect password", (string)bad.Expect("ERROR")["contents"]["error"]);
            bad.Expect("DIE");
            // The client already connected with the right password receives no DIE.
            Assert.DoesNotContain(good.Drain(), s => WsClient.Name(s) == "DIE");
        }
    }
}
