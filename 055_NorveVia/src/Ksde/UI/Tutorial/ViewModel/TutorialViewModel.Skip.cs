namespace NorveVia.Ksde.UI.Tutorial.ViewModel
{
    public sealed partial class TutorialViewModel
    {
        /// <summary>
        /// Skipping ends the tutorial as finishing it does (the first-run wizard's skip command
        /// closes its tutorial the same way): it is marked as seen and the completion action runs.
        /// </summary>
        private void SkipTutorial()
        {
            SetTutorialShown();
            _onTutorialCompleted();
        }
    }
}
