/*
 * Adds named navigation shortcuts to IKsdeUiNavigator for the main, settings and license windows.
 * Each shortcut checks the navigator for null and goes through Navigate, which passes the target
 * on and traces the returned ResultCode.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.Utils
{
	public static class KsdeUiControlExtensions
	{
		private static readonly ComponentTracer Tracer = ComponentTracer.Get("VpnIntegration");

		public static void ShowMainWindow(this IKsdeUiNavigator ksdeUiControl)
		{
			Guard.ArgumentIsNotNull(ksdeUiControl);
			Navigate(ksdeUiControl, KsdeNavigationTarget.MainWindow);
		}

		public static void ShowSettingsWindow(this IKsdeUiNavigator ksdeUiControl)
		{
			Guard.ArgumentIsNotNull(ksdeUiControl);
			Navigate(ksdeUiControl, KsdeNavigationTarget.SettingsWindow);
		}

		public static void ShowLicenseWindow(this IKsdeUiNavigator ksdeUiControl)
		{
			Guard.ArgumentIsNotNull(ksdeUiControl);
			Navigate(ksdeUiControl, KsdeNavigationTarget.LicenseWindow);
		}

		private static void Navigate(IKsdeUiNavigator ksdeUiControl, KsdeNavigationTarget target)
		{
			// The result is only logged. A failing code never reaches the caller, who cannot tell
			// whether the window opened.
			ResultCode result = ksdeUiControl.Navigate(target);

			Tracer.TraceInformation($"KSDE navigation to {target} result = {result}");
		}
	}
}
