/*
 * Registers simulation-wide commands with the RemoteSimControl on the same object. They cover an
 * episode reset with an optional seed, switching lockstep on or off, stepping, status queries, and
 * the action-queue commands. The action-queue commands are forwarded to whichever RemoteRobModule
 * LockstepManager returns at the time each command runs.
 */
using Braverex.Modules.Commands;
using Braverex.Simulator.Commands;
using UnityEngine;

using System;
using System.Collections;
using Braverex.Modules;
using Braverex.Simulator.UI;

namespace Braverex.Simulator
{
    [RequireComponent(typeof(RemoteSimControl))]
    public class SimControlModule : MonoBehaviour
    {
        private RemoteSimControl _remoteSimControl;
        public UIController BraverexUIController;

        private void Start()
        {
            Startup ();
        }

        private void Startup()
        {
            //Get RemoteSimControl module
            _remoteSimControl = GetComponent<RemoteSimControl> ();
            // Falls back to the object named BraverexInterface; if none is found, RESET-SIM still
            // resets lockstep state but skips the UI reset.
            if(BraverexUIController == null) {
                var BraverexUIControllerObj = GameObject.Find ("BraverexInterface");
                if(BraverexUIControllerObj != null) {
                    BraverexUIController = BraverexUIControllerObj.GetComponent<UIController> ();
                }
            }
            //Registers to RemoteSimControl
            _remoteSimControl.RegisterCommand("RESET-SIM", (Command c, RemoteSimControl rcmodule) =>
            {
                int seedValue = 0;
                // A missing or non-integer seed leaves the stored seed untouched. Example: seed=42
                // stores 42 before the resets run and reseeds UnityEngine.Random after them.
                bool hasSeed = c.Parameters != null && c.Parameters.ContainsKey("seed") && int.TryParse(c.Parameters["seed"], out seedValue);
                if (hasSeed)
                {
                    BraverexSimContext.RandomSeed = seedValue;
                }
                BraverexUIController?.ResetSimulation();
                LockstepManager.ResetEpisodeState(true);
                if (hasSeed)
                {
                    // Done last, so the generator state after the command depends only on the
                    // seed.
                    UnityEngine.Random.InitState(BraverexSimContext.RandomSeed);
                }
            });
            _remoteSimControl.RegisterCommand("SET-LOCKSTEP", (Command c, RemoteSimControl rcmodule) =>
            {
                // An absent parameter enables lockstep. A value that cannot be parsed turns it
                // off, because bool.TryParse sets the out value to false on failure; parsing
                // ignores case, so TRUE also enables it.
                bool enabled = true;
                if (c.Parameters != null && c.Parameters.ContainsKey("enabled"))
                {
                    bool.TryParse(c.Parameters["enabled"], out enabled);
                }
                LockstepManager.SetLockstep(enabled);
            });
            _remoteSimControl.RegisterCommand("STEP", (Command c, RemoteSimControl rcmodule) =>
            {
                LockstepManager.ExecuteStepCommand(c);
            });
            _remoteSimControl.RegisterCommand("GET-LOCKSTEP-STATUS", (Command c, RemoteSimControl rcmodule) =>
            {
                LockstepManager.SendLockstepStatus();
            });

            // === Action Queue commands (bridge to the active RemoteRobModule) ===
            _remoteSimControl.RegisterCommand("QUEUE-ACTION", (Command c, RemoteSimControl rcmodule) =>
            {
                // The module is looked up anew for every command, so a module replaced between
                // commands is picked up.
                RemoteRobModule remoteRobModule = LockstepManager.GetRobModule();
                if (remoteRobModule != null)
                {
                    remoteRobModule.HandleQueueAction(c);
                }
                else
                {
                    Debug.LogWarning("[SimControlModule] QUEUE-ACTION received but no RemoteRobModule found in scene.");
                }
            });
            _remoteSimControl.RegisterCommand("QUEUE-ACTIONS", (Command c, RemoteSimControl rcmodule) =>
            {
                RemoteRobModule remoteRobModule = LockstepManager.GetRobModule();
                if (remoteRobModule != null)
                {
                    remoteRobModule.HandleQueueActions(c);
                }
                else
                {
                    Debug.LogWarning("[SimControlModule] QUEUE-ACTIONS received but no RemoteRobModule found in scene.");
                }
            });
            _remoteSimControl.RegisterCommand("CLEAR-ACTION-QUEUE", (Command c, RemoteSimControl rcmodule) =>
            {
                // Unlike the two queueing commands, clear and status requests are dropped without
                // a warning when no module exists.
                RemoteRobModule remoteRobModule = LockstepManager.GetRobModule();
                if (remoteRobModule != null)
                {
                    remoteRobModule.ClearActionQueue();
                }
            });
            _remoteSimControl.RegisterCommand("GET-ACTION-QUEUE-STATUS", (Command c, RemoteSimControl rcmodule) =>
            {
                RemoteRobModule remoteRobModule = LockstepManager.GetRobModule();
                if (remoteRobModule != null)
                {
                    remoteRobModule.SendActionQueueStatus();
                }
            });
        }
    }
}
