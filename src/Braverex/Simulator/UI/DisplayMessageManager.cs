/*
 * Shows short messages to the user one after another, each for its own number of seconds, on the
 * MessageText label; without a label each message is written to the log when its turn comes.
 * QueueMessage may be called from any thread (the WebSocket handlers call it), while messages are
 * shown from Update on the main thread. Time is counted in real seconds, so messages also go away
 * while the simulation is paused. A message equal to the one shown or last queued is not queued
 * again, so a burst of identical warnings shows once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Braverex.Simulator.UI
{
    public class DisplayMessageManager : MonoBehaviour
    {
        public enum MessageIcon
        {
            WARNING,
            ERROR
        }

        private class Message
        {
            public string Text;
            public MessageIcon Icon;
            public float Seconds;
        }

        /// <summary>
        /// Label the messages are written to. When unset, Awake takes a Text on this object;
        /// otherwise the messages go to the log.
        /// </summary>
        public Text MessageText;

        private readonly object _queueLock = new object();
        private readonly LinkedList<Message> _queue = new LinkedList<Message>();

        private Message _current;
        private float _currentShownUntil;

        private void Awake()
        {
            if (MessageText == null)
            {
                MessageText = GetComponent<Text>();
            }

            if (MessageText != null)
            {
                MessageText.text = "";
            }
        }

        /// <summary>
        /// Queues a message shown for seconds. With interrupt the pending messages are dropped and
        /// this one replaces the one being shown at the next Update.
        /// </summary>
        public void QueueMessage(string message, MessageIcon icon, float seconds, bool interrupt)
        {
            Message newMessage = new Message { Text = message, Icon = icon, Seconds = seconds };
            lock (_queueLock)
            {
                if (interrupt)
                {
                    _queue.Clear();
                    _queue.AddFirst(newMessage);
                    _current = null;
                    return;
                }

                Message last = _queue.Count > 0 ? _queue.Last.Value : _current;
                if (last != null && last.Text == message && last.Icon == icon)
                {
                    return;
                }

                _queue.AddLast(newMessage);
            }
        }

        private void Update()
        {
            Message next = null;
            lock (_queueLock)
            {
                if (_current != null && Time.realtimeSinceStartup < _currentShownUntil)
                {
                    return;
                }

                _current = null;
                if (_queue.Count > 0)
                {
                    next = _queue.First.Value;
                    _queue.RemoveFirst();
                    _current = next;
                    _currentShownUntil = Time.realtimeSinceStartup + next.Seconds;
                }
            }

            if (next != null)
            {
                Show(next);
            }
            else if (MessageText != null && MessageText.text != "")
            {
                MessageText.text = "";
            }
        }

        private void Show(Message message)
        {
            if (MessageText != null)
            {
                MessageText.text = message.Text;
            }
            else if (message.Icon == MessageIcon.ERROR)
            {
                Debug.LogError("DisplayMessageManager: " + message.Text);
            }
            else
            {
                Debug.LogWarning("DisplayMessageManager: " + message.Text);
            }
        }
    }
}
