/*
 * Offers the same choice as HiddenFeatureIntroductionMessageItem, skip or show features, but both
 * commands report to ContinueHiddenFeatureIntroductionSwappedButtonsStep, so the controller gets
 * the answer through a step method separate from the other variant. HasSkippedScan is fixed at
 * construction.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Onboarding.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Onboarding.Messages.HiddenFeatureIntroductionMessage
{
	[UiEventStatistics]
	public sealed class HiddenFeatureIntroductionSwappedButtonsMessageItem : OnboardingMessageItem
	{
		public HiddenFeatureIntroductionSwappedButtonsMessageItem(IOnboardingController onboardingController, bool isSkipScan) : base(onboardingController)
		{
			HasSkippedScan = isSkipScan;

			// Each command only forwards a fixed OnboardingCommands value; what happens next is up
			// to the controller.
			SkipFeatureIntroductionCommand = new DelegateCommand(
				() => OnboardingController.ContinueHiddenFeatureIntroductionSwappedButtonsStep(OnboardingCommands.SkipFeatureIntroduction));

			ShowFeaturesCommand = new DelegateCommand(
				() => OnboardingController.ContinueHiddenFeatureIntroductionSwappedButtonsStep(OnboardingCommands.ShowFeatures));
		}

		public ICommand SkipFeatureIntroductionCommand { get; }
		public ICommand ShowFeaturesCommand { get; }
		public bool HasSkippedScan { get; }
	}
}
