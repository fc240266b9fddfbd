using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Services.Onboarding
{
    /// <summary>
    /// Keeps the onboarding state and the last advice shown in the current user's product registry
    /// key. PostponedUntilProductRestart is held in memory only: after a restart the stored state
    /// (StartedNotFinished) is read again.
    /// </summary>
    public sealed class OnboardingAvailibilityProvider : PersistentStorageBase, IOnboardingAvailibilityProvider
    {
        private bool _postponed;

        public OnboardingAvailibilityProvider(IRegistry registry)
            : base(new RegistryStorageService(Constants.CurrentUserProductRegistryPath, registry)) { }

        public void SetState(OnboardingState state)
        {
            _postponed = state == OnboardingState.PostponedUntilProductRestart;
            if (!_postponed)
            {
                OnboardingStateInternal = (int)state;
            }
        }

        public OnboardingState GetState() =>
            _postponed ? OnboardingState.PostponedUntilProductRestart : (OnboardingState)OnboardingStateInternal;

        public int GetLastAdviceNumber() => LastAdviceNumber;

        public void SaveLastAdviceNumber(int adviceNum) => LastAdviceNumber = adviceNum;

        [PersistentStorage(false, (int)OnboardingState.NotStarted)]
        private int OnboardingStateInternal
        {
            get => Read(() => OnboardingStateInternal);
            set => Save(() => OnboardingStateInternal, value);
        }

        [PersistentStorage(false, 1)]
        private int LastAdviceNumber
        {
            get => Read(() => LastAdviceNumber);
            set => Save(() => LastAdviceNumber, value);
        }
    }
}
