/*
 * Shows a premium promo for Zalsalio, and marks the alert decided as soon as it is built if
 * Zalsalio's named mutex already exists. Its commands start Zalsalio for premium, postpone or
 * close, each wrapped in an AlertCommand on the alert context. CanPostpone is copied from the
 * request so the view can offer postponing.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.ZalsalioPromo
{
	using System.Windows.Input;
	using Microsoft.Win32.SafeHandles;
	using Platform.NativeInterop.Structs;
	using NorveVia.UI.Common.Processes;
	using NorveVia.UI.Core.Services;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
	using NorveVia.UI.Platform.Services.Alerts;
	using NorveVia.UI.Platform.Services.Alerts.ViewModel;

	public sealed class ZalsalioPremiumPromoAlertViewModel : BaseAlertViewModel
	{
		/// <summary>
		/// The Windows SYNCHRONIZE access right, used here only to test whether the mutex exists.
		/// </summary>
		private const int SynchronizeAccess = 0x00100000;

		public ZalsalioPremiumPromoAlertViewModel(
			IParameterizedAlertContext<ZalsalioPremiumPromoAlert> parameterizedAlertContext,
			IProcessStarter processStarter)
		{
			Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
			Guard.ArgumentIsNotNull(processStarter, nameof(processStarter));

			// The constructor does not return after deciding, so the commands and CanPostpone are
			// still set up.
			if (IsZalsalioMutexCreated())
			{
				AlertTracer.TraceInformation("Zalsalio mutex is created, don't show ZalsalioPremium alert");
				parameterizedAlertContext.TrySetDecided();
			}

			var requestParameter = parameterizedAlertContext.RequestParameter;
			CanPostpone = requestParameter.CanPostpone;
			AlertTracer.TraceInformation($"ZalsalioPremiumPromoAlert: {nameof(requestParameter.CanPostpone)} = {requestParameter.CanPostpone}");

			GetPremiumCommand = new AlertCommand(parameterizedAlertContext,
				() =>
				{
					AlertTracer.TraceInformation("Start Zalsalio premium from ZalsalioPremiumPromoAlert");
					WindowsShell.StartZalsalio(processStarter, ZalsalioNavigationArgument.RunPromoPremium);
				});

			PostponeCommand = new AlertCommand(parameterizedAlertContext, () => { AlertTracer.TraceInformation("Postpone ZalsalioPremium promo"); });
			CloseCommand = new AlertCommand(parameterizedAlertContext, () => { AlertTracer.TraceInformation("Close ZalsalioPremium promo"); });
		}

		public ICommand GetPremiumCommand { get; }

		public ICommand PostponeCommand { get; }

		public ICommand CloseCommand { get; }

		public bool CanPostpone { get; }

		private static bool IsZalsalioMutexCreated()
		{
			// OpenMutex only opens an existing mutex, so a valid handle means some process has
			// created it in this session's Local namespace. The handle is closed when the method
			// exits.
			using var mutex = Kernel32Dll.OpenMutex(SynchronizeAccess, false, @"Local\ZALSALIO.Mutex.0x0292C6A4-0x1F43-0x494D-0x8882-0x480DA9561610");
			return !mutex.IsInvalid;
		}
	}
}
