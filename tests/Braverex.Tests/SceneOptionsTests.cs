/*
 * Tests how CiudadFollow's scene options are resolved from the command line, an options file,
 * stored PlayerPrefs and the Options panel, and how they drive the path robot Robot2, all in a
 * player running in this process. Boot loads the world and returns the simulator client, and Step
 * sends STEP and pumps frames until STEP-COMPLETE. The panel helpers reach controls by hierarchy
 * path, and the Robot2 accessors look their components up again on every use. A handler attached
 * in the constructor and removed in Dispose collects Unity log lines for assertions. A later Boot
 * in the same test acts as the next run and reads what earlier runs stored under Key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Braverex.Simulator;
using Braverex.Simulator.Scenes.Configuration;
using Newtonsoft.Json.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// Scene options (command line, Options panel, stored options) and the path-following robot of
    /// the city world CiudadFollow. The player runs in this process; the panel is driven through
    /// its buttons, toggles and fields.
    /// </summary>
    public class SceneOptionsTests : IDisposable
    {
        /// <summary>
        /// Hierarchy prefix of the panel's rows, used with G, so it resolves only while the panel
        /// is open.
        /// </summary>
        private const string Content = "BraverexInterface/UICanvas/OptionsGroup/OptionsBg/Scroll View/Viewport/Content/";
        /// <summary>
        /// PlayerPrefs entry that Apply writes and the next Boot reads; Store seeds it directly.
        /// </summary>
        private const string Key = "SceneConfig_CiudadFollow";

        private readonly InProcessPlayer _player = new InProcessPlayer();
        /// <summary>
        /// Each entry is the LogType name, a space, then the message, so "Warning
        /// [SceneConfigManager] ..." can be matched with StartsWith.
        /// </summary>
        private readonly List<string> _log = new List<string>();

        public SceneOptionsTests()
        {
            // xUnit builds a new instance per test, so each test's log starts empty; Dispose must
            // detach the handler, or older instances would keep receiving messages.
            Application.logMessageReceived += OnLog;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            _player.Dispose();
        }

        private void OnLog(string message, string stack, LogType type)
        {
            _log.Add(type + " " + message);
        }

        /// <summary>
        /// GameObject.Find sees only active objects, so a hidden panel gives null; the tests use
        /// this to check that the panel is closed.
        /// </summary>
        private static GameObject G(string path) => GameObject.Find(path);

        /// <summary>
        /// Invokes the listeners directly, with no pointer event or interactable check, and throws
        /// if the object is not found.
        /// </summary>
        private static void Click(string path) => G(path).GetComponent<Button>().onClick.Invoke();

        /// <summary>A panel row's input, found under the panel also while it is hidden.</summary>
        private static Transform RowInput(string row, string input) =>
            G("BraverexInterface").transform.Find("UICanvas/OptionsGroup/OptionsBg/Scroll View/Viewport/Content/" + row + "/Inputs/" + input);

        /// <summary>
        /// Uses RowInput, so it still reads after the panel closes, as the check after the close
        /// does.
        /// </summary>
        private static string Field(string row, string input) => RowInput(row, input).GetComponent<TMP_InputField>().text;

        private static bool On(string row, string choice) => RowInput(row, choice).GetComponent<Toggle>().isOn;

        /// <summary>
        /// Looked up fresh on each access, so after a reload it returns the new component rather
        /// than the destroyed one.
        /// </summary>
        private static PathFollower Follower => G("Robot2").GetComponent<PathFollower>();

        private static PathFollowModeController Mode => G("Robot2").GetComponent<PathFollowModeController>();

        private static List<FollowPathPoint> Points => G("RobotPaths/Robot2Path").GetComponent<FollowPathSequence>().PathPoints;

        /// <summary>
        /// The three frames let the scene start before the simulator client is taken.
        /// </summary>
        private WsClient Boot(params string[] flags)
        {
            _player.Boot("CiudadFollow", flags);
            _player.Frames(3);
            return _player.Sim();
        }

        /// <summary>STEP on the simulator port, running frames without pause until STEP-COMPLETE.</summary>
        private JObject Step(WsClient sim, int ticks)
        {
            // The tick count is sent as a string.
            sim.Command("STEP", new { ticks = ticks.ToString() });
            JObject done = null;
            // The outer poll gives up after 20000 and fails with "no STEP-COMPLETE".
            Assert.True(PlayerRun.Until(() =>
            {
                // Up to 50 frames per poll, draining without waiting, and stopping at the first
                // frame whose drain holds STEP-COMPLETE; done lives outside the lambda, so a found
                // reply ends every later poll at once.
                for (int i = 0; done == null && i < 50; i++)
                {
                    _player.Frames(1);
                    done = sim.Drain(0).LastOrDefault(s => WsClient.Name(s) == "STEP-COMPLETE");
                }
                return done != null;
            }, 20000), "no STEP-COMPLETE");
            return (JObject)done["contents"];
        }

        /// <summary>Puts the user's robot 1 m behind the path robot, inside its detector's 1.5 m.</summary>
        private static void RobotInRange()
        {
            // The first child of SpawnedRobots is the user's robot; with Robot2 starting at (0, 0,
            // -1.5), this puts it 1 m away along x.
            G("SpawnedRobots").transform.GetChild(0).position = new Vector3(-1f, 0f, -1.5f);
        }

        private static void Store(string json)
        {
            PlayerPrefs.SetString(Key, json);
            // Flushed so that the next Boot reads the value.
            PlayerPrefs.Save();
        }

        [Fact]
        public void CommandLineOptionsSetTheLoadedWorldsOptions()
        {
            using WsClient sim = Boot("-sceneConfig", "{\"options\":{\"Speed\":{\"min\":40,\"max\":50},\"ModeSelector\":{\"type\":\"ToggleGroup\",\"selected\":\"Mode1\",\"selectedIndex\":0}}}");
            // One tick makes the loaded options take effect before the panel fields are read.
            Step(sim, 1);
            Assert.Equal(("40", "50"), (Field("Speed", "Min"), Field("Speed", "Max")));
            // Mode1: curves (speed 20 in the scene) get the minimum, straights the maximum.
            Assert.Equal(new[] { 50f, 40f }, Points.Take(2).Select(p => p.Speed));

            // Written under HOME, where the in-process player runs.
            string file = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "options.json");
            File.WriteAllText(file, "{\"options\":{\"StopChance\":{\"value\":20},\"GreenBall\":{\"type\":\"ToggleGroup\",\"selected\":\"Off\"}}}");
            using WsClient sim2 = Boot("-sceneConfigFile", file);
            Step(sim2, 1);
            Assert.Equal("20", Field("StopChance", "Value"));
            Assert.True(On("GreenBall", "Off"));
            // transform.Find is used because GameObject.Find would not return the inactive ball.
            Assert.False(G("Robot2").transform.Find("RotationPivot/ScalePivot/CylinderMidBall").gameObject.activeSelf);
        }

        [Fact]
        public void OptionsPanelAppliesStoresResetsAndLoadsOnTheNextRun()
        {
            using WsClient sim = Boot();
            Step(sim, 1);
            // The panel starts closed.
            Assert.Null(G("BraverexInterface/UICanvas/OptionsGroup"));
            Click("BraverexInterface/UICanvas/ButtonsLayout/OptionsBtn");
            Click("BraverexInterface/UICanvas/OptionsGroup/OptionsBg/ApplyBtn");
            // While headless, Apply does not store anything.
            Assert.False(PlayerPrefs.HasKey(Key));

            // As in a windowed run, Apply now stores the options.
            BraverexSimContext.IsHeadless = false;
            G(Content + "Speed/Inputs/Min").GetComponent<TMP_InputField>().text = "40";
            G(Content + "Speed/Inputs/Max").GetComponent<TMP_InputField>().text = "50";
            G(Content + "ModeSelector/Inputs/Mode2").GetComponent<Toggle>().isOn = true;
            G(Content + "GreenBall/Inputs/Off").GetComponent<Toggle>().isOn = true;
            Click("BraverexInterface/UICanvas/OptionsGroup/OptionsBg/ApplyBtn");
            Assert.Equal(PathFollowModeController.FollowMode.Mode2, Mode.CurrentMode);
            Assert.False(G("Robot2").transform.Find("RotationPivot/ScalePivot/CylinderMidBall").gameObject.activeSelf);
            // Apply writes indented JSON with float values, unlike the compact string seeded by
            // Store.
            Assert.Contains("\"min\": 40.0", PlayerPrefs.GetString(Key));

            G(Content + "Speed/Inputs/Min").GetComponent<TMP_InputField>().text = "99";
            // Reset restores the last applied 40, not the scene's default.
            Click("BraverexInterface/UICanvas/OptionsGroup/OptionsBg/ResetBtn");
            Assert.Equal("40", Field("Speed", "Min"));
            G(Content + "Speed/Inputs/Max").GetComponent<TMP_InputField>().text = "99";
            // Closing the panel discards the unapplied 99, as the next check shows.
            Click("BraverexInterface/UICanvas/ButtonsLayout/OptionsBtn");
            Assert.Null(G("BraverexInterface/UICanvas/OptionsGroup"));
            Assert.Equal("50", Field("Speed", "Max"));

            using WsClient next = Boot();
            // A fresh run with no flags takes the options stored by Apply.
            Step(next, 1);
            Assert.Equal(("40", "50"), (Field("Speed", "Min"), Field("Speed", "Max")));
            Assert.True(On("ModeSelector", "Mode2"));
            Assert.Equal(PathFollowModeController.FollowMode.Mode2, Mode.CurrentMode);
        }

        [Fact]
        public void PathRobotWaitsForARobotThenFollowsItsPathAsTheOptionsSay()
        {
            // Mode3 with a sure stop of 2 s, the ball hidden.
            using WsClient sim = Boot("-sceneConfig", "{\"options\":{\"ModeSelector\":{\"selected\":\"Mode3\"},\"StopChance\":{\"value\":100},\"StopTimes\":{\"min\":2,\"max\":2},\"GreenBall\":{\"selected\":\"Off\"}}}");
            Transform robot = G("Robot2").transform;
            // With no other robot nearby, Robot2 stays at its start with the follower disabled.
            Step(sim, 50);
            Assert.Equal(new Vector3(0f, 0f, -1.5f), robot.position);
            Assert.False(Follower.enabled);
            Assert.Null(G("Robot2/RotationPivot/ScalePivot/CylinderMidBall"));

            RobotInRange();
            Step(sim, 50);
            // It leaves along +x and keeps its z.
            Assert.True(robot.position.x > 0.1f && robot.position.z == -1.5f);
            // A stop is rolled after 5 s of travel; the robot waits 2 s on the point it was heading for.
            for (int i = 0; i < 100 && Follower.TraverseState != PathFollower.FollowingState.WAITING; i++)
            {
                Step(sim, 10);
            }
            Vector3 stop = Follower.pointB.transform.position;
            // It waits exactly on pointB, with the rolled 2 s wait.
            Assert.Equal((stop, 2f), (robot.position, Follower.pointB.StopWait));
            Step(sim, 80);
            // After 80 more ticks it is still waiting.
            Assert.Equal(stop, robot.position);
            Step(sim, 40);
            // After another 40 ticks it has moved on.
            Assert.NotEqual(stop, robot.position);
            // No stop flag remains on the points once the wait has been served.
            Assert.DoesNotContain(Points, p => p.Stop);

            // The panel switches to Mode1 at 40/50 and shows the ball: fixed speeds, no stops.
            Click("BraverexInterface/UICanvas/ButtonsLayout/OptionsBtn");
            G(Content + "ModeSelector/Inputs/Mode1").GetComponent<Toggle>().isOn = true;
            G(Content + "Speed/Inputs/Min").GetComponent<TMP_InputField>().text = "40";
            G(Content + "Speed/Inputs/Max").GetComponent<TMP_InputField>().text = "50";
            Click("BraverexInterface/UICanvas/OptionsGroup/OptionsBg/ApplyBtn");
            Assert.Equal(new[] { 50f, 40f }, Points.Take(2).Select(p => p.Speed));
            Assert.NotNull(G("Robot2/RotationPivot/ScalePivot/CylinderMidBall"));
            Vector3 before = robot.position;
            // Under Mode1 the robot keeps moving through 400 ticks with no stops added.
            Step(sim, 400);
            Assert.NotEqual(before, robot.position);
            Assert.DoesNotContain(Points, p => p.Stop);
        }

        [Fact]
        public void UIResetPutsThePathRobotBackAtTheStartOfItsPath()
        {
            using WsClient sim = Boot();
            RobotInRange();
            Step(sim, 100);
            Assert.True(G("Robot2").transform.position.x > 0.2f);

            // Keeps the pre-reload component so its reset state can be checked after ReloadBtn.
            PathFollower moved = Follower;
            Click("BraverexInterface/UICanvas/ButtonsLayout/ReloadBtn");
            // The old follower is back at the start, in INITIAL state and disabled, right after
            // the click.
            Assert.Equal((new Vector3(0f, 0f, -1.5f), PathFollower.FollowingState.INITIAL, false), (moved.transform.position, moved.TraverseState, moved.enabled));
            // Lets the reload finish before stepping.
            _player.Frames(3);
            Step(sim, 20);
            // After the reload, Robot2 holds its start position through 20 ticks.
            Assert.Equal(new Vector3(0f, 0f, -1.5f), G("Robot2").transform.position);
        }

        [Fact]
        public void OptionsComeFromTheCommandLineElseTheStoredElseThePanel()
        {
            // Stored options that do not parse: a warning, and the panel's own values hold.
            Store("not json");
            Boot();
            Assert.Contains(_log, l => l.StartsWith("Warning [SceneConfigManager] Could not parse config for key 'SceneConfig_CiudadFollow'"));
            // With stored options that do not parse, the panel default range of 20 to 30 stands.
            Assert.Equal(new Vector2(20f, 30f), SceneConfigManager.GetRange("Speed"));

            // A missing options file and unreadable options JSON log errors; the stored options hold.
            Store("{\"options\":{\"Speed\":{\"min\":40,\"max\":50}}}");
            Boot("-sceneConfigFile", "missing.json");
            Assert.Contains("Error [HeadlessBootstrapper] Scene config file not found: missing.json", _log);
            // A missing file leaves the stored range in force.
            Assert.Equal(new Vector2(40f, 50f), SceneConfigManager.GetRange("Speed"));
            Assert.Equal("40", Field("Speed", "Min"));
            // Malformed command-line JSON likewise falls back to the stored 40 to 50.
            Boot("-sceneConfig", "{\"options\":");
            Assert.Contains(_log, l => l.StartsWith("Error [SceneConfigManager] Could not parse CLI SceneConfigOverrideJson"));
            Assert.Equal(new Vector2(40f, 50f), SceneConfigManager.GetRange("Speed"));

            // Command-line options win and are not stored.
            Boot("-sceneConfig", "{\"options\":{\"Speed\":{\"min\":60,\"max\":70}}}");
            Assert.Equal(new Vector2(60f, 70f), SceneConfigManager.GetRange("Speed"));
            // The stored JSON is still the compact string seeded by Store, so command-line options
            // were not saved.
            Assert.Contains("\"min\":40", PlayerPrefs.GetString(Key));
        }
    }
}
