/*
 * Makes an idle robot's head wander at random until a MOVEPAN or MOVETILT command arrives from the
 * RemoteControlModule. After that, _commandReceived stays true, and nothing in this class clears
 * it.
 */
using System;
using Braverex.Modules;
using UnityEngine;

namespace Braverex
{
    public class MenuBraverexController : MonoBehaviour
    {
        public PanTiltController panTiltController;
        public LEDController ledController;
        public RemoteControlModule  remoteModule;
        public int movementIntervalMs;

        private float _lastMovement;
        public bool _commandReceived;

        private Vector2 panLimits = new Vector2(-35f, 35f);
        private Vector2 tiltLimits = new Vector2(75f, 100f);

        // Start is called before the first frame update
        void Start()
        {
            panTiltController = GetComponent<PanTiltController>();
            ledController = GetComponentInChildren<LEDController>();
        }

        // Update is called once per frame
        void Update()
        {
            if (remoteModule == null)
            {
                remoteModule = GetComponent<RemoteControlModule>();
            }

            if (remoteModule.currentCommand != null && !_commandReceived)
            {
                if (remoteModule.currentCommand.StartsWith("MOVEPAN") || remoteModule.currentCommand.StartsWith("MOVETILT"))
                {
                    _commandReceived = true;
                }
            }

            // Random.Range with ints excludes the upper bound, so upDown is 1 to 99, and a move
            // fires on about 15 of 99 frames once the interval has passed.
            int upDown = UnityEngine.Random.Range(1, 100);
            
            if (_lastMovement >= movementIntervalMs / 1000f && upDown >= 85 && !_commandReceived)
            {
                int panIncrement = UnityEngine.Random.Range(-15, 15);
                int tiltIncrement = UnityEngine.Random.Range(-10, 10);

                // GetPanPosition returns a 0 to 360 value centred at 180, so subtracting 180 gives
                // a centred angle; for example, 170 becomes -10 before the ±35 clamp.
                float panPos = panTiltController.GetPanPosition() - 180;
                float tiltPos = panTiltController.GetTiltPosition();
                
                panTiltController.SetPanTargetPosition(80f, Mathf.Clamp(panPos + panIncrement, panLimits.x, panLimits.y));
                panTiltController.SetTiltTargetPosition(80f, Mathf.Clamp(tiltPos + tiltIncrement, tiltLimits.x, tiltLimits.y));
                
                _lastMovement = 0;
            }

            // The counter adds Time.deltaTime every frame and is reset to 0 only when a move
            // fires.
            _lastMovement += Time.deltaTime;
        }
    }
}
