/*
 * Onboarding message view model that lets the user either open the hidden-feature introduction or
 * skip it. Each command passes its own OnboardingCommands value to the controller's
 * ContinueHiddenFeatureIntroductionStep, and HasSkippedScan exposes the constructor flag unchanged
 * for binding.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Onboarding.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Onboarding.Messages.HiddenFeatureIntroductionMessage
{
	[UiEventStatistics]
	public sealed class HiddenFeatureIntroductionMessageItem : OnboardingMessageItem
	{
		public HiddenFeatureIntroductionMessageItem(IOnboardingController onboardingController, bool isSkipScan) : base(onboardingController)
		{
			HasSkippedScan = isSkipScan;

			// The lambda reads the inherited OnboardingController when the command runs, not when
			// the command is built.
			SkipFeatureIntroductionCommand = new DelegateCommand(
				() => OnboardingController.ContinueHiddenFeatureIntroductionStep(OnboardingCommands.SkipFeatureIntroduction));

			ShowFeaturesCommand = new DelegateCommand(
				() => OnboardingController.ContinueHiddenFeatureIntroductionStep(OnboardingCommands.ShowFeatures));
		}

		public ICommand SkipFeatureIntroductionCommand { get; }
		public ICommand ShowFeaturesCommand { get; }
		public bool HasSkippedScan { get; }
	}
}
