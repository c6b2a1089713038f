/*
 * Shows an emotion on the simulated phone. A face texture is loaded from Resources and set as the
 * emission map of the second material on the smartphone model's renderer. Start must resolve the
 * smartphone object before Startup, because Startup searches beneath it for the renderer. Startup
 * also registers the SET-EMOTION remote command, which echoes the requested name in an EMOTION
 * status and applies the matching face. Temporary emotions switch now and revert after a delay in
 * milliseconds.
 */
using Braverex.Manager;
using Braverex.Modules.Commands;
using System;
using System.Threading.Tasks;
using UnityEngine;

namespace Braverex.Modules
{
    static class EmotionUtils
    {
        /// <summary>
        /// Extension form of the lowercase name, for example Emotion.HAPPY gives "happy". This is
        /// the same spelling fromString accepts.
        /// </summary>
        public static String GetString(this Emotion emotion) {
            return emotion.ToString().ToLower();
        }

        /// <summary>
        /// Matching is exact and case-sensitive. "Happy", "HAPPY" or an unknown word all return
        /// NONE, which SetCurrentEmotion shows with the normal face.
        /// </summary>
        public static Emotion fromString(String s) {
            switch (s) {
                case "happy": return Emotion.HAPPY;
                case "laughing": return Emotion.LAUGHING;
                case "sad": return Emotion.SAD;
                case "angry": return Emotion.ANGRY;
                case "surprised": return Emotion.SURPRISED;
                case "normal": return Emotion.NORMAL;
                case "sleeping": return Emotion.SLEEPING;
                case "afraid": return Emotion.AFRAID;
                case "tired": return Emotion.TIRED;
                default: return Emotion.NONE;
            } 
        }
    }

    public class EmotionModule : MonoBehaviour, IEmotionModule
    {
        public Emotion DefaultEmotion = Emotion.NORMAL;
        public Emotion currentEmotion;
        private MeshRenderer _faceRenderer;
        public Texture currentTexture;
        protected BraverexManager m;
        private IRemoteControlModule _rcmodule;
        private GameObject smartphone;



        public Emotion GetCurrentEmotion() {
            return currentEmotion;
        }

        public string GetModuleInfo()
        {
            return "Default Emotion Module";
        }

        public string GetModuleVersion()
        {
            return "1.0.0";
        }

        public void SetCurrentEmotion(Emotion emotion) {
            currentEmotion = emotion;

            // HAPPY loads the texture "smile", not "happy". NONE and any other value fall to the
            // default branch and load the normal face.
            switch (emotion) {
                case Emotion.ANGRY:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/angry");
                    break;

                case Emotion.AFRAID:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/afraid");
                    break;

                case Emotion.HAPPY:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/smile");
                    break;

                case Emotion.TIRED:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/tired");
                    break;

                case Emotion.LAUGHING:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/laughing");
                    break;

                case Emotion.NORMAL:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/normal");
                    break;

                case Emotion.SAD:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/sad");
                    break;

                case Emotion.SLEEPING:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/sleeping");
                    break;

                case Emotion.SURPRISED:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/surprised");
                    break;

                default:
                    currentTexture = (Texture2D)Resources.Load("Textures/Faces/normal");
                    break;
            }

            // The renderer is null until Startup runs, for example when OnValidate fires in the
            // editor; the field is still updated in that case. Index 1 is the face material, so a
            // renderer with fewer materials is left alone. Setting the texture on a shared
            // material changes it for every renderer using that material.
            if (_faceRenderer != null && _faceRenderer.sharedMaterials.Length > 1)
            {
                _faceRenderer.sharedMaterials[1].SetTexture("_EmissionMap", currentTexture);
            }
            
        }

        /// <summary>
        /// async void cannot be awaited by callers, and overlapping calls each run their own timer.
        /// Example: (SAD, 2000, NORMAL) and then, one second later, (ANGRY, 3000, HAPPY). The face
        /// shows SAD, then ANGRY at 1 s, NORMAL at 2 s, and HAPPY at 4 s.
        /// </summary>
        public async void SetTemporalEmotion(Emotion temporalEmotion, int duration, Emotion nextEmotion)
        {
            SetCurrentEmotion(temporalEmotion);
            await TemporalEmotionChangeTask(nextEmotion, duration);
        }

        public async Task TemporalEmotionChangeTask(Emotion nextEmotion, int duration)
        {
            await Task.Delay(duration);

            // Unity's overloaded == treats a destroyed component or object as null. This stops the
            // delayed change from touching a module removed during the wait.
            if (this == null || gameObject == null) {
                return;
            }   
            SetCurrentEmotion(nextEmotion);
        }

        /*
         * MODULE METHODS
         */

        public void Shutdown()
        {
        }

        public void Start()
        {
            // The smartphone reference is read from the framework before Startup because Startup
            // looks up "smartphoneModel" under it.
            BraverexFramework frameworkInstance = GetComponent<BraverexFramework>();

            smartphone = frameworkInstance.smartphone;

            Startup(frameworkInstance.GetBraverexManager());
        }

        public void Startup(BraverexManager manager)
        {
            m = manager;

            _rcmodule = (IRemoteControlModule) m.GetModuleInstance(typeof(IRemoteControlModule));

            _faceRenderer  = smartphone.transform.Find("smartphoneModel").GetComponent<MeshRenderer>();

            // The face is reset to NORMAL on startup regardless of the currentEmotion value set in
            // the inspector.
            SetCurrentEmotion(Emotion.NORMAL);

            // The status copies the raw "emotion" parameter, so an unrecognised name is still
            // echoed back while the face falls back to normal. The face is changed before the
            // status is posted.
            _rcmodule.RegisterCommand("SET-EMOTION", (Command c, IRemoteControlModule rcmodule) => {
                Status status = new Status("EMOTION");
                status.PutContents("emotion", c.Parameters["emotion"]);

                SetCurrentEmotion(EmotionUtils.fromString(c.Parameters["emotion"]));

                rcmodule.PostStatus(status);
            });
        }

        /// <summary>
        /// Re-applies currentEmotion whenever it is edited in the inspector, so the shown texture
        /// follows the field.
        /// </summary>
        private void OnValidate()
        {
            SetCurrentEmotion(currentEmotion);
        }
    }
}
