using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Braverex.Tests.WsClient;

namespace Braverex.Tests
{
    /// <summary>
    /// The smartphone's sensors on the robot port of a headless (lockstep) run: orientation,
    /// acceleration, phone battery and ambient light, their reporting pace and restart; and the
    /// light sensor preview, which is not on the wire, in a player run in this process.
    /// </summary>
    public class SensorTests
    {
        /// <summary>Starts a headless CuatroParedes run with the given PlayerPrefs integers.</summary>
        private static PlayerRun Start(out WsClient robot, out WsClient sim, params (string Key, int Value)[] prefs)
        {
            PlayerRun run = new PlayerRun(home =>
            {
                string folder = Directory.CreateDirectory(Path.Combine(home, ".config", "unity3d", "Braverex", "BraverexSim")).FullName;
                File.WriteAllLines(Path.Combine(folder, "prefs"), prefs.Select(p => "i\t" + p.Key + "\t" + p.Value));
            }, "-headless", "-world", "CuatroParedes");
            run.Clients(out robot, out sim);
            return run;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void OrientationYawFollowsTheTurnAndFlipGyroSensorMirrorsIt(bool flip)
        {
            using PlayerRun run = Start(out WsClient robot, out WsClient sim, ("FlipGyroSensor", flip ? 1 : 0));
            // The first ten readings take the phone's yaw as zero.
            sim.Step(10);
            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "MAX" });
            robot.Command("MOVE", new { lspeed = "60", rspeed = "-60", time = "1" });
            Assert.True(run.WaitForLog("MOVE Left: 60"), run.Log);
            sim.Step(20);
            robot.Drain();

            // A reading is posted every third tick at most: step one tick at a time until one
            // comes, and compare it with that tick's pose (a right turn raises the pose's yaw).
            JObject orientation = null;
            float poseYaw = 0f;
            for (int i = 0; i < 4 && orientation == null; i++)
            {
                poseYaw = Num(sim.Step(1), "yaw");
                robot.Expect("STEP-COMPLETE");
                orientation = robot.Drain(0).LastOrDefault(s => WsClient.Name(s) == "ORIENTATION");
            }
            Assert.NotNull(orientation);
            Assert.InRange(poseYaw, 50f, 120f);
            Assert.Equal(flip ? poseYaw : -poseYaw, Num(orientation, "yaw"), 3);
            Assert.Equal(0f, Num(orientation, "pitch"));
            Assert.Equal(0f, Num(orientation, "roll"));
        }

        [Fact]
        public void AccelerationIsZeroStandingAndPointsToTheTurnAxisWhileTurning()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "HIGH" });
            sim.Step(20);
            List<JObject> standing = Named(robot.Drain(), "ACCELERATION");
            Assert.NotEmpty(standing);
            Assert.All(standing, s => Assert.Equal(new[] { 0f, 0f, 0f }, new[] { Num(s, "xaccel"), Num(s, "yaccel"), Num(s, "zaccel") }));

            // Turning on the spot, the phone 2 cm in front of the axis swings round it at about
            // 3 rad/s: about 0.17 m/s² towards the axis, behind it (local -z, sent as y), × 10000.
            robot.Command("MOVE", new { lspeed = "60", rspeed = "-60", time = "1" });
            Assert.True(run.WaitForLog("MOVE Left: 60"), run.Log);
            sim.Step(40);
            List<JObject> turning = Named(robot.Drain(), "ACCELERATION").Skip(1).ToList();
            Assert.NotEmpty(turning);
            Assert.All(turning, s => Assert.InRange(Num(s, "yaccel"), -1800f, -1500f));
            Assert.All(turning, s => Assert.Equal(0f, Num(s, "zaccel")));
        }

        [Fact]
        public void PhoneBatteryDrainsOverTheConfiguredMinutes()
        {
            using PlayerRun run = Start(out WsClient robot, out WsClient sim, ("PhoneBatteryDurationMinutes", 1));
            sim.Step(300);
            // A one-minute battery loses a tenth in 6 s; LOW frequency posts once a second.
            Assert.Equal(new[] { 98f, 97f, 95f, 93f, 92f, 90f }, Named(robot.Drain(), "BAT-PHONE").Select(s => Num(s, "level")));
        }

        [Fact]
        public void AmbientLightFallsAsTheRobotDrivesOutOfTheSpotLight()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "HIGH" });
            robot.Command("MOVE", new { lspeed = "-60", rspeed = "-60", time = "2" });
            Assert.True(run.WaitForLog("MOVE Left: -60"), run.Log);
            Assert.InRange(Num(sim.Step(120), "z"), -0.42f, -0.38f);
            List<float> levels = Named(robot.Drain(), "AMBIENTLIGHT").Select(s => Num(s, "level")).ToList();
            // Under the spot: ambient, the room's light and the spot; 40 cm back only the first two.
            Assert.Equal(172f, levels.First());
            Assert.Equal(49f, levels.Last());
            Assert.Equal(levels.OrderByDescending(l => l), levels);
        }

        [Fact]
        public void AuthenticationResendsTheReadingsAndSensorFrequencySetsThePace()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "CuatroParedes").Clients(out WsClient robot, out WsClient sim);
            // No StatusFrequency preference gives LOW: one post a second.
            sim.Step(60);
            Assert.Single(Named(robot.Drain(), "ACCELERATION"));

            // The robot stands, so orientation and light do not change; after a new
            // authentication their next readings post all the same.
            WsClient second = run.Robot();
            second.Expect("LOCKSTEP-STATUS");
            sim.Step(1);
            Assert.Equal(0f, Num(second.Expect("ORIENTATION"), "yaw"));
            Assert.Equal(172f, Num(second.Expect("AMBIENTLIGHT"), "level"));

            robot.Command("SET-SENSOR-FREQUENCY", new { frequency = "HIGH" });
            robot.Command("MOVE", new { lspeed = "0", rspeed = "0", time = "0.1" });
            Assert.True(run.WaitForLog("MOVE Left: 0"), run.Log);
            robot.Drain();
            sim.Step(50);
            Assert.Equal(4, Named(robot.Drain(), "ACCELERATION").Count);
        }

        /// <summary>
        /// The light sensor preview: the player in this process, running freely at real speed in
        /// frames of 20 ms, with CuatroParedes loaded and the robot port connected.
        /// </summary>
        [Fact]
        public void PreviewShowsTheReadingsAndABoardOverTheRobotShadesTheSensor()
        {
            using InProcessPlayer player = new InProcessPlayer();
            player.Boot("CuatroParedes", "-freeRun", "-speed", "1");
            Time.captureDeltaTime = 0.02f;
            using WsClient robot = player.ConnectRobot();
            // Readings post at most once a second of simulated time (LOW): the first reading
            // after the password then posts, and so does a change a second later.
            player.Frames(55);
            robot.Send("PASSWORD");
            Assert.Equal(172f, Num(player.Await(robot, "AMBIENTLIGHT"), "level"));
            player.Frames(1);
            GameObject preview = GameObject.Find("BraverexInterface/UICanvas/LightSensorPreview");
            TextMeshProUGUI label = preview.GetComponentInChildren<TextMeshProUGUI>();
            Assert.Equal("R:196 / V:172", label.text);
            // The preview holds the summed light: ambient + room light + spot, blue the highest.
            Assert.Equal(196f / 255f, ReadPreview(preview).b, 3);

            // A board 30 cm over the phone blocks the spot and the room light: ambient only.
            player.Frames(55);
            Player.Build.Box("Board", null, new Vector3(0f, 0.5f, 0f), new Vector3(0.5f, 0.02f, 0.5f));
            Assert.Equal(35f, Num(player.Await(robot, "AMBIENTLIGHT"), "level"));
            player.Frames(1);
            Assert.Equal("R:66 / V:35", label.text);
            Assert.Equal(66f / 255f, ReadPreview(preview).b, 3);
        }

        /// <summary>The colour in the middle of the preview's texture.</summary>
        private static Color ReadPreview(GameObject preview)
        {
            RenderTexture rt = Assert.IsType<RenderTexture>(preview.GetComponent<RawImage>().texture);
            RenderTexture.active = rt;
            Texture2D read = new Texture2D(rt.width, rt.height);
            read.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
            RenderTexture.active = null;
            return read.GetPixel(8, 8);
        }
    }
}
