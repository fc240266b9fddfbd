/*
 * Opens the virtual keyboard window, its error dialog and the secure input exclusions page in the
 * main window. ShowVirtualKeyboard runs on the UI thread and reuses a registered keyboard window
 * if one exists. Otherwise it builds the window from container-resolved dependencies, registers it
 * and sends a navigation statistic, then brings the window up on the active desktop. Most
 * collaborators are resolved lazily on first use, while the window launcher and navigation events
 * are resolved in the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Tracing;
using NorveVia.UI.Framework.UiKit.Accessibility.TextScale;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.ViewLauncher;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.View.Additional.SecureDataInput;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.SiteAdvisor.ViewLauncher;
using NorveVia.Kis.UI.VirtualKeyboard;
using NorveVia.Kis.UI.VirtualKeyboard.View;
using NorveVia.Kis.UI.VirtualKeyboard.View.Dialogs;
using NorveVia.Kis.UI.VirtualKeyboard.ViewModel;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Kis.UI.IncompatibleSoftwareScan.Services;

namespace NorveVia.Kis.UI.Services.VirtualKeyboard
{
	public class VirtualKeyboardViewLauncher : IVirtualKeyboardViewLauncher
	{
		private readonly IUnityContainer _container;
		private readonly Lazy<VisibleWindows> _visibleWindows;
		private readonly WindowLauncher _windowLauncher;
		private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
		private readonly Lazy<UIStatisticsHandler> _uiStatisticsSender;
		private readonly Lazy<IVirtualDesktops> _virtualDesktops;
		private readonly ViewNavigationEvents _viewNavigationEvents;
		public VirtualKeyboardViewLauncher(IUnityContainer container)
		{
			Guard.ArgumentIsNotNull(container, nameof(container));

			_container = container;
			_windowLauncher = container.Resolve<WindowLauncher>();
			// The lazy wrappers defer each resolution until first access of Value, and that access
			// resolves it from the container.
			_navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
			_visibleWindows = new Lazy<VisibleWindows>(container.Resolve<VisibleWindows>);
			_uiStatisticsSender = new Lazy<UIStatisticsHandler>(container.Resolve<UIStatisticsHandler>);
			_virtualDesktops = new Lazy<IVirtualDesktops>(container.Resolve<IVirtualDesktops>);
			_viewNavigationEvents = container.Resolve<ViewNavigationEvents>();
		}

		public void ShowVirtualKeyboard()
		{
			try
			{
				// All window lookup, creation and display happen inside this UI-thread callback.
				Executers.InUiAsync(() =>
				{
					var storedWindow = _visibleWindows.Value.FindWindow<Kis.UI.VirtualKeyboard.View.VirtualKeyboard>();

					// When no window is registered, the ?. gives null and a new window is created
					// below.
					var window = (Kis.UI.VirtualKeyboard.View.VirtualKeyboard)storedWindow?.Window;
					if (window == null)
					{
						var viewModel = _container.Resolve<VirtualKeyboardViewModel>();

						var textScaleService = _container.Resolve<ITextScaleService>();

						window = new Kis.UI.VirtualKeyboard.View.VirtualKeyboard(viewModel, textScaleService, _virtualDesktops.Value)
						{
							DataContext = viewModel
						};

						WindowIconManager.SetWindowIcon(window);

						// Registering it as Main lets later calls find and reuse this window; the
						// statistic is sent only when a window is created.
						_visibleWindows.Value.RegisterWindow<Kis.UI.VirtualKeyboard.View.VirtualKeyboard>(window, VisibleWindowType.Main);
						_uiStatisticsSender.Value.SendPageNavigationEvent(null, typeof(Kis.UI.VirtualKeyboard.View.VirtualKeyboard).FullName);
					}

					// A visible window is moved to the active virtual desktop and repositioned
					// instead of shown again, while a hidden one is shown.
					if (window.IsVisible)
					{
						_virtualDesktops.Value.MoveToActiveDesktop(window);
						window.UpdatePosition();
					}
					else
					{
						window.Show();
					}
					
					// Restores a minimized window, because Show does not change WindowState.
					if (window.WindowState == WindowState.Minimized)
					{
						window.WindowState = WindowState.Normal;
					}

					// Raised on every call, whether the window was created, reused or restored.
					_viewNavigationEvents.NotifyNavigatedToView(window);
				});
			}
			catch (Exception ex)
			{
				// Exceptions reaching this catch go to the service exception policy instead of to
				// the caller.
				ExceptionPolicy.ProcessExceptionInService(ex);
			}
		}

		public void ShowVirtualKeyboardErrorDialog()
		{
			// Opens the dialog through the window launcher, which pairs the view with its view
			// model type.
			_windowLauncher.ShowWindow<VirtualKeyboardErrorDialog, VirtualKeyboardErrorViewModel>();
		}

		public void ShowVirtualKeyboardExclusions(ICommitableConfigurableValue<UserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel)
		{
			Guard.ArgumentIsNotNull(settings, nameof(settings));
			// The deferred-changes view model becomes a navigation parameter, and the
			// DependencyOverride supplies the given settings as the
			// ICommitableConfigurableValue<UserSettings> injected when the exclusions view model
			// is resolved.
			NavigationInMainWindowExtensions.ShowInMainWindow<SecureInputExclusionsListPage, VirtualKeyboardExclusionsViewModel>(_navigationInMainWindow.Value, _container, ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel), new DependencyOverride<ICommitableConfigurableValue<UserSettings>>(settings));
		}
	}
}
