/*
 * A voice the robot can speak text with through SoundManager.Speak. RTVoiceModel is the
 * text-to-speech voice it stands for; speaking with no RTVoice only shows the text in the speech
 * bubble.
 */
using Crosstales.RTVoice.Model;

namespace Braverex
{
    public class RTVoice
    {
        public Voice RTVoiceModel;
    }
}
