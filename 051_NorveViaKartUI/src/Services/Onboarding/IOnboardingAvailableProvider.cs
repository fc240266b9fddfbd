namespace NorveVia.Kart.UI.Services.Onboarding
{
    public interface IOnboardingAvailibilityProvider
    {
        void SetState(OnboardingState state);

        OnboardingState GetState();

        /// <summary>
        /// Paired with SaveLastAdviceNumber to resume onboarding at the advice last shown.
        /// </summary>
        int GetLastAdviceNumber();

        void SaveLastAdviceNumber(int adviceNum);
    }

    public enum OnboardingState
    {
        NotStarted = 0,
        StartedNotFinished,
        Finished,
        /// <summary>
        /// Postponed applies only until the product restarts.
        /// </summary>
        PostponedUntilProductRestart,
    }
}
