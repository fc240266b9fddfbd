/*
 * Opens the AMSI settings page in the main window. The navigation service is resolved from the
 * container lazily, on the first ShowAmsiSettings call, and the same instance is reused for later
 * calls.
 */
using System;
using NorveVia.Kis.UI.Amsi.Services;
using JetBrains.Annotations;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.Kis.UI.Native.Facade.RealTimeScan;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.Settings.Protection.Amsi;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.UI.Settings.View.Protection.Amsi;

namespace NorveVia.Kis.UI.Amsi.Services
{
	public sealed class AmsiViewLauncher : IAmsiViewLauncher
	{
		private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

		public AmsiViewLauncher([NotNull] IUnityContainer container)
		{
			Guard.ArgumentIsNotNull(container, "container");

			// Passing Resolve as a delegate defers resolution until Value is first read, so
			// constructing the launcher does not yet require the navigation service to be
			// resolvable.
			_navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
		}

		public void ShowAmsiSettings()
		{
			_navigationInMainWindow.Value.ShowInMainWindow<AmsiSettingsPage>();
		}
	}
}
