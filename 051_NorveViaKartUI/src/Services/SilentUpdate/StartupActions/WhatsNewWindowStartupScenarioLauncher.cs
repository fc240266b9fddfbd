/*
 * Decides at startup whether the what's-new window must appear and, if so, runs it as a blocking
 * scenario. NeedToStart asks the native IKartWhatsNew interface for its result code.
 * StartScenarioImpl chains three steps in order: activate the dashboard, show the what's-new
 * window, then record that it was shown and open onboarding with default parameters.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kart.UI.MainWindow.Onboarding;
using NorveVia.Kart.UI.MainWindow.ViewModel;
using NorveVia.Kart.UI.StartActions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.WhatsNew;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ViewNavigation;
using static NorveVia.Platform.NativeInterop.Eka.ResultCode;

namespace NorveVia.Kart.UI.Services.SilentUpdate.StartupActions
{
	public sealed class WhatsNewWindowStartupScenarioLauncher : BaseStartupScenarioLauncher
	{
		public WhatsNewWindowStartupScenarioLauncher(
			IKartWhatsNew kartWhatsNew,
			ShellNavigationController navigationController,
			Func<KartMainWindowContainerViewModel> mainWindowContainerProvider, 
			Func<OnboardingParametersBuilder> onboardingParametersBuilder)
		{
			_kartWhatsNew = kartWhatsNew.EnsureArgumentIsNotNull(nameof(kartWhatsNew));
			_navigationController = navigationController.EnsureArgumentIsNotNull(nameof(navigationController));
			_mainWindowContainerProvider = mainWindowContainerProvider.EnsureArgumentIsNotNull(nameof(mainWindowContainerProvider));
			_onboardingParametersBuilder = onboardingParametersBuilder.EnsureArgumentIsNotNull(nameof(onboardingParametersBuilder));
		}

		public override bool IsBlockingScenario => true;
		/// <summary>
		/// Only sOk starts the scenario; sFalse and any other result code, such as an error, both
		/// yield null or false and end up as false.
		/// </summary>
		public override bool NeedToStart => GetNeedToShowWhatsNewState() ?? false;

		protected override Task StartScenarioImpl()
		{
			// The window continuation runs only if the dashboard task ran to completion; a faulted
			// or canceled dashboard task cancels it, and Unwrap then returns a canceled task
			// instead of the inner one.
			return _navigationController.ShowDashboard(ShowViewMode.Activate)
				.ContinueWith(dashboardTask =>
					_mainWindowContainerProvider()
						.ShowWhatsNewWindow()
						.ContinueWith(t => {
							// A faulted or canceled what's-new window skips both the shown mark
							// and onboarding, yet the returned task still completes normally
							// because this continuation has no options.
							if (t.IsCompletedSuccessfully) {
								var res = _kartWhatsNew.WhatsNewShown();
								_trace.TraceInformation($"WhatsNew shown: {res}");
								// The provider is invoked again here rather than reusing the
								// earlier container reference.
								_mainWindowContainerProvider().ShowOnboarding(_onboardingParametersBuilder().CreateDefaultParameters());
							}
						}), TaskContinuationOptions.OnlyOnRanToCompletion)
				.Unwrap();
		}

		/// <summary>
		/// Maps the native result code to a tri-state: sOk to true, sFalse to false, any other code
		/// to null, and logs the raw code first.
		/// </summary>
		private bool? GetNeedToShowWhatsNewState()
		{
			var result = _kartWhatsNew.IsNeededToShowWhatsNew();
			_trace.TraceInformation($"{nameof(IKartWhatsNew.IsNeededToShowWhatsNew)} result: {result}");

			return result switch
			{
				sOk => true,
				sFalse => false,
				_ => null
			};
		}

		private readonly IKartWhatsNew _kartWhatsNew;
		private readonly ShellNavigationController _navigationController;
		private readonly Func<KartMainWindowContainerViewModel> _mainWindowContainerProvider;
		private readonly Func<OnboardingParametersBuilder> _onboardingParametersBuilder;
	}
}
