/*
 * Onboarding message for the full-scan step, where the start and skip commands and the inherited
 * skip-onboarding action each pass one OnboardingCommands value to
 * OnboardingController.ContinueTotalScanStep. The skip button's visibility follows a flag from
 * FeatureFlagsProvider, tracked only while the item is active.
 */
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Onboarding.Services;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
    [UiEventStatistics]
    public sealed class TotalScanMessageItem : OnboardingMessageItem
    {
        private bool _isSkipButtonVisible;
        private readonly FeatureFlagsProvider _featureFlagsProvider;

        public TotalScanMessageItem(IOnboardingController onboardingController, FeatureFlagsProvider featureFlagsProvider) : base(onboardingController)
        {
            _featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);
            StartScanCommand = new DelegateCommand(() => OnboardingController.ContinueTotalScanStep(OnboardingCommands.StartTotalScan));
            SkipScanCommand = new DelegateCommand(() => OnboardingController.ContinueTotalScanStep(OnboardingCommands.SkipTotalScan));
        }

        public ICommand StartScanCommand
        {
            get;
        }

        public ICommand SkipScanCommand
        {
            get;
        }

        public bool IsSkipButtonVisible
        {
            get => _isSkipButtonVisible;
        }

        /// <summary>
        /// Skipping the whole onboarding goes through the same total-scan step call as the two
        /// buttons, only with a different command.
        /// </summary>
        protected override void SkipOnboarding() => OnboardingController.ContinueTotalScanStep(OnboardingCommands.SkipOnboarding);

        protected override void OnActivate()
        {
            // Subscribes first, then reads the flag once directly, so the button state is set even
            // if no change event fires while active.
            _featureFlagsProvider.FeatureFlagsChanged += OnFeatureFlagsChanged;
            OnFeatureFlagsChanged();
        }

        protected override void OnDeactivate()
        {
            // After unsubscribing, flag changes are not tracked, and the next OnActivate reads the
            // flag again.
            _featureFlagsProvider.FeatureFlagsChanged -= OnFeatureFlagsChanged;
        }

        private void OnFeatureFlagsChanged() => InUiAsync(() =>
        {
            // The button is shown exactly when the provider does not report the feature
            // introduction as hidden.
            _isSkipButtonVisible = !_featureFlagsProvider.HasHiddenFeatureIntroduction;
            RaisePropertyChanged(nameof(IsSkipButtonVisible));
        });
    }
}
