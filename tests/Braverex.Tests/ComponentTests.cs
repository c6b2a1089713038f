using System;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// The standalone components in their worlds: the goal light (LaberintoLuz), the ball
    /// (BallTrack) and the rigs of DevWorld. The player runs in this process and time moves by
    /// STEP on the simulator port (20 ms ticks); keys, the mouse button and sliders are set
    /// between steps.
    /// </summary>
    public class ComponentTests : IDisposable
    {
        private readonly InProcessPlayer _player = new InProcessPlayer();
        private WsClient _sim;

        public void Dispose()
        {
            _sim?.Dispose();
            _player.Dispose();
        }

        private static Transform T(string path) => GameObject.Find(path).transform;

        private static Slider Power(string name) => T("BraverexInterface/UICanvas/" + name).GetComponent<Slider>();

        private void Play(string world)
        {
            _player.Boot(world);
            _player.Frames(3);
            _sim = _player.Sim();
        }

        /// <summary>Runs the ticks; a speed drives the robot's two wheels at it.</summary>
        private JObject Step(int ticks, string speed = null)
        {
            object parameters = speed == null ? new { ticks = ticks.ToString() } : new { ticks = ticks.ToString(), lspeed = speed, rspeed = speed };
            return _player.Step(_sim, parameters);
        }

        private static void Keys(bool pressed, params KeyCode[] keys)
        {
            foreach (KeyCode key in keys)
            {
                Input.SetKey(key, pressed);
            }
        }

        [Fact]
        public void GoalLightIsGreenWhileTheRobotIsInTheGoal()
        {
            // The goal spans z 0.45 to 0.75; the robot (20 cm long) runs about 4 cm per 10 ticks.
            Play("LaberintoLuz");
            Light light = T("Goal/GoalLight").GetComponent<Light>();
            Step(60, "60");
            Assert.Equal(Color.white, light.color);
            Step(40, "60");
            Assert.Equal(Color.green, light.color);
            Step(100, "-60");
            Assert.Equal(Color.white, light.color);
        }

        [Fact]
        public void BallStartsAtRandomAndIsPushedOffWhatItHits()
        {
            Play("BallTrack");
            Rigidbody ball = T("Ball").GetComponent<Rigidbody>();
            Vector3 start = ball.linearVelocity;
            Assert.InRange(start.magnitude, 0.01f, 5f);

            for (int i = 0; i < 50 && ball.linearVelocity == start; i++)
            {
                Step(1);
            }
            // An impulse of 5 along the hit face's normal, against the way the ball ran, through
            // its centre: it does not spin.
            Vector3 push = ball.linearVelocity - start;
            Assert.Equal(5f, Mathf.Max(Mathf.Abs(push.x), Mathf.Abs(push.y), Mathf.Abs(push.z)), 3);
            Assert.Equal(5f, push.magnitude, 3);
            Assert.True(Vector3.Dot(push, start) < 0f);
            Assert.Equal(Vector3.zero, ball.angularVelocity);
        }

        [Fact]
        public void RigsMoveByTheirKeysMouseAndSliders()
        {
            Play("DevWorld");
            Keys(true, KeyCode.Mouse0, KeyCode.Q, KeyCode.E);
            Power("LeftWheelPW").value = 50f;
            Power("RightWheelPW").value = 50f;
            Step(50);
            Keys(false, KeyCode.Mouse0, KeyCode.Q, KeyCode.E);
            Step(1);

            // ForceAdder: pushed along +z.
            Vector3 box = T("ForceBox").position;
            Assert.Equal((-1.5f, 0.1f), (box.x, box.y));
            Assert.True(box.z > 0f);
            // ProtoBotController: each wheel slid 1 m along +x in the second; the axis between them.
            Assert.Equal(-0.1f, T("ProtoBot/LeftWheel").position.x, 3);
            Assert.Equal(0.1f, T("ProtoBot/RightWheel").position.x, 3);
            Assert.True(Vector3.Distance(new Vector3(0f, 0.1f, 1f), T("ProtoBot/Axis").position) < 1e-4f);
            // VehicleController: both speeds ramped to 10 rpm, so it rolled about 2.6 cm ahead
            // at its height over the floor.
            Vector3 vehicle = T("Vehicle").position;
            Assert.Equal((1f, 0.05f), (vehicle.x, vehicle.y));
            Assert.InRange(vehicle.z - 1f, 0.025f, 0.03f);
            // WheelRotator: power 50 with radius 5 cm is about 0.28 m/s, and the visuals follow.
            Assert.Equal(-1f + 1.02f * 0.281f, T("WheelRotatorBody").position.z, 2);
            Assert.Equal(T("WheelRotatorBody/LeftWheel").position, T("LeftWheelVisual").position);
        }

        [Fact]
        public void TurnedVehicleAndWheelRotatorDriveAlongTheirHeading()
        {
            // E alone turns the vehicle left until its right speed ramps back to 0 (up to 5 rpm on
            // a 5 cm wheel 20 cm from the other, 7.5 degrees a second at most); power 50 on the
            // left wheel alone turns the rotator 80 degrees a second. Then both go straight.
            Play("DevWorld");
            Transform vehicle = T("Vehicle"), rotator = T("WheelRotatorBody");
            Keys(true, KeyCode.E);
            Power("LeftWheelPW").value = 50f;
            Step(25);
            Keys(false, KeyCode.E);
            Power("RightWheelPW").value = 50f;
            Step(30);
            Vector3 vehicleFrom = vehicle.position, rotatorFrom = rotator.position;
            Keys(true, KeyCode.Q, KeyCode.E);
            Step(25);

            Assert.InRange(vehicle.eulerAngles.y, 355f, 358f);
            Assert.True(Vector3.Angle(vehicle.position - vehicleFrom, vehicle.forward) < 0.5f);
            Assert.InRange(rotator.eulerAngles.y, 35f, 45f);
            Assert.True(Vector3.Angle(rotator.position - rotatorFrom, rotator.forward) < 0.5f);
        }
    }
}
