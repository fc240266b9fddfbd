/*
 * Shows a promo reminding the user of Zalsalio, with three buttons that each run one action
 * through an AlertCommand bound to the alert context. One starts Zalsalio with the RunPromoPremium
 * navigation argument, and one turns off these not-used promos through IZalsalioPromo. The third
 * only traces the close.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.ZalsalioPromo
{
	using System.Windows.Input;
	using Platform.NativeInterop.Eka.Kis.Ui;
	using Platform.NativeInterop.Structs;
	using NorveVia.UI.Common.Processes;
	using NorveVia.UI.Core.Services;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Platform.Services.Alerts;
	using NorveVia.UI.Platform.Services.Alerts.ViewModel;

	public sealed class ZalsalioNotUsedPromoAlertViewModel : BaseAlertViewModel
	{
		public ZalsalioNotUsedPromoAlertViewModel(
			IParameterizedAlertContext<ZalsalioNotUsedPromoAlert> parameterizedAlertContext,
			IZalsalioPromo zalsalioPromo,
			IProcessStarter processStarter)
		{
			Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
			Guard.ArgumentIsNotNull(zalsalioPromo, nameof(zalsalioPromo));
			Guard.ArgumentIsNotNull(processStarter, nameof(processStarter));

			// The request parameter is read once here, to trace its isFirstPromo flag.
			var requestParameter = parameterizedAlertContext.RequestParameter;
			AlertTracer.TraceInformation($"{typeof(ZalsalioNotUsedPromoAlert).Name}: {nameof(requestParameter.isFirstPromo)} = {requestParameter.isFirstPromo}");

			ProtectPasswordsCommand = new AlertCommand(parameterizedAlertContext,
				() =>
				{
					AlertTracer.TraceInformation("Run Zalsalio from ZalsalioNotUsedPromoAlert");
					// The premium promo's get-premium command passes the same RunPromoPremium
					// argument, so both buttons open Zalsalio the same way.
					WindowsShell.StartZalsalio(processStarter, ZalsalioNavigationArgument.RunPromoPremium);
				});

			DontShowAgainCommand = new AlertCommand(parameterizedAlertContext,
				() =>
				{
					AlertTracer.TraceInformation("Disable ZalsalioNotUsed promos");
					zalsalioPromo.DisableZalsalioNotUsedPromos();
				});

			// Besides the trace, closing does no work of its own beyond what AlertCommand does
			// with the context.
			CloseCommand = new AlertCommand(parameterizedAlertContext, () => { AlertTracer.TraceInformation("Close ZalsalioNotUsed promo"); });
		}

		public ICommand ProtectPasswordsCommand { get; }

		public ICommand DontShowAgainCommand { get; }

		public ICommand CloseCommand { get; }
	}
}
