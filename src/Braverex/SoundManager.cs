/*
 * Plays robot audio through one AudioSource and mirrors it as text in the SpeechBubbleManager on
 * the same GameObject. Sound clips and their transcriptions go into two parallel queues, which
 * Update drains one pair at a time whenever the source is idle. Speak bypasses the queues and
 * speaks text through RT-Voice straight away.
 */
using Crosstales.RTVoice;
using Braverex.Modules;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex
{
    public class SoundManager : MonoBehaviour
    {
        /// <summary>
        /// Entries here and in _messageQueue are always added and removed in pairs, which keeps
        /// each clip matched to its transcription.
        /// </summary>
        private readonly Queue<AudioClip> _clipQueue = new Queue<AudioClip>();
        private readonly Queue<string> _messageQueue = new Queue<string>();
        private Coroutine _soundFinishedCoroutine;
        private SpeechBubbleManager _speechBubbleManager;
        public AudioSource BraverexAudioSource;
        public Speaker RTSpeaker;
        public bool VisualizeAudio;

        // Start is called before the first frame update
        private void Start()
        {
            RTSpeaker = Crosstales.Common.Util.Singleton<Speaker>.Instance;
            _speechBubbleManager = GetComponent<SpeechBubbleManager>();
            // Only a stored value of 1 turns visualization on; otherwise the Inspector value
            // stands.
            if(PlayerPrefs.GetInt("VisualizeAudio") == 1) 
                VisualizeAudio = true;
        }

        // Update is called once per frame
        void Update()
        {
            if (BraverexAudioSource.isPlaying == false && _clipQueue.Count > 0)
            {
                BraverexAudioSource.clip = _clipQueue.Dequeue();
                BraverexAudioSource.Play();
                // The coroutine clears the bubble once the clip's length has passed, measured in
                // scaled game time. The previous clip's one is stopped, so that it cannot clear
                // this clip's caption when both fall due in the same frame.
                if (_soundFinishedCoroutine != null)
                    StopCoroutine(_soundFinishedCoroutine);
                _soundFinishedCoroutine = StartCoroutine(OnSoundFinished(BraverexAudioSource.clip.length));
                _speechBubbleManager.CurrentMessage = _messageQueue.Dequeue();
                if (VisualizeAudio)
                    _speechBubbleManager.WriteCurrentMessage();
            }
        }

        private IEnumerator OnSoundFinished(float clipLength)
        {
            yield return new WaitForSeconds(clipLength);
            ClearBubble();
        }

        public void ClearBubble()
        {
            if (VisualizeAudio)
                _speechBubbleManager.ClearBubble();
        }

        public void Speak(string text, RTVoice voice, float rate = 1f, float pitch = 3.5f)
        {
            if (voice != null)
                RTSpeaker.Speak(text, BraverexAudioSource, voice.RTVoiceModel, true, rate, pitch, 1, "", true);

            _speechBubbleManager.CurrentMessage = text;
            // With no voice nothing is spoken, so the text is always shown in the bubble, even
            // when visualization is off.
            if (VisualizeAudio || voice == null)
            {
                _speechBubbleManager.ClearBubble();
                _speechBubbleManager.WriteCurrentMessage();
            }    
        }

        public void PlaySound(AudioClip clip)
        {
            PlaySound(clip, "");
        }

        public void PlaySound(AudioClip clip, string audioTranscription)
        {
            _clipQueue.Enqueue(clip);
            _messageQueue.Enqueue(audioTranscription);
        }

        public void Stop()
        {
            BraverexAudioSource.Stop();
            _speechBubbleManager.ClearBubble();
            _clipQueue.Clear();
            _messageQueue.Clear();
        }

        public float GetTypingSpeed()
        {
            return _speechBubbleManager.TypingSpeed;
        }
    }
}
