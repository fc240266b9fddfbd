using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using NorveVia.Kis.UI.Interfaces.ViewNavigation;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;

namespace NorveVia.Kis.UI.Services.ViewNavigation;

	/// <summary>
	/// The logic to run views beforehand
	/// </summary>
	public class ViewWarmupLogic
	{
		private readonly Lazy<IRegionManager> _regionManager;
		private readonly Lazy<ViewNavigator> _viewNavigator;
		private readonly Lazy<VisibleViewsController> _visibleViewsController;
		/// <summary>
		/// These are full type names of views awaiting navigation. They are matched against the
		/// navigated Uri with its query removed, so a view is only recognised if its Uri, without
		/// the query, equals its full type name.
		/// </summary>
		private readonly HashSet<String> _viewsForWarmup = new HashSet<string>();
		private readonly Object _warmupViewsLocker = new Object();
		private IRegion _mainRegion;

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="regionManager"><see cref="IRegionManager"/></param>
		/// <param name="viewNavigator"><see cref="ViewNavigator"/></param>
		/// <param name="visibleViewsController"><see cref="VisibleViewsController"/></param>
		public ViewWarmupLogic(Func<IRegionManager> regionManager, Func<ViewNavigator> viewNavigator, Func<VisibleViewsController> visibleViewsController)
		{
			// Each factory runs only on the first use of its dependency.
			_regionManager = new Lazy<IRegionManager>(regionManager);
			_viewNavigator = new Lazy<ViewNavigator>(viewNavigator);
			_visibleViewsController = new Lazy<VisibleViewsController>(visibleViewsController);
		}

		/// <summary>
		/// Wait when <see cref="IViewWithWarmup"/> and <see cref="IViewModelWithWarmup"/> of the window will finish warmup process. Then reproduce show. Produce the same as <see cref="WarmupViewInMainWindowRegion{T}"/>,
		/// but for window, not for view
		/// </summary>
		public void WarmupWindowBeforeShow(Window window, Action<Window> customShow = null)
		{
			Guard.ArgumentIsNotNull(window, nameof(window));

			ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Warmup window before show: {window.GetType().FullName}");

			// Capture these values before MakeWindowInvisible overwrites them. WindowHandle and
			// ParentWindowHandle are filled in later, and only in message-only mode.
			WindowProperties settings = new()
			{
				Opacity = window.Opacity,
				ShowInTaskbar = window.ShowInTaskbar,
				ShowActivated = window.ShowActivated,
				WindowHideMode = window.AllowsTransparency
					? WindowHideMode.Opacity
					: WindowHideMode.MessageOnly
			};

			ShowWarmupHiddenWindow(window, settings);

			ShowWindowAfterWarmup(window, settings, customShow);
		}

		/// <summary>
		/// Cache all views and view models, until any of <see cref="IViewWithWarmup"/> <see cref="IViewModelWithWarmup"/> will finished work.
		/// The reason is to send to all views and view models signal once - just after loading final one of them, to start main window showing.
		/// The warmup is always do not for view, for viewmodel. The received from navigation dataContext is compared.
		/// Note: The logic requires <see cref="ViewNavigator"/> to control the showing to block main window in showing state.
		/// </summary>
		public void WarmupViewInMainWindowRegion<T>() where T : FrameworkElement
		{
			var visibleViewsController = _visibleViewsController.Value;

			// Once the main window is visible, warmup registration is skipped.
			if (visibleViewsController.IsMainWindowVisible)
			{
				ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Main window already visible. Wouldn't warm up view {typeof(T).FullName}");
				return;
			}

			ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Warm up view {typeof(T).FullName}");

			lock (_warmupViewsLocker)
			{
				// Subscribe once per round. The handler unsubscribes and clears _mainRegion when
				// the set empties, so the next registration subscribes again.
				if (_mainRegion == null)
				{
					_mainRegion = _regionManager.Value.Regions["InnerMainWindowRegion"];
					_mainRegion.NavigationService.Navigated += OnNavigatedInMainWindowRegion;
				}
				_viewsForWarmup.Add(typeof(T).FullName);
			}
		}

        /// <summary>
        /// Handler of Main Window inner region navigation
        /// </summary>
        private void OnNavigatedInMainWindowRegion(Object sender, RegionNavigationEventArgs e)
		{
			ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] On navigated in main window region to {e.Uri}");

			// For example, "A.B.HomeView?tab=1" becomes "A.B.HomeView".
			string navigatedViewName = TrimNavigationParameters(e.Uri);

			FrameworkElement activeEl;

			lock (_warmupViewsLocker)
			{
				if (!_viewsForWarmup.Contains(navigatedViewName))
				{
					return;
				}
				_viewsForWarmup.Remove(navigatedViewName);

				// The active view in the region whose type matches the navigated name is taken as the one just navigated to.
				activeEl = _mainRegion.ActiveViews.OfType<FrameworkElement>().FirstOrDefault(v => v.GetType().FullName == navigatedViewName);

				// Detach inside the lock. A concurrent registration then either adds to the
				// non-empty set or finds _mainRegion null and subscribes afresh.
				if (!_viewsForWarmup.Any())
				{
					// These are last navigated views. Detach from the region events
					IRegion mainRegion = _mainRegion;
					_mainRegion = null;
					mainRegion.NavigationService.Navigated -= OnNavigatedInMainWindowRegion;
				}
			}

			if (activeEl == null)
			{
				ViewLauncherTrace.Tracer.TraceInformation("[Warmup] Active view in region is null");
				return;
			}

			IViewWithWarmup view = activeEl as IViewWithWarmup;
			IViewModelWithWarmup viewModel = activeEl.DataContext as IViewModelWithWarmup;

			if (view == null && viewModel == null)
			{
				ViewLauncherTrace.Tracer.TraceInformation("[Warmup] Both view and view model do not support warmup");
				return;
			}

			List<Task<Boolean>> waitTask = PrepareDefferedActivator(view, viewModel);

			// Defer in order not to block context
			Task.Factory.StartNew(() =>
			{
				// Wait for finish or any cancellation should be done inside view/viewmodel itself
				Task[] waitAllTasks = waitTask.ToArray();
				// Unlike windows, this wait has no time limit. The main window waits until each
				// task ends.
				Task.WaitAll(waitAllTasks);

				// Give the signal to menu controller to start main window showing.
				// The last called is the last one who give the signal
				if (!_visibleViewsController.Value.IsMainWindowVisible)
				{
					ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Show MainWindow for {e.Uri}");
					_viewNavigator.Value.ShowMainWindow(); // No signalling passed here to avoid recursive loops
				}
				else
				{
					ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] MainWindow already visible  {e.Uri}");
				}
			} 
			);
		}



		/// <summary>
		/// Making window visible and apply opacity restore after view and viewmodel activation finished.
		/// </summary>
		private static void ShowWindowAfterWarmup(Window window, WindowProperties originalWindowProperties, Action<Window> customShow)
		{
			IViewWithWarmup viewWithWarmup = window as IViewWithWarmup;
			IViewModelWithWarmup viewModelWithWarmup = window.DataContext as IViewModelWithWarmup;

			List<Task<Boolean>> waitTask = PrepareDefferedActivator(viewWithWarmup, viewModelWithWarmup);
			TimeSpan waitWarmupTimeout = TimeSpan.FromMinutes(1);

			// Defer in order not to block context
			Task.Factory.StartNew(() =>
			{
				// Wait for finish or any cancellation should be done inside view/viewmodel itself
				Task[] waitAllTasks = waitTask.ToArray();
				// The limit is one minute. On timeout, a view model whose HandleWaitTimeout
				// returns true keeps the window hidden. Otherwise the window is shown anyway. If
				// every task finishes but any result is false, the window is never shown.
				if (Task.WaitAll(waitAllTasks, waitWarmupTimeout))
				{
					// Reading Result does not block here, because WaitAll has returned true.
					if (waitTask.All(task => task.Result))
					{
						ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] For {window.GetType().FullName} done.");
					}
					else
					{
						ViewLauncherTrace.Tracer.TraceInformation("[Warmup] Error occurred while waiting for the page to load");
						return;
					}
				}
				else if (viewModelWithWarmup != null && viewModelWithWarmup.HandleWaitTimeout())
				{
					ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Window does not warmed up in {waitWarmupTimeout}");
					return;
				}
				else
				{
					ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Window {window.GetType().FullName} does not warmed up in {waitWarmupTimeout}");
				}

				// Do not block and fire and forget
				Executers.InUiAsync(() =>
				{
					// The window may have been unloaded or closed during the wait. Restoring or
					// showing it then is skipped.
					if (!window.IsLoaded)
					{
						ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Cannot show window {window.GetType().FullName} because it was revoked");
						return;
					}

					if (window.IsClosed())
					{
						ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Cannot show window {window.GetType().FullName} because it was closed");
						return;
					}

					RestoreWindowProperties(window, originalWindowProperties);

					// The restoration of invisible window is not enough. WPF does not redraw content for some reason.
					Executers.InUiAsync(() =>
					{
						if (window.IsClosed())
						{
							ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Cannot show window {window.GetType().FullName} because it was closed");
							return;
						}

						if (customShow != null)
						{
							ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Show window {window.GetType().FullName} with custom show implementation");
							customShow(window);
						}
						else
						{
							ViewLauncherTrace.Tracer.TraceInformation($"[Warmup] Show window {window.GetType().FullName}");
							window.Show();
						}
					}
					);
				}
				);
			}
			);
		}

		/// <summary>
		/// Preparing awaiter to activate both view and viewmodel together in single task
		/// </summary>
		private static List<Task<Boolean>> PrepareDefferedActivator(IViewWithWarmup warmupView, IViewModelWithWarmup warmupViewModel)
		{
			// This holds one task or two: one for the view and one for the view model, whichever
			// implement warmup.
			Guard.Assert(warmupView != null || warmupViewModel != null, "Either view or viewmodel should implement IView*WithWarmup intergace");

			var waitTasks = new List<Task<Boolean>>();

			if (warmupView != null)
				waitTasks.Add(warmupView.GetAwaiter().GetWaitTask());
			if (warmupViewModel != null)
				waitTasks.Add(warmupViewModel.GetAwaiter().GetWaitTask());

			return waitTasks;
		}

		private static String TrimNavigationParameters(Uri uri)
		{
			return uri.ToString().Split( '?' ).First();
		}

		private static readonly IntPtr HwndMessage = new(-3);

		private enum WindowHideMode
		{
			MessageOnly,
			Opacity
		}

		private sealed class WindowProperties
		{
			public IntPtr WindowHandle { get; set; }
			public IntPtr ParentWindowHandle { get; set; }
			public double Opacity { get; set; }
			public bool ShowInTaskbar { get; init; }
			public bool ShowActivated { get; init; }
			public WindowHideMode WindowHideMode { get; init; }
		}

		private void ShowWarmupHiddenWindow(Window window, WindowProperties settings)
		{
			void OnSourceInitialized(object s, EventArgs e)
			{
				MakeWindowInvisible((Window) s, settings);
				// Detach after the first call so that later SourceInitialized events cannot hide
				// the window again after it has been restored.
				window.SourceInitialized -= OnSourceInitialized;
			}

			// Subscribe before Show, because Show raises SourceInitialized when the handle is
			// created, before anything is drawn. The window is hidden there.
			window.SourceInitialized += OnSourceInitialized;

			window.Show();
		}

		private static void MakeWindowInvisible(Window window, WindowProperties originalWindowProperties)
		{
			// Keeps the hidden window out of the taskbar and from taking focus while it warms up.
			window.ShowInTaskbar = false;
			window.ShowActivated = false;

			var windowInteropHelper = new WindowInteropHelper(window);
			IntPtr handle = windowInteropHelper.EnsureHandle();

			switch (originalWindowProperties.WindowHideMode)
			{
				case WindowHideMode.MessageOnly:
					originalWindowProperties.WindowHandle = handle;
					// The window is reparented under the message-only parent. SetParent returns
					// the previous parent, which is saved so that RestoreWindowProperties can put
					// the window back.
					originalWindowProperties.ParentWindowHandle = User32Dll.SetParent(handle, HwndMessage);

					ViewLauncherTrace.Tracer.TraceInformation(
						$"[Warmup] MakeWindowInvisible message-only mode. " +
						$"Window: {handle.ToString("X", CultureInfo.InvariantCulture)}, " +
						$"original parent: {originalWindowProperties.ParentWindowHandle.ToString("X", CultureInfo.InvariantCulture)}");
					break;

				case WindowHideMode.Opacity:
					window.Opacity = 0;

					ViewLauncherTrace.Tracer.TraceInformation(
						$"[Warmup] MakeWindowInvisible opacity mode. " +
						$"Window: {handle.ToString("X", CultureInfo.InvariantCulture)}");
					break;

				default:
					throw new UnexpectedValueException(originalWindowProperties.WindowHideMode);
			}

			// Set after hiding so that nothing the window draws becomes visible.
			window.Visibility = Visibility.Hidden; // Hide drawing from user
		}

		private static void RestoreWindowProperties(Window window, WindowProperties originalWindowProperties)
		{
			window.ShowInTaskbar = originalWindowProperties.ShowInTaskbar;
			window.ShowActivated = originalWindowProperties.ShowActivated;

			switch (originalWindowProperties.WindowHideMode)
			{
				case WindowHideMode.MessageOnly:
					User32Dll.SetParent(originalWindowProperties.WindowHandle, originalWindowProperties.ParentWindowHandle); // Set the original parent and this make window visible
					ViewLauncherTrace.Tracer.TraceInformation(
						$"[Warmup] RestoreWindowProperties. " +
						$"Restore original parent {originalWindowProperties.ParentWindowHandle} " +
						$"and make window {originalWindowProperties.WindowHandle} visible");
					break;

				case WindowHideMode.Opacity:
					window.Opacity = originalWindowProperties.Opacity; // Bring original opacity and this makes window visible
					ViewLauncherTrace.Tracer.TraceInformation(
						$"[Warmup] RestoreWindowProperties. " +
						$"Restore original opacity and make window {originalWindowProperties.WindowHandle} visible");
					break;

				default:
					throw new UnexpectedValueException(originalWindowProperties.WindowHideMode);
			}

			window.Visibility = Visibility.Visible;

			// The restoration of invisible window is not enough. WPF does not redraw content for some reason.
			// Place an empty action with render priority to flush redraw.
			RedrawWindowForcedly();
		}

		private static void RedrawWindowForcedly()
		{
			void redrawing()
			{
			}

			// An empty action at Render priority runs after pending render work has been
			// processed.
			Executers.InUiAsync(redrawing, DispatcherPriority.Render);
		}

    }
