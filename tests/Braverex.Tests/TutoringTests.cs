using System;
using System.Collections.Generic;
using Braverex.Simulator.ITS;
using Braverex.Simulator.ITS.Tasks;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// The tutoring world PlainPlane: the task manager's first state and flags, the learner profile
    /// in PlayerPrefs, and the chain of waypoint markers the robot drives into.
    /// </summary>
    public class TutoringTests : IDisposable
    {
        private readonly InProcessPlayer _player = new InProcessPlayer();
        private readonly List<string> _log = new List<string>();

        public TutoringTests()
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
            _log.Add(message);
        }

        private static GameObject G(string path) => GameObject.Find(path);

        private static float Z(JObject pose) => float.Parse((string)pose["z"], System.Globalization.CultureInfo.InvariantCulture);

        private static string Active()
        {
            foreach (Transform marker in G("Waypoints").transform)
            {
                if (marker.gameObject.activeSelf)
                {
                    return marker.name;
                }
            }
            return null;
        }

        /// <summary>
        /// The first state shows the first text and closes it on the text exit button; the
        /// profile starts a new learner at programming level 3 and clue level 0, and a second run
        /// reads back the levels the first one changed.
        /// </summary>
        [Fact]
        public void TaskShowsTheFirstTextAndTheProfileKeepsItsLevels()
        {
            _player.Boot("PlainPlane");
            _player.Frames(3);
            TaskManager task = G("TaskManager").GetComponent<TaskManager>();
            Assert.Contains("Text1_State: Drive the robot through the waypoints.", _log);
            ExecuteEvents.Execute(G("BraverexInterface/UICanvas/TextExitBtn"), new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            _player.Frames(1);
            Assert.False(task.textExitButtonFlag);
            Assert.Contains("Text1_State: text closed", _log);

            Assert.Equal((3, 0), (task.userProfile.ProgrammingLevel, task.userProfile.ClueLevel));
            task.IncreaseProgrammingLevel();
            task.DecreaseProgrammingLevel();
            task.userProfile.IncreaseClueLevel();
            Application.Quit();
            _player.Frames(1);
            _player.Boot("PlainPlane");
            _player.Frames(3);
            ProfileData profile = G("TaskManager").GetComponent<TaskManager>().userProfile;
            Assert.Equal((2, 1), (profile.ProgrammingLevel, profile.ClueLevel));
        }

        /// <summary>
        /// The first marker glides down to its target; the robot driving through it only opens its
        /// trigger, and coming back into it activates the second marker.
        /// </summary>
        [Fact]
        public void WaypointsAdvanceWhenTheRobotComesBackIntoTheActiveMarker()
        {
            _player.Boot("PlainPlane");
            _player.Frames(3);
            using WsClient sim = _player.Sim();
            Assert.Equal(1.1f, G("Waypoints/Waypoint1").transform.position.y, 3);
            Assert.InRange(Z(_player.Step(sim, new { ticks = "240", lspeed = "50", rspeed = "50" })), -0.25f, -0.15f);
            Assert.Equal(0.1f, G("Waypoints/Waypoint1").transform.position.y, 3);
            Assert.Equal("Waypoint1", Active());

            _player.Step(sim, new { ticks = "20", lspeed = "-50", rspeed = "-50" });
            Assert.Equal("Waypoint2", Active());
            Assert.Contains("Next waypoint: Waypoint2", _log);
        }
    }
}
