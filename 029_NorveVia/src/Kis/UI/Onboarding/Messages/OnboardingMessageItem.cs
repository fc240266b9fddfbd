using System.Windows.Input;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Onboarding.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Onboarding.Messages
{
    /// <summary>
    /// Base of the onboarding chat steps: each step reports the user's choice to the onboarding
    /// controller; SkipOnboardingCommand leaves onboarding through the step's own SkipOnboarding.
    /// </summary>
    public abstract class OnboardingMessageItem : MessageItem
    {
        protected OnboardingMessageItem(IOnboardingController onboardingController)
        {
            OnboardingController = Guard.EnsureArgumentIsNotNull(onboardingController);
            SkipOnboardingCommand = new DelegateCommand(SkipOnboarding);
        }

        protected IOnboardingController OnboardingController { get; }

        public ICommand SkipOnboardingCommand { get; }

        /// <summary>
        /// A step that can be skipped tells its controller step how; the others ignore the request.
        /// </summary>
        protected virtual void SkipOnboarding()
        {
        }
    }
}
