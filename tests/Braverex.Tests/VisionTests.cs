/*
 * Checks the vision modules by running a player in PhotoWorld and reading what it sends. Camera
 * frames arrive as length-prefixed binary messages on the port just above the robot port, and blob
 * and object reports arrive as robot-socket messages after STEP commands on the sim socket.
 * ReadFrame and BigEndian parse the stream, and ConnectStream waits for the server before
 * connecting. The sync-id test builds the module by hand and drives EngineLoop itself, so it must
 * reset the loop and restore BasePort afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Braverex.Manager;
using Braverex.Modules;
using Braverex.Simulator;
using Newtonsoft.Json.Linq;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using UnityEngine;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>The vision modules: camera stream, blob tracking and object detection (world PhotoWorld).</summary>
    public class VisionTests
    {
        /// <summary>One stream message: [int32 length][JPEG][int64 frame id][int64 sync id][int64 sim ms], big-endian.</summary>
        private sealed class Frame
        {
            public byte[] Jpeg;
            public long Id, Sync, Millis;
        }

        /// <summary>
        /// ReadFrame reads a 4-byte big-endian length and then that many bytes, and splits off the
        /// last 24 bytes as three 8-byte fields. A body of 1024 bytes gives a 1000-byte JPEG, the
        /// id from bytes 1000 to 1008, the sync id from 1008 to 1016 and the milliseconds from 1016
        /// to 1024.
        /// </summary>
        private static Frame ReadFrame(BinaryReader reader)
        {
            int length = (int)BigEndian(reader.ReadBytes(4));
            byte[] body = reader.ReadBytes(length);
            // ReadBytes returns fewer bytes when the stream ends early, so this catches a
            // truncated message before the slicing below.
            Assert.Equal(length, body.Length);
            return new Frame
            {
                Jpeg = body[..(length - 24)],
                Id = BigEndian(body[(length - 24)..(length - 16)]),
                Sync = BigEndian(body[(length - 16)..(length - 8)]),
                Millis = BigEndian(body[(length - 8)..])
            };
        }

        /// <summary>
        /// Shifts the value left 8 bits and ORs in each byte, so {0x01, 0x02} gives 258; an empty
        /// array gives 0.
        /// </summary>
        private static long BigEndian(byte[] bytes)
        {
            long value = 0;
            foreach (byte b in bytes)
            {
                value = value << 8 | b;
            }
            return value;
        }

        /// <summary>
        /// The stream server listens on RobotPort + 1.
        /// </summary>
        private static TcpClient ConnectStream(PlayerRun run)
        {
            // Connecting only after the listening log avoids racing the server's start.
            Assert.True(run.WaitForLog("Stream Server is listening port " + (run.RobotPort + 1)), run.Log);
            TcpClient client = new TcpClient();
            client.Connect(IPAddress.Loopback, run.RobotPort + 1);
            // With a 20 s receive timeout, a frame that never comes fails ReadFrame instead of
            // blocking the test forever.
            client.ReceiveTimeout = 20000;
            // Waiting for the module's own connect log ensures frames are sent to this client
            // before the sim is stepped.
            Assert.True(run.WaitForLog("CameraStreamModule: Client connected"), run.Log);
            return client;
        }

        [Fact]
        public void CameraStreamSendsJpegFramesOfTheCameraAtItsFps()
        {
            using PlayerRun run = new PlayerRun("-headless", "-cameraStream", "-world", "PhotoWorld");
            using TcpClient client = ConnectStream(run);
            WsClient sim = run.Sim();
            // Stepping 50 ticks advances simulated time so the module has frames to send; the loop
            // below needs five.
            sim.Command("STEP", new { ticks = "50" });
            sim.Expect("STEP-COMPLETE");

            BinaryReader reader = new BinaryReader(client.GetStream());
            List<Frame> frames = new List<Frame>();
            while (frames.Count < 5)
            {
                frames.Add(ReadFrame(reader));
            }

            using (Image<Rgb24> image = Image.Load<Rgb24>(frames[0].Jpeg))
            {
                Assert.Equal((320, 240), (image.Width, image.Height));
                // The camera's default background colour (0.192, 0.302, 0.475), as the stand-in renders it.
                Rgb24 pixel = image[160, 120];
                Assert.InRange(pixel.R, 41, 57);
                Assert.InRange(pixel.G, 69, 85);
                Assert.InRange(pixel.B, 113, 129);
            }
            // Starts at 1 so each frame is compared with the one before it; a sync id of -1 means
            // no sync id was pending.
            for (int i = 1; i < frames.Count; i++)
            {
                Assert.Equal(-1, frames[i].Sync);
                Assert.True(frames[i].Id > frames[i - 1].Id);
                // 12 fps on 20 ms ticks: a frame at most every fifth tick.
                Assert.True(frames[i].Millis - frames[i - 1].Millis >= 100, frames[i - 1].Millis + " then " + frames[i].Millis);
            }
        }

        [Fact]
        public void HeadlessWithoutCameraStreamFlagStartsNoStreamServer()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "PhotoWorld");
            // Receiving this proves the player is fully up, so a refused connection below is not
            // just an early attempt.
            run.Robot().Expect("LOCKSTEP-STATUS");
            using TcpClient client = new TcpClient();
            Assert.Throws<SocketException>(() => client.Connect(IPAddress.Loopback, run.RobotPort + 1));
            Assert.DoesNotContain("Stream Server is listening", run.Log);
        }

        /// <summary>
        /// SetSyncId has no caller in the scripts, so the module is started here on its own, as
        /// VisionModule starts it, with a camera and a manager of a robot that is never started.
        /// </summary>
        [Fact]
        public void SyncIdHoldsFramesAndTheFrameReachingItCarriesIt()
        {
            // Binds an ephemeral port to learn a free one, sets BasePort one below it so BasePort
            // + 1 is that port, then releases it for the module to bind; the old value is restored
            // in finally.
            int savedBasePort = BraverexSimContext.BasePort;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            BraverexSimContext.BasePort = ((IPEndPoint)probe.LocalEndpoint).Port - 1;
            probe.Stop();
            try
            {
                GameObject robot = new GameObject("robot");
                // The robot object stays inactive so its framework never starts; only the manager
                // reference is needed by Startup.
                robot.SetActive(false);
                BraverexManager manager = BraverexManager.Instantiate(null, robot.AddComponent<BraverexFramework>());
                Camera camera = new GameObject("smartphone_frontCam").AddComponent<Camera>();
                camera.targetTexture = new RenderTexture(32, 24, 24);
                CameraStreamModule stream = camera.gameObject.AddComponent<CameraStreamModule>();
                stream.smartphoneCamera = camera;
                stream.IsStreaming = true;
                stream.StreamFPS = 60;
                stream.Startup(manager);
                // Sync id 4 is reached within the ten frames below, before any client exists.
                stream.SetSyncId(4);
                // No client yet: the frame counter passes the sync id while no frame can be sent.
                for (int i = 0; i < 10; i++)
                {
                    EngineLoop.Frame();
                    stream.UpdateStream();
                    System.Threading.Thread.Sleep(20);
                }

                using TcpClient client = new TcpClient();
                // Retries the connect for up to 10 s, because the module's server may begin
                // listening after Startup returns.
                Assert.True(PlayerRun.Until(() =>
                {
                    try
                    {
                        client.Connect(IPAddress.Loopback, BraverexSimContext.BasePort + 1);
                        return true;
                    }
                    catch (SocketException)
                    {
                        return false;
                    }
                }, 10000));
                NetworkStream network = client.GetStream();
                BinaryReader reader = new BinaryReader(network);
                List<Frame> frames = new List<Frame>();
                // One 20 s deadline is shared by both Pump calls; if it passes, Pump returns and
                // the assertions after it fail.
                DateTime end = DateTime.Now.AddSeconds(20);
                // Pump advances one engine frame, lets the module send, then reads every frame
                // already waiting. The inner done check stops reading as soon as the condition
                // holds, so no extra frames are taken.
                void Pump(Func<bool> done)
                {
                    while (!done() && DateTime.Now < end)
                    {
                        EngineLoop.Frame();
                        stream.UpdateStream();
                        System.Threading.Thread.Sleep(5);
                        while (network.DataAvailable && !done())
                        {
                            frames.Add(ReadFrame(reader));
                        }
                    }
                }
                Pump(() => frames.Count == 2);

                Assert.Equal(2, frames.Count);
                // The first frame the client gets carries the sync id that passed while none could be sent.
                Assert.True(frames[0].Id > 4);
                Assert.Equal(4, frames[0].Sync);
                Assert.Equal(-1, frames[1].Sync);

                // Picks a frame id 20 past the last one received, so it is still ahead when
                // SetSyncId runs; the frame that reaches it must carry it as its sync id.
                int syncId = (int)frames[1].Id + 20;
                stream.SetSyncId(syncId);
                Pump(() => frames[^1].Sync != -1);
                Assert.Equal((syncId, syncId), (frames[^1].Id, frames[^1].Sync));
            }
            finally
            {
                // Resetting the loop and restoring BasePort in finally keeps the frames and port
                // used here from leaking into other tests.
                EngineLoop.Reset();
                BraverexSimContext.BasePort = savedBasePort;
            }
        }

        [Fact]
        public void BlobTrackingReportsTheRedBoxThenItsDisappearance()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "PhotoWorld");
            WsClient robot = run.Robot();
            WsClient sim = run.Sim();
            sim.Command("STEP", new { ticks = "50" });
            JObject blob = (JObject)robot.Expect("TRACKED_BLOB")["contents"];
            Assert.Equal("RED", (string)blob["color"]);
            // The box stands right of the view's centre, a little below it, about a tenth of the view wide.
            Assert.InRange((int)blob["posx"], 60, 75);
            Assert.InRange((int)blob["posy"], 50, 65);
            Assert.InRange((int)blob["size"], 100, 400);
            // 50 ticks of 20 ms give the 1000 ms timestamp.
            Assert.Equal("1000", (string)blob["timestamp"]);

            // Opposite wheel speeds spin the robot in place until the box leaves the view.
            sim.Command("STEP", new { ticks = "50", lspeed = "60", rspeed = "-60" });
            Assert.Equal("RED", (string)robot.Expect("DISAPPEARED_BLOB")["contents"]["color"]);

            // Turned 35 degrees right, the robot sees the box in the left third of its wide view.
            robot.Drain();
            sim.Command("SIM-LOCATION-SET", new { id = "0", position = "{}", rotation = "{\"X\":0,\"Y\":35,\"Z\":0}" });
            sim.Command("STEP", new { ticks = "50" });
            Assert.InRange((int)robot.Expect("TRACKED_BLOB")["contents"]["posx"], 15, 35);
        }

        [Fact]
        public void ObjectDetectionReportsTheBoxThenAnEmptyView()
        {
            using PlayerRun run = new PlayerRun("-headless", "-world", "PhotoWorld");
            WsClient robot = run.Robot();
            WsClient sim = run.Sim();
            sim.Command("STEP", new { ticks = "50" });
            JObject detected = (JObject)robot.Expect("DETECTED_OBJECT")["contents"];
            Assert.Equal("BOX", (string)detected["id"]);
            Assert.Equal("Box", (string)detected["label"]);
            // Left of the 320 × 240 image's centre, about 45 pixels wide; confidence within 0.6..0.9.
            Assert.InRange(int.Parse((string)detected["posx"]), 90, 120);
            Assert.InRange(int.Parse((string)detected["width"]), 35, 55);
            Assert.InRange(float.Parse((string)detected["confidence"], System.Globalization.CultureInfo.InvariantCulture), 0.6f, 0.9f);
            // 1000 and, below, 2000 match the simulated milliseconds after 50 and then 100 ticks
            // of 20 ms.
            Assert.Equal("1000", (string)detected["frame_id"]);

            sim.Command("STEP", new { ticks = "50", lspeed = "60", rspeed = "-60" });
            JObject empty = (JObject)robot.Expect("DETECTED_OBJECT")["contents"];
            // With nothing in view, the report still arrives, but with an empty label and zero
            // width.
            Assert.Equal("", (string)empty["label"]);
            Assert.Equal("0", (string)empty["width"]);
            Assert.Equal("2000", (string)empty["frame_id"]);
        }
    }
}
