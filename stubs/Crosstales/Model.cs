// Stand-in for the text-to-speech package's data types (namespace Crosstales.RTVoice.Model).
namespace Crosstales.RTVoice.Model
{
    /// <summary>A voice that text can be spoken with; the stand-in speaks every voice alike.</summary>
    public class Voice
    {
    }

    /// <summary>One text being spoken.</summary>
    public class Wrapper
    {
        public string Uid;

        /// <summary>Seconds the text takes to speak.</summary>
        public float Duration;

        /// <summary>Scaled game time at which speaking began.</summary>
        public float StartTime;
    }
}
