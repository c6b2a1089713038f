/*
 * The tutoring UI's button callbacks: closing the text, closing the clue, and starting or ending a
 * trial.
 */
namespace Braverex.Simulator.ITS.UI
{
    public interface IITSUIListener
    {
        void OnTextExitBTN();

        void OnClueExitBTN();

        void OnStartEndTrialBTN();
    }
}
