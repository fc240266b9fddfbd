/*
 * Shows a promo suggesting that Zalsalio be installed, carrying the browser name the request
 * reports as detected. Install opens the install view through ViewNavigator, and don't-show-again
 * turns off this promo through IZalsalioPromo. Close only traces. Each is an AlertCommand on the
 * alert context.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.ZalsalioPromo
{
	using System.Windows.Input;
	using Platform.NativeInterop.Eka.Kis.Ui;
	using Platform.NativeInterop.Structs;
	using NorveVia.Kis.UI.Services.ViewNavigation;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Platform.Services.Alerts;
	using NorveVia.UI.Platform.Services.Alerts.ViewModel;

	public sealed class ZalsalioPromoAlertViewModel : BaseAlertViewModel
	{
		public ZalsalioPromoAlertViewModel(
			IParameterizedAlertContext<ZalsalioPromoAlert> parameterizedAlertContext,
			ViewNavigator viewNavigator,
			IZalsalioPromo zalsalioPromo)
		{
			Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
			Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
			Guard.ArgumentIsNotNull(zalsalioPromo, nameof(zalsalioPromo));

			// alertData is captured by the install command, which reads DetectedBrowserName from
			// it when run.
			var alertData = parameterizedAlertContext.RequestParameter;
			// The name is concatenated as is, so a null name traces as an empty string.
			AlertTracer.TraceInformation("ZalsalioPromoAlert: DetectedBrowserName = " + alertData.DetectedBrowserName);

			InstallCommand = new AlertCommand(parameterizedAlertContext,
				() =>
				{
					// The browser name read at construction is passed on unchanged, together with
					// the ZalsalioNotDetected scenario.
					viewNavigator.ShowInstallZalsalio(ZalsalioPromoScenario.ZalsalioNotDetected, alertData.DetectedBrowserName);
				});

			DontShowAgainCommand = new AlertCommand(parameterizedAlertContext,
				() =>
				{
					AlertTracer.TraceInformation("Disable Zalsalio promos");
					// Turns off only this install promo; the not-used reminders have their own
					// switch, DisableZalsalioNotUsedPromos.
					zalsalioPromo.DisableZalsalioPromoAlert();
				});

			// Close leaves the promo setting unchanged; only don't-show-again disables it.
			CloseCommand = new AlertCommand(parameterizedAlertContext, () => { AlertTracer.TraceInformation("Close Zalsalio promo"); });
		}

		public ICommand InstallCommand { get; }

		public ICommand DontShowAgainCommand { get; }

		public ICommand CloseCommand { get; }
	}
}
