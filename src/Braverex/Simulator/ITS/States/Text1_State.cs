/*
 * The first state of a tutoring task: shows the first text of the task's texts and waits until the
 * text exit button raises its flag, then clears the flag and hides the text. No state follows it.
 */
using Braverex.Simulator.ITS.Tasks;
using UnityEngine;

namespace Braverex.Simulator.ITS.States
{
    public class Text1_State : FSMState<TaskManager>
    {
        public static readonly Text1_State Instance = new Text1_State();

        private Text1_State()
        {
        }

        public override void Enter(TaskManager owner)
        {
            // The first text is the first entry of the container, looked up by its id.
            string text = owner.texts.GetText(owner.texts.text[0].id);
            Debug.Log("Text1_State: " + text);
            owner.enableTextCanvas();
            owner.showText(text);
        }

        public override void Execute(TaskManager owner)
        {
            if (owner.textExitButtonFlag)
            {
                owner.textExitButtonFlag = false;
                Debug.Log("Text1_State: text closed");
                owner.disableTextCanvas();
            }
        }

        public override void Exit(TaskManager owner)
        {
            owner.disableTextCanvas();
        }
    }
}
