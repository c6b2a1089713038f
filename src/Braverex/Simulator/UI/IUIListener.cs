/*
 * Hears the simulator interface's events once subscribed with UIController.Suscribe: pause and
 * resume, stop of the robot, reset of the world and the way back to world selection.
 */
namespace Braverex.Simulator.UI
{
    public interface IUIListener
    {
        void OnPause();

        void OnResume();

        void OnStop();

        void OnReset();

        void OnBack();
    }
}
