/*
 * Plays a random variant of an emotional sound clip when a remote PLAY-SOUND command arrives.
 * Start gets the manager from the BraverexFramework on the same object and calls Startup. Startup
 * looks up the remote control module and the SoundManager and registers the command handler. The
 * handler maps the "sound" parameter to a SoundType, and PlaySound loads a numbered clip from
 * Resources. It then hands the clip and a caption text to the SoundManager.
 */
using UnityEngine;
using Braverex.Manager;

namespace Braverex.Modules
{
    public class EmotionSoundModule : MonoBehaviour, IEmotionSoundModule
    {
        string _TAG = "EmotionSound";
        string _VERSION = "v0.1";

        SoundManager _braverexAudioSource;

        BraverexManager _m;
        IRemoteControlModule _rcmodule;

        public string GetModuleInfo()
        {
            return _TAG;
        }

        public string GetModuleVersion()
        {
            return _VERSION;
        }

        public void PlaySound(SoundType Sound)
        {
            AudioClip sound;
            int numSounds;
            string soundName;
            // The "d2" format pads the variant number to two digits. Example: 3 becomes "03".
            string soundFormat = "d" + 2;
            string alt;

            // Each type sets its number of variants, the base of its clip name, and the caption
            // passed along with the clip.
            switch (Sound)
            {
                case SoundType.ANGRY_SOUND:
                    numSounds = 3; soundName = "angry"; alt = "[ANGRY BRAVEREX NOISE]"; break;
                case SoundType.PURR_SOUND:
                    numSounds = 3; soundName = "purring"; alt = "[PURRING SOUND]"; break;
                case SoundType.APPROVE_SOUND:
                    numSounds = 3; soundName = "approve"; alt = "[BRAVEREX APPROVAL SOUND]"; break;
                case SoundType.DISAPPROVE_SOUND:
                    numSounds = 6; soundName = "disapprove"; alt = "[BRAVEREX DISAPPROVAL SOUND]"; break;
                case SoundType.DISCOMFORT_SOUND:
                    numSounds = 2; soundName = "discomfort"; alt = "[BRAVEREX DISCOMFORT SOUND]"; break;
                case SoundType.DOUBTFUL_SOUND:
                    numSounds = 2; soundName = "doubtful"; alt = "[BRAVEREX DOUBT SOUND]"; break;
                case SoundType.LAUGH_SOUND:
                    numSounds = 8; soundName = "laugh"; alt = "[BRAVEREX LAUGHTER]"; break;
                case SoundType.MUMBLE_SOUND:
                    numSounds = 7; soundName = "mumble"; alt = "[BRAVEREX MUMBLING]"; break;
                case SoundType.LIKES_SOUND:
                    numSounds = 1; soundName = "likes"; alt = "[BRAVEREX LIKE SOUND]"; break;
                case SoundType.MOAN_SOUND:
                    numSounds = 4; soundName = "moan"; alt = "[BRAVEREX PURR SOUND]"; break;
                case SoundType.OUCH_SOUND:
                    numSounds = 4; soundName = "ouch"; alt = "[BRAVEREX OUCH SOUND]"; break;
                case SoundType.THINKING_SOUND:
                    numSounds = 2; soundName = "thinking"; alt = "[AUDIBLE THINKING SOUND]"; break;
                case SoundType.VARIOUS_SOUND:
                    numSounds = 2; soundName = "various"; alt = "[?????????????]"; break;
                default:
                    // Types not listed get zero variants and an empty name.
                    numSounds = 0; soundName = ""; alt = ""; break;
            }

            // The upper bound of Range is exclusive, so the id runs from 1 to numSounds. Example:
            // laugh picks from 1 to 8.
            int soundID = UnityEngine.Random.Range(1, numSounds+1);
            soundID = Mathf.Clamp(soundID, 1, numSounds);

            // Example: laugh with id 5 loads "Sounds/SoundModule/laugh05_r01". If no clip is
            // found, nothing plays and nothing is logged.
            sound = Resources.Load<AudioClip>("Sounds/SoundModule/" + soundName + soundID.ToString(soundFormat)+"_r01");
            if (sound != null)
            {
                _m.Log(_TAG, "PLAYING SOUND:" + sound.ToString());
                _braverexAudioSource.PlaySound(sound, alt);
            }
        }

        public void Shutdown()
        {
        }

        public void Start()
        {
            BraverexFramework rf = GetComponent<BraverexFramework>();
            // This needs a BraverexFramework on the same GameObject.
            Startup(rf.GetBraverexManager());
        }
        
        public void Startup(BraverexManager manager)
        {
            _m = manager;
            // The remote control module must be found, because the command handler is registered
            // on it.
            _rcmodule = (IRemoteControlModule)_m.GetModuleInstance(typeof(IRemoteControlModule));
            
            // The SoundManager is taken from the same GameObject and plays every clip this module
            // loads.
            _braverexAudioSource = GetComponent<SoundManager>();

            _rcmodule.RegisterCommand("PLAY-SOUND", (Braverex.Modules.Commands.Command c, IRemoteControlModule rcmodule) =>
            {
                _m.Log(_TAG, c.ToString());
                // Names not listed match no case, and the command does nothing. "moan" and "purr"
                // map to their own types.
                switch(c.Parameters["sound"])
                {
                    case "moan":
                        PlaySound(SoundType.MOAN_SOUND);
                        break;
                    case "purr":
                        PlaySound(SoundType.PURR_SOUND);
                        break;
                    case "angry":
                        PlaySound(SoundType.ANGRY_SOUND);
                        break;
                    case "approve":
                        PlaySound(SoundType.APPROVE_SOUND);
                        break;
                    case "disapprove":
                        PlaySound(SoundType.DISAPPROVE_SOUND);
                        break;
                    case "discomfort":
                        PlaySound(SoundType.DISCOMFORT_SOUND);
                        break;
                    case "doubtful":
                        PlaySound(SoundType.DOUBTFUL_SOUND);
                        break;
                    case "laugh":
                        PlaySound(SoundType.LAUGH_SOUND);
                        break;
                    case "likes":
                        PlaySound(SoundType.LIKES_SOUND);
                        break;
                    case "mumble":
                        PlaySound(SoundType.MUMBLE_SOUND);
                        break;
                    case "ouch":
                        PlaySound(SoundType.OUCH_SOUND);
                        break;
                    case "thinking":
                        PlaySound(SoundType.THINKING_SOUND);
                        break;
                    case "various":
                        PlaySound(SoundType.VARIOUS_SOUND);
                        break;
                }
            });
        }
    }
}
