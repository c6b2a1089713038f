/*
 * Shows a speech bubble and types CurrentMessage into it one character at a time through a
 * coroutine. WriteCurrentMessage restarts typing from empty text, while ClearBubble or disabling
 * the component stops typing and hides the bubble, so only one typing coroutine runs at once.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Braverex
{
    public class SpeechBubbleManager : MonoBehaviour
    {
        // Set in editor
        [SerializeField]
        public GameObject SpeechBubble;
        [SerializeField] 
        public TextMeshProUGUI SpeechText;
        
        [SerializeField] 
        public float TypingSpeed;
        
        public string CurrentMessage;
        
        private Coroutine _typeCoroutine;
        private WaitForSeconds _typeWait;
        
        
        // Start is called before the first frame update
        private void Start()
        {
            SpeechBubble.SetActive(false);
            SpeechText.text = "";
            // Overrides the editor value. The wait object built from it is reused, so changing
            // TypingSpeed later does not change the typing rate.
            TypingSpeed = PlayerPrefs.GetFloat("AudioTextSpeed");
            _typeWait = new WaitForSeconds(TypingSpeed);
        }

        private IEnumerator TypeSpeechMessage()
        {
            if (CurrentMessage != null)
            {
                // foreach keeps the string it started with, so assigning CurrentMessage mid-typing
                // only affects the next WriteCurrentMessage.
                foreach (char letter in CurrentMessage)
                {
                    SpeechText.text += letter;

                    yield return _typeWait;
                }
            }

            // Cleared on finish so a later stop skips an ended coroutine.
            _typeCoroutine = null;
        }


        public void WriteCurrentMessage()
        {
            if (_typeCoroutine != null)
            {
                StopCoroutine(_typeCoroutine);
            }

            SpeechText.SetText("");
            SpeechBubble.SetActive(true);
            _typeCoroutine = StartCoroutine(TypeSpeechMessage());
        }
        
        public void ClearBubble()
        {
            if (_typeCoroutine != null)
            {
                StopCoroutine(_typeCoroutine);
                _typeCoroutine = null;
            }
            
            this.SpeechText.SetText("");
            this.SpeechBubble.SetActive(false);
        }

        private void OnDisable()
        {
            ClearBubble();
        }
    }
}
