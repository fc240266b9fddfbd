/*
 * Links a WPF window's visibility, minimise/restore and closing to activating or deactivating
 * views through the controller. Each action is applied to the window and then to its Content.
 * Every handler runs inside a guard that traces any exception together with the current stack, so
 * errors never escape the WPF event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using static NorveVia.UI.Core.Navigation.ViewLauncherTrace;

namespace NorveVia.UI.Common.Navigation
{

	public sealed class WindowStateToViewActivationStateBinder : IWindowStateToViewActivationStateBinder
	{
		public WindowStateToViewActivationStateBinder(ViewsActivationStateControllerBase viewsActivationStateController)
		{
			_viewsActivationStateController = viewsActivationStateController.EnsureArgumentIsNotNull();
		}

		public void StartWatchingWindowState(Window window)
		{
			window.ArgumentIsNotNull();
			// The lambdas capture this local, so the window's handlers keep the controller alive
			// as long as the window.
			var viewsActivationStateController = _viewsActivationStateController;
			window.IsVisibleChanged += (sender, args) => ExceptionSafeInvoke(OnWindowVisibilityChanged, window, viewsActivationStateController);
			window.Closed += (s, args) => ExceptionSafeInvoke(OnCloseWindow, window, viewsActivationStateController);
			window.StateChanged += (s, args) => ExceptionSafeInvoke(OnWindowStateChanged, window, viewsActivationStateController);
		}

		private static void OnWindowVisibilityChanged(Window window, ViewsActivationStateControllerBase controller)
		{
			if (window.Visibility == Visibility.Visible)
				DoActionWithContentAndContext(window, controller.Activate);
			else
				DoActionWithContentAndContext(window, controller.Deactivate);
		}

		private static void OnWindowStateChanged(Window window, ViewsActivationStateControllerBase controller)
		{
			// Normal and Maximized activate, Minimized deactivates; any other value does nothing.
			switch (window.WindowState)
			{
				case WindowState.Normal:
				case WindowState.Maximized:
					DoActionWithContentAndContext(window, controller.Activate);
					break;
				case WindowState.Minimized:
					DoActionWithContentAndContext(window, controller.Deactivate);
					break;
			}
		}

		private static void OnCloseWindow(Window window, ViewsActivationStateControllerBase controller)
		{
			DoActionWithContentAndContext(window, controller.Deactivate);
		}

		private static void DoActionWithContentAndContext(Window window, Action<object> action)
		{
			// The window is handled before its content, so both get the same action in that order.
			FrameworkElementActionExecutor.DoActionWithElementAndContext(window, action);
			FrameworkElementActionExecutor.DoActionWithElementAndContext(window.Content, action);
		}

		private static void ExceptionSafeInvoke(Action<Window, ViewsActivationStateControllerBase> action,
			Window window,
			ViewsActivationStateControllerBase viewsActivationStateControllerBase)
		{
			try
			{
				action(window, viewsActivationStateControllerBase);
			}
			catch (Exception ex)
			{
				// Environment.StackTrace records the handler's call path, which the exception's
				// own trace, running only from throw to catch, lacks.
				var currentStackTrace = Environment.StackTrace;
				Tracer.TraceError($@"First chance exception (stopped): {ex};{Environment.NewLine}current stacktrace: {currentStackTrace}");
			}
		}

		private readonly ViewsActivationStateControllerBase _viewsActivationStateController;
	}

}
