/*
 * Boots the CuatroParedes world in this process and checks, through commands on the robot port,
 * what emotions and sounds do to objects that never go over the wire: the phone's face texture,
 * the touch panel, the robot's AudioSource and the speech bubble. The nested World sets the audio
 * preferences and a fixed 20 ms frame step, connects, sends the password and waits for
 * LOCKSTEP-STATUS, so each test starts with a ready robot. The tests then advance frames to let
 * commands arrive and clips and captions progress.
 */
using System;
using Crosstales.RTVoice;
using Crosstales.RTVoice.Model;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// Emotions, emotion sounds and the speech bubble. The face, the bubble and the audio source
    /// are not on the wire, so the player runs in this process, frame by frame (20 ms each), and
    /// the commands come through its robot port.
    /// </summary>
    public class EmotionTests
    {
        /// <summary>
        /// The player in this process with the world CuatroParedes loaded, running freely at real
        /// speed in frames of 20 ms, its robot port connected.
        /// </summary>
        private sealed class World : IDisposable
        {
            private readonly InProcessPlayer _player = new InProcessPlayer();

            public WsClient Robot { get; private set; }
            /// <summary>
            /// The GameObject carrying SoundManager, taken as the robot; Face, Audio and Bubble are
            /// read from it.
            /// </summary>
            public readonly GameObject Braverex;

            public World(bool visualizeAudio = true)
            {
                _player.Boot("CuatroParedes", "-freeRun", "-speed", "1");
                // The preferences are set after the boot and before any frame runs.
                PlayerPrefs.SetInt("VisualizeAudio", visualizeAudio ? 1 : 0);
                // 0.05 s per caption character.
                PlayerPrefs.SetFloat("AudioTextSpeed", 0.05f);
                // Each frame advances game time by exactly 0.02 s, so 15 frames are 0.3 s whatever
                // the wall clock does.
                Time.captureDeltaTime = 0.02f;
                Robot = _player.ConnectRobot();
                Braverex = UnityEngine.Object.FindAnyObjectByType<SoundManager>().gameObject;
                Robot.Send("PASSWORD");
                // Waits for this status, so no test sends commands before the robot is ready.
                Await("LOCKSTEP-STATUS");
            }

            /// <summary>
            /// The face is the emission map of the phone model's second material.
            /// </summary>
            public Texture Face => Braverex.transform.Find("head/PanPivot/TiltPivot/smartphone/smartphoneModel")
                .GetComponent<MeshRenderer>().sharedMaterials[1].GetTexture("_EmissionMap");

            public AudioSource Audio => Braverex.GetComponent<AudioSource>();

            public SpeechBubbleManager Bubble => Braverex.GetComponent<SpeechBubbleManager>();

            public void Frames(int n) => _player.Frames(n);

            public void FramesUntil(Func<bool> condition) => _player.FramesUntil(condition);

            public JObject Await(string name) => _player.Await(Robot, name);

            public void Dispose()
            {
                // The socket is closed before the player resets the engine.
                Robot.Dispose();
                _player.Dispose();
            }
        }

        [Fact]
        public void SetEmotionPostsItAndShowsTheFaceOnThePhoneAndTheTouchPanel()
        {
            using World world = new World();
            world.Robot.Command("SET-EMOTION", new { emotion = "sad" });
            Assert.Equal("sad", (string)world.Await("EMOTION")["contents"]["emotion"]);
            // The face texture is the same asset Resources.Load returns for the name.
            Assert.Same(Resources.Load("Textures/Faces/sad"), world.Face);
            // One frame later the touch panel shows the same texture.
            world.Frames(1);
            RawImage panel = GameObject.Find("BraverexInterface/UICanvas").transform.Find("TouchGroup/TouchScreen").GetComponent<RawImage>();
            Assert.Same(world.Face, panel.texture);
        }

        [Fact]
        public void EmotionAndSoundNamesAreExactAndUnknownOnesFallBack()
        {
            using World world = new World();
            world.Robot.Command("SET-EMOTION", new { emotion = "happy" });
            world.Await("EMOTION");
            // The emotion happy shows the texture named smile.
            Assert.Equal("smile", world.Face.name);
            world.Robot.Command("SET-EMOTION", new { emotion = "Happy" });
            Assert.Equal("Happy", (string)world.Await("EMOTION")["contents"]["emotion"]);
            // Names are case-sensitive: Happy is echoed back as sent, but the face falls back to
            // normal.
            Assert.Equal("normal", world.Face.name);

            world.Robot.Command("PLAY-SOUND", new { sound = "nosuch" });
            world.Robot.Command("PLAY-SOUND", new { sound = "purr" });
            // The unknown sound plays nothing, and purr plays one of three purring clips.
            world.FramesUntil(() => world.Audio.isPlaying);
            Assert.Matches("^purring0[1-3]_r01$", world.Audio.clip.name);
            // After 60 frames (1.2 s of game time) the clip has ended.
            world.Frames(60);
            Assert.False(world.Audio.isPlaying);
        }

        [Fact]
        public void PlaySoundPlaysTheClipsInTurnAndTypesEachCaptionUntilItsClipEnds()
        {
            using World world = new World();
            world.Robot.Command("PLAY-SOUND", new { sound = "laugh" });
            // The second sound waits for the first to finish.
            world.Robot.Command("PLAY-SOUND", new { sound = "ouch" });
            world.FramesUntil(() => world.Audio.isPlaying);
            Assert.Matches("^laugh0[1-8]_r01$", world.Audio.clip.name);
            world.Frames(15);
            Assert.True(world.Bubble.SpeechBubble.activeSelf);
            // 15 frames of 20 ms is 0.3 s, which at 0.05 s per character is 6 characters,
            // "[BRAVE".
            Assert.Equal("[BRAVE", world.Bubble.SpeechText.text);

            world.FramesUntil(() => world.Audio.clip.name.StartsWith("ouch"));
            world.Frames(6);
            Assert.True(world.Bubble.SpeechBubble.activeSelf);
            // The caption restarts with the second clip, and 6 frames later it shows three
            // characters.
            Assert.Equal("[BR", world.Bubble.SpeechText.text);
            world.FramesUntil(() => !world.Audio.isPlaying);
            Assert.False(world.Bubble.SpeechBubble.activeSelf);
            // When the last clip ends, the bubble hides and its text is cleared.
            Assert.Equal("", world.Bubble.SpeechText.text);
        }

        [Fact]
        public void SpeakSaysTheTextThroughTheSpeakerOnTheRobotsAudioSource()
        {
            using World world = new World();
            world.Braverex.GetComponent<SoundManager>().Speak("Hello there", new RTVoice { RTVoiceModel = new Voice() });
            Assert.True(world.Audio.isPlaying);
            // 11 characters at 0.05 s need 0.55 s, and 36 frames give 0.72 s, so the whole text is
            // shown.
            world.Frames(36);
            Assert.Equal("Hello there", world.Bubble.SpeechText.text);
        }

        [Fact]
        public void WithoutVisualizeAudioOnlySpeechWithNoVoiceShowsTheBubble()
        {
            using World world = new World(visualizeAudio: false);
            world.Robot.Command("PLAY-SOUND", new { sound = "laugh" });
            world.FramesUntil(() => world.Audio.isPlaying);
            world.Frames(10);
            // With VisualizeAudio off, a sound shows no bubble.
            Assert.False(world.Bubble.SpeechBubble.activeSelf);

            world.Braverex.GetComponent<SoundManager>().Stop();
            world.Braverex.GetComponent<SoundManager>().Speak("Hi", null);
            // With no voice, the Speaker stays silent, yet the bubble shows the text: "Hi" needs
            // 0.1 s and 6 frames give 0.12 s.
            world.Frames(6);
            Assert.False(UnityEngine.Object.FindAnyObjectByType<Speaker>().isSpeaking);
            Assert.True(world.Bubble.SpeechBubble.activeSelf);
            Assert.Equal("Hi", world.Bubble.SpeechText.text);
        }
    }
}
