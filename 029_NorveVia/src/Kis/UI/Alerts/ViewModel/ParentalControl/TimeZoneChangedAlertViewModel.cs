/*
 * Asks the user to approve syncing the parental control time zone, and records the answer as a
 * result code in AskObjectAction before marking the alert decided. Approval goes through a secure
 * desktop prompt limited to administrators. Reminding later writes ActionIgnore, and a third
 * command opens a help page in the browser. Whether usage statistics will be reset is read once
 * from the request and exposed for display.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.ParentalControl
{
	using System;
	using System.Windows.Input;
	using Platform.NativeInterop.Eka.KiskesCommon;
	using Platform.NativeInterop.Structs;
	using Services;
	using NorveVia.Kis.UI.Services;
	using NorveVia.Kis.UI.Services.ViewNavigation;
	using NorveVia.UI.Common;
	using NorveVia.UI.Core.Wpf;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Framework.Mvvm;
	using NorveVia.UI.Platform.Services.Alerts;
	using NorveVia.UI.Platform.Services.Alerts.ViewModel;
	using static Kis.UI.ParentalControl.Service.ParCtrlTrace;

	public sealed class TimeZoneChangedAlertViewModel : AskObjectActionAlertViewModelBase<TimeZoneChangeAction>
	{
		public TimeZoneChangedAlertViewModel(
			IParameterizedAlertContext<TimeZoneChangeAction> alertContext,
			ISecureDesktopLauncher secureDesktopLauncher,
			Func<ProductUrlProvider> urlProvider)
			: base(alertContext)
		{
			Guard.ArgumentIsNotNull(alertContext, nameof(alertContext));
			Guard.ArgumentIsNotNull(secureDesktopLauncher, nameof(secureDesktopLauncher));
			Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));

			Severity = AlertSeverity.Low;
			UsageStatisticsWillBeReseted = AskObjectAction.WillResetParCtrlStatistics;

			Tracer.TraceInformation($"Request approve of time zone syncronization.{(UsageStatisticsWillBeReseted ? " Usage statistics will be reseted." : string.Empty)}");

			SyncTimeZoneCommand = new DelegateCommand(() =>
			{
				// Only an explicit Success counts as approval; any other result is treated as a
				// refusal.
				var result = secureDesktopLauncher.RequestSecureDesktop(SecureDesktopRequestReason.TimeZoneSynchronizationRequired, SecureDesktopRequestMode.AdminOnlyPrompt, string.Empty) == SecureDesktopRequestResult.Success;
				Tracer.TraceInformation($"Time zone sync {(result ? "is" : "is not")} approved");

				// A refused or failed prompt leaves the alert undecided and its result untouched,
				// so the user can still try again or pick remind later.
				if (!result)
				{
					return;
				}

				// The result is written before TrySetDecided so it is already in place when the
				// alert is marked decided.
				AskObjectAction.ResultAction = (uint)ObjectActionResult.ActionTimeZoneChanged;
				alertContext.TrySetDecided();
			});
			RemindLaterCommand = new DelegateCommand(() =>
			{
				Tracer.TraceInformation("Remind later about time zone sync");
				AskObjectAction.ResultAction = (uint)ObjectActionResult.ActionIgnore;
				alertContext.TrySetDecided();
			});
			// urlProvider is called only when the link is opened, not when the view model is
			// built.
			LearnMoreCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(() => urlProvider().ParentalControlTimeZoneLink()));
		}

		public bool UsageStatisticsWillBeReseted { get; private set; }

		public ICommand SyncTimeZoneCommand { get; private set; }

		public ICommand RemindLaterCommand { get; private set; }

		public ICommand LearnMoreCommand { get; private set; }
	}
}
