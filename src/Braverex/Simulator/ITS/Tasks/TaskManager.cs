/*
 * Runs a tutoring task as a finite state machine that it both drives and provides as the context.
 * Awake creates the learner profile, loads the texts and starts the machine in Text1_State. Update
 * then ticks the machine every frame. The UI listener methods only raise flags for the states to
 * read.
 */
using System.Collections.Generic;
using Braverex.Simulator.ITS.States;
using Braverex.Simulator.ITS.UI;
using UnityEngine;

namespace Braverex.Simulator.ITS.Tasks
{
    [System.Serializable]
    public class TaskManager: MonoBehaviour, IITSUIListener
    {
        public List<ISubtask> subtasks;
        public List<FSMState<TaskManager>> states;
        public FSMState<TaskManager> initialState;

        public TextContainer texts;
        public TextContainer clues;

        /// <summary>
        /// These flags are set by the UI callbacks below, and this class never clears them.
        /// </summary>
        public bool textExitButtonFlag;
        public bool clueExitButtonFlag;
        public bool trialButtonFlag;

        public ProfileData userProfile;

        public FiniteStateMachine<TaskManager> FSM;

        /// <summary>
        /// Called when the instance is set to active 
        /// </summary>
        public void Awake()
        {
            // Creating the profile reads the saved levels from PlayerPrefs, or writes their
            // defaults.
            userProfile = new ProfileData();

            texts.loadValues();
            

            Debug.Log("STARTING FSM");

            FSM = new FiniteStateMachine<TaskManager>();

            // Configure gets this manager as the context, so states can reach the flags, texts and
            // profile. The start state is always Text1_State.
            FSM.Configure(this, Text1_State.Instance);
        }

        public void Start()
        {
        }

        public void ChangeState(FSMState<TaskManager> e)
        {
            FSM.ChangeState(e);
        }

        // Update method called by Unity three-dimensional framework 
        public void Update()
        {
            // Ticks the state machine once per frame.
            FSM.Update();
        }

        public void IncreaseProgrammingLevel()
        {
            userProfile.IncreaseProgrammingLevel();
        }

        public void DecreaseProgrammingLevel()
        {
            userProfile.DecreaseProgrammingLevel();
        }

        public void showText(string text)
        {
           
        }

        public void showClue(string clue)
        {
            
        }

        public void disableTextCanvas()
        {
            
        }

        public void enableTextCanvas()
        {
           
        }

        private void OnTaskCompleted()
        {
            
        }

        /// <summary>
        /// Each button handler only raises its flag, so the effect depends on the current state
        /// checking it.
        /// </summary>
        public void OnTextExitBTN()
        {           
            textExitButtonFlag = true;
        }

        public void OnClueExitBTN()
        {          
            clueExitButtonFlag = true;
        }

        public void OnStartEndTrialBTN()
        {          
            trialButtonFlag = true;
        }
    }
}
