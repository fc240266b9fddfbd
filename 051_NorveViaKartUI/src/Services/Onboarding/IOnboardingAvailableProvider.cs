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
        /// <summary>
        /// The product's first session, which the onboarding start step moves on to Greeting (no
        /// other member means either; the state is stored as a number).
        /// </summary>
        FirstSession,
        Greeting,
    }
}
