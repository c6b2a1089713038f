/*
 * Drives the simulation's on-screen controls, the main menu and the UI helpers the way a user
 * would: keys go through Input.SetKey, and buttons get pointer events through ExecuteEvents. Most
 * tests start a world with Play, which boots the player windowed, waits until UIController has a
 * current robot and subscribes a Listener. The tests then check UIController state, objects of the
 * interface, the active scene, the captured log and the Listener's events. FramesFor and
 * FramesUntil advance frames by real time or until a condition holds, and CustomWorld writes a
 * world file into HOME for tests that need one or two robots or an edit button.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Braverex.Modules;
using Braverex.Simulator.UI;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// The simulation's on-screen controls, the main menu and the small UI helpers, used as a
    /// user does: the player runs in this process without -headless (frames in real time), keys
    /// are pressed through Input and buttons clicked through the event system.
    /// </summary>
    public class UIControlTests : IDisposable
    {
        /// <summary>
        /// Buttons is a full path for GameObject.Find, which finds only active objects. Pov is
        /// relative to BraverexInterface and is used through Hud.
        /// </summary>
        private const string Buttons = "BraverexInterface/UICanvas/ButtonsLayout/";
        private const string Pov = "UICanvas/POVGroup/";

        private readonly InProcessPlayer _player = new InProcessPlayer();
        /// <summary>
        /// OnLog locks the list while adding to it.
        /// </summary>
        private readonly List<string> _log = new List<string>();
        /// <summary>
        /// Keeps the names of the interface events in arrival order; tests compare it with whole
        /// sequences and clear it between rounds.
        /// </summary>
        private readonly Listener _events = new Listener();

        public UIControlTests()
        {
            Application.logMessageReceived += OnLog;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            _player.Dispose();
        }

        private void OnLog(string message, string stack, LogType type)
        {
            lock (_log)
            {
                _log.Add(message);
            }
        }

        /// <summary>Hears the interface's events, as the path robot and the box pusher do.</summary>
        private sealed class Listener : List<string>, IUIListener
        {
            public void OnPause() => Add("Pause");

            public void OnResume() => Add("Resume");

            public void OnStop() => Add("Stop");

            public void OnReset() => Add("Reset");

            public void OnBack() => Add("Back");
        }

        /// <summary>
        /// Null until a scene's interface has set its instance, which is why the waits check UI !=
        /// null.
        /// </summary>
        private static UIController UI => UIController.instance;

        private static GameObject G(string path) => GameObject.Find(path);

        /// <summary>An object of the interface, found also while it is hidden.</summary>
        private static GameObject Hud(string path) => G("BraverexInterface").transform.Find(path).gameObject;

        private static PointerEventData Pointer(PointerEventData.InputButton button) =>
            new PointerEventData(EventSystem.current) { button = button };

        /// <summary>
        /// The click is sent straight to the target, with no raycast; the button argument lets the
        /// documentation link test other mouse buttons.
        /// </summary>
        private static void Click(GameObject target, PointerEventData.InputButton button = PointerEventData.InputButton.Left) =>
            ExecuteEvents.Execute(target, Pointer(button), ExecuteEvents.pointerClickHandler);

        /// <summary>
        /// The key is held down for exactly one frame and released on the next, so a single press
        /// is seen.
        /// </summary>
        private void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            _player.Frames(1);
            Input.SetKey(key, false);
            _player.Frames(1);
        }

        /// <summary>Starts a world as a user does and runs until its robot is chosen; the listener subscribes.</summary>
        private void Play(params string[] options)
        {
            // An odd count means the first argument is the world name and the rest are option
            // pairs. Play("CuatroParedes") boots that world with no options; Play("-customWorld",
            // path) has an even count, so it boots with a null world and both arguments as
            // options.
            _player.BootWindowed(options.Length % 2 == 1 ? options[0] : null, options.Skip(options.Length % 2).ToArray());
            _player.FramesUntil(() => UI != null && UI.currentBraverex != null);
            // The subscription comes after the robot is chosen, once the interface exists.
            UI.Suscribe(_events);
        }

        /// <summary>A world file with a default robot in cell (1, 1) and, with two robots, an AGV in cell (4, 4).</summary>
        private static string CustomWorld(int robots)
        {
            string path = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "world.json");
            // Each call overwrites the same world.json. Take(robots) keeps only the default robot
            // for 1, and adds the AGV for 2.
            File.WriteAllText(path, JsonConvert.SerializeObject(new
            {
                Version = 1,
                Robots = new[] { "Default" },
                FloorType = "WOOD",
                FloorSize = new[] { 6, 6 },
                TerrainElements = new object[0],
                WorldObjectElements = new object[0],
                SpecialZoneElements = new object[0],
                SpawnerElements = new[]
                {
                    new { Id = "SPAWNER", Coords = new[] { 1, 1 }, Tier = 0, Rotation = 0, Robot = "" },
                    new { Id = "SPAWNER", Coords = new[] { 4, 4 }, Tier = 0, Rotation = 0, Robot = "AGV" }
                }.Take(robots)
            }));
            return path;
        }

        /// <summary>Runs frames for a while of real time.</summary>
        private void FramesFor(int ms)
        {
            // Sleeping 5 ms between frames lets real time pass without a busy loop. Any positive
            // ms runs at least one frame.
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < ms)
            {
                _player.Frames(1);
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void SpaceAndThePlayPauseButtonStopAndResumeTheSimulation()
        {
            Play("CuatroParedes");
            // Without simpler physics or deterministic mode the speed button stays hidden.
            Assert.False(Hud("UICanvas/ButtonsLayout/SpeedBtn").activeSelf);

            Press(KeyCode.Space);
            // fixedTime staying at this value through 100 ms of frames shows that no physics step
            // ran while paused.
            float paused = Time.fixedTime;
            FramesFor(100);
            Assert.Equal((true, paused), (UI.simulationPaused, Time.fixedTime));
            Assert.Equal((false, true), (Hud("UICanvas/ButtonsLayout/PlayPauseBtn/PauseIcon").activeSelf, Hud("UICanvas/ButtonsLayout/PlayPauseBtn/PlayIcon").activeSelf));
            Assert.Equal("Play", G(Buttons + "PlayPauseBtn").GetComponent<ButtonTooltip>().TextContent);

            Click(G(Buttons + "PlayPauseBtn"));
            // The resume shows as fixedTime moving more than 0.04 s past the paused value.
            _player.FramesUntil(() => Time.fixedTime > paused + 0.04f);
            Assert.False(UI.simulationPaused);
            Assert.Equal("Pause", G(Buttons + "PlayPauseBtn").GetComponent<ButtonTooltip>().TextContent);
            // The listener heard exactly a Pause and then a Resume.
            Assert.Equal(new[] { "Pause", "Resume" }, _events);
        }

        [Fact]
        public void APauseHoldsTheStepsOfAHeadlessRunUntilResumed()
        {
            // A headless boot that is not windowed; the pause key and the button still work in it.
            _player.Boot("CuatroParedes");
            _player.Frames(3);
            using WsClient sim = _player.Sim();
            Press(KeyCode.Space);
            sim.Command("STEP", new { ticks = "10" });
            FramesFor(200);
            // A STEP was sent while paused, yet no tick ran and no STEP-COMPLETE arrived.
            Assert.Equal(0f, Time.fixedTime);
            Assert.DoesNotContain(sim.Drain(0), s => WsClient.Name(s) == "STEP-COMPLETE");

            Click(G(Buttons + "PlayPauseBtn"));
            _player.FramesUntil(() => sim.Drain(0).Any(s => WsClient.Name(s) == "STEP-COMPLETE"));
            // Ten ticks ran after the resume, reaching 0.2 s, so one tick is 0.02 s here.
            Assert.Equal(0.2f, Time.fixedTime, 3);
        }

        [Fact]
        public void TheSpeedButtonCyclesTheTimeScaleWhereItIsShown()
        {
            // Simpler physics, as the options store it, shows the button.
            _player.BootWindowed("CuatroParedes");
            // The preference is set before the frames that start the interface run.
            PlayerPrefs.SetInt("SimplerRobotPhysics", 1);
            _player.FramesUntil(() => UI != null && UI.currentBraverex != null);
            // Each click moves to the next speed in the cycle 2, 4, 8, 10 and back to 1; for
            // example, the third click shows "8x" and sets Time.timeScale to 8.
            foreach (int speed in new[] { 2, 4, 8, 10, 1 })
            {
                Click(G(Buttons + "SpeedBtn"));
                _player.Frames(2);
                Assert.Equal((speed + "x", (float)speed), (G(Buttons + "SpeedBtn/Text").GetComponent<TextMeshProUGUI>().text, Time.timeScale));
            }
        }

        [Fact]
        public void BackspaceAndTheReloadButtonReloadTheWorldAndRespawnTheRobot()
        {
            Play("CuatroParedes");
            // The simulator port's object is captured before any reload so it can be compared
            // afterwards.
            GameObject simControl = G("SimControl");
            foreach (Action reset in new Action[] { () => Press(KeyCode.Backspace), () => Click(G(Buttons + "ReloadBtn")) })
            {
                // The old robot and terrain are kept so that their destruction can be checked
                // through Unity's null comparison.
                GameObject robot = UI.currentBraverex;
                GameObject terrain = G("Terrain");
                _events.Clear();
                reset();
                _player.Frames(1);
                _player.FramesUntil(() => UI != null && UI.currentBraverex != null);
                Assert.Equal(new[] { "Reset" }, _events);
                // The old robot and terrain are gone, and a new terrain exists.
                Assert.True(robot == null && terrain == null && G("Terrain") != null);
                // The new robot stands at the spawner's position.
                Assert.Equal(G("BraverexSpawner").transform.position, UI.currentBraverex.transform.position);
                // DontDestroyMe keeps the simulator port's object and drops the reloaded copy.
                Assert.Equal(new[] { simControl }, GameObject.FindGameObjectsWithTag("SimControl"));
                // The new interface keeps only listeners that subscribe after its Start.
                _player.Frames(1);
                UI.Suscribe(_events);
            }
        }

        [Fact]
        public void TheCameraFollowsTheChosenRobotWhoseViewAddressAndConnectionAreShown()
        {
            // Two robots: the default robot is robot 0 and the AGV is robot 1.
            Play("-customWorld", CustomWorld(2));
            CameraMotorV3 motor = Camera.main.GetComponent<CameraMotorV3>();
            GameObject first = UI.currentBraverex;
            Assert.Equal((first.transform, "BRAVEREX 0 CAMERA"), (motor.Target, Hud(Pov + "BraverexCameraText/Text").GetComponent<Text>().text));
            // The shown address uses the robot port; the second robot's shown address below uses
            // the robot port plus 10.
            Assert.Equal("IP: 0.0.0.0:" + _player.RobotPort, Hud(Pov + "InfoText").GetComponent<Text>().text);
            Assert.False(Hud(Pov + "WifiIcon").GetComponent<Image>().enabled);
            using WsClient client = _player.ConnectRobot();
            // The wifi icon turns on once a robot client connects.
            _player.FramesUntil(() => Hud(Pov + "WifiIcon").GetComponent<Image>().enabled);

            // Return shows the robot's camera, and the touch panel its face.
            Press(KeyCode.Return);
            Assert.Same(first.transform.Find("head/PanPivot/TiltPivot/smartphone/smartphone_frontCam").GetComponent<Camera>().targetTexture,
                Hud(Pov + "BraverexPOV").GetComponent<RawImage>().texture);
            Assert.True(Hud("UICanvas/TouchGroup").activeSelf);

            // C locks the camera on the robot; the swap button moves it to the other robot.
            Press(KeyCode.C);
            Assert.Equal((true, true, "Lock camera"), (motor.FollowRobot, Hud("UICanvas/ButtonsLayout/CameraBtn/LockIcon").activeSelf, G(Buttons + "CameraBtn").GetComponent<ButtonTooltip>().TextContent));
            Click(Hud(Pov + "BraverexCameraText/SwapButton"));
            _player.Frames(1);
            GameObject second = UI.currentBraverex;
            // After the swap the AGV is the current robot and the camera's target, and the label
            // names it with index 1.
            Assert.Equal(("AGV", second.transform, "AGV 1 CAMERA"), (second.name.Substring(0, 3), motor.Target, Hud(Pov + "BraverexCameraText/Text").GetComponent<Text>().text));
            // The camera faces the new robot to within 1 degree.
            Assert.Equal(0f, Vector3.Angle(Camera.main.transform.forward, second.transform.position - Camera.main.transform.position), 1);
            Assert.Equal("IP: 0.0.0.0:" + (_player.RobotPort + 10), Hud(Pov + "InfoText").GetComponent<Text>().text);
            Assert.False(Hud("UICanvas/TouchGroup").activeSelf);
        }

        [Fact]
        public void EscapeAndTheExitButtonGoBackToTheWorldSelection()
        {
            // Each exit path gets its own Play, because exiting leaves the world.
            foreach (Action exit in new Action[] { () => Press(KeyCode.Escape), () => Click(G(Buttons + "ExitBtn")) })
            {
                Play("CuatroParedes");
                // A built-in world has no edit button.
                Assert.False(Hud("UICanvas/ButtonsLayout/EditBtn").activeSelf);
                _events.Clear();
                exit();
                _player.Frames(1);
                // Exiting loads WorldSelect_Dynamic, and the listener hears a single Back.
                Assert.Equal(("WorldSelect_Dynamic", "Back"), (SceneManager.GetActiveScene().name, _events.Single()));
            }
        }

        [Fact]
        public void TheEditButtonOfACustomWorldOpensTheEditor()
        {
            Play("-customWorld", CustomWorld(1));
            // A custom world shows the edit button, which loads the editor scene.
            Click(G(Buttons + "EditBtn"));
            _player.Frames(1);
            Assert.Equal("CustomWorldEditor", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void WarningsOfAClientSendingTooFastShowEachForItsTime()
        {
            Play("CuatroParedes");
            RemoteControlModule robot = UI.currentBraverex.GetComponent<RemoteControlModule>();
            // The test waits for MessageManager, so the message checks below read the robot's
            // warnings.
            _player.FramesUntil(() => robot.MessageManager != null);
            Text message = G("BraverexInterface/UICanvas/MessageText").GetComponent<Text>();

            // While the simulation is paused nothing runs the commands. In the default (low)
            // frequency mode, at about 16 a second (under the 20 that disconnect a client), the
            // fifth is too fast and the 31st finds the queue full.
            Press(KeyCode.Space);
            using WsClient client = _player.ConnectRobot();
            // The PASSWORD message is sent before any command.
            client.Send("PASSWORD");
            // Thirty-one commands 60 ms apart, with ids 0 to 30: 1000 / 60 is about 16.7 a second.
            for (int i = 0; i < 31; i++)
            {
                Thread.Sleep(60);
                client.Command("MOVE", new { lspeed = "50", rspeed = "50", time = "1" }, i);
            }
            // The robot must have counted all 31 commands before the messages are checked.
            Assert.True(PlayerRun.Until(() => robot.AvgCommandsPerSecondIn >= 31, 5000));

            // The clock times how long each warning stays on screen: the too-fast warning lasts
            // about 2 s, then the queue-full warning takes over until the text empties about 2 s
            // later.
            Stopwatch clock = Stopwatch.StartNew();
            _player.Frames(1);
            Assert.Equal("You are sending too many messages, please slow down", message.text);
            _player.FramesUntil(() => message.text != "You are sending too many messages, please slow down");
            Assert.InRange(clock.ElapsedMilliseconds, 1900, 3000);
            Assert.Equal("Command Queue is full, command MOVE wasn't added", message.text);
            _player.FramesUntil(() => message.text == "");
            Assert.InRange(clock.ElapsedMilliseconds, 3900, 5000);
        }

        [Fact]
        public void AFloodingClientIsDisconnectedWithAMessageThatReplacesThePendingOnes()
        {
            Play("CuatroParedes");
            RemoteControlModule robot = UI.currentBraverex.GetComponent<RemoteControlModule>();
            _player.FramesUntil(() => robot.MessageManager != null);
            using WsClient client = _player.ConnectRobot();
            _player.FramesUntil(() => Hud(Pov + "WifiIcon").GetComponent<Image>().enabled);

            // More than 20 messages within a second: the warnings queued before are dropped.
            client.Send("PASSWORD");
            // Twenty-one commands with no pause between them come within a second.
            for (int i = 0; i < 21; i++)
            {
                client.Command("MOVE", new { lspeed = "50", rspeed = "50", time = "1" }, i);
            }
            // The robot closes the connection, with a limit of 5000.
            Assert.True(PlayerRun.Until(() => !client.IsOpen, 5000));
            _player.Frames(1);
            Assert.Equal("You have sent too many messages at once. The robot has disconnected", G("BraverexInterface/UICanvas/MessageText").GetComponent<Text>().text);
            // After the disconnect the wifi icon goes off.
            _player.FramesUntil(() => !Hud(Pov + "WifiIcon").GetComponent<Image>().enabled);
        }

        [Fact]
        public void AButtonsTooltipShowsBesideItWhileThePointerIsOverIt()
        {
            Play("CuatroParedes");
            GameObject tooltip = Hud("UICanvas/TooltipLayer/Tooltip");
            GameObject button = G(Buttons + "PlayPauseBtn");
            Assert.False(tooltip.activeSelf);

            ExecuteEvents.Execute(button, Pointer(PointerEventData.InputButton.Left), ExecuteEvents.pointerEnterHandler);
            // Besides running frames, the key press pauses the simulation, so the tooltip shows
            // the paused button's text, "Play".
            Press(KeyCode.Space);
            // Top: half the 60 high button and the separation of 10 above its centre.
            Assert.Equal((true, "Play"), (tooltip.activeSelf, tooltip.GetComponentInChildren<TextMeshProUGUI>().text));
            Assert.Equal(button.transform.position + new Vector3(0f, 40f, 0f), tooltip.transform.position);

            ExecuteEvents.Execute(button, Pointer(PointerEventData.InputButton.Left), ExecuteEvents.pointerExitHandler);
            _player.Frames(1);
            // Leaving the button hides the tooltip on the next frame.
            Assert.False(tooltip.activeSelf);
        }

        [Fact]
        public void TheMainMenuShowsItsAboutTextAndOpensItsLinks()
        {
            // With no world, the boot stops at the main menu.
            _player.BootWindowed(null);
            _player.Frames(2);
            Assert.Equal("\n<b><size=52>BraverexSim</size></b>\n\nVersion " + Application.version + "\nCopyright © 2016-" + DateTime.Now.Year
                + " Braverex\nhttps://example.com/braverex", G("MenuCanvas/AboutText").GetComponent<Text>().text);

            // The website button opens its address once; the two lines checked below are this one
            // and the left click on the documentation link.
            Click(G("MenuCanvas/WebsiteBtn"));
            // The documentation link opens its page on a left click only.
            Click(G("MenuCanvas/DocsLink"), PointerEventData.InputButton.Right);
            Click(G("MenuCanvas/DocsLink"), PointerEventData.InputButton.Middle);
            Click(G("MenuCanvas/DocsLink"));
            Assert.Equal(new[] { "OpenURL: https://example.com/braverex", "OpenURL: https://example.com/braverex/docs" }, _log.Where(l => l.StartsWith("OpenURL")));
        }

        [Fact]
        public void TheMenuRobotLooksAboutUntilAClientMovesItsHead()
        {
            _player.BootWindowed(null);
            PanTiltController head = G("MenuBraverex").GetComponent<PanTiltController>();
            // The menu robot's idle movement shows as a nonzero pan target.
            _player.FramesUntil(() => head.PanTargetPosition != 0f);

            using WsClient client = _player.ConnectRobot();
            client.Send("PASSWORD");
            // This gives the password time to be handled before MOVEPAN.
            Thread.Sleep(100);
            client.Command("MOVEPAN", new { pos = "200", speed = "100" });
            // The wait ends when the controller flags the received command.
            _player.FramesUntil(() => G("MenuBraverex").GetComponent<MenuBraverexController>()._commandReceived);
            FramesFor(1500);
            // After 1.5 s the head reports a pan target of 20 and a pan position of 200.
            Assert.Equal((20f, 200f), (head.PanTargetPosition, head.GetPanPosition()));
        }
    }
}
