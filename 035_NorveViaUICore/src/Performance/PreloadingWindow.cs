/*
 * Preloads a window by showing it unseen and closing it once loaded. PreloadAsync shows the
 * window. At SourceInitialized it is made transparent and kept off the taskbar, and at Loaded it
 * is closed, its look is restored and the task completes. The Closing handler stays attached, so
 * every close, including that one, only hides the window and releases its DataContext.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;

using NorveVia.UI.Common;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Performance;

public sealed class PreloadingWindow : PreloadingView
{
	private readonly Func<IUiEventController> _uiEventControllerProvider;
	private readonly Window _window;

	private TaskCompletionSource<PreloadingView> _preloadTask;
	double _originalOpacity;


	public PreloadingWindow(Window window, Func<IUiEventController> uiEventControllerProvider)
	{
		Guard.ArgumentIsNotNull(window);
		Guard.ArgumentIsNotNull(uiEventControllerProvider);
		
		_window = window;
		_uiEventControllerProvider = uiEventControllerProvider;
	}

	public override Task<PreloadingView> PreloadAsync()
	{
		if (_preloadTask == null)
		{
			_preloadTask = new TaskCompletionSource<PreloadingView>();

			(_window as IPreloadEventsHandler)?.StartPreload();

			_window.SourceInitialized += Window_SourceInitialized;
			_window.Closing += Window_Closing;

			_window.Show();

			_uiEventControllerProvider().BindToWindow(_window);
		}

		return _preloadTask.Task;
	}

	void Window_Closing(object sender, CancelEventArgs e)
	{
		// Cancelling keeps the window object reusable, and IsFree becomes true once the window is
		// hidden.
		e.Cancel = true;
		_window.Hide();

		var dataContext = _window.DataContext;
		(dataContext as IActivationAware)?.Deactivate();
		(dataContext as IDisposable)?.Dispose();

		// After this the window has no DataContext until one is set again.
		_window.DataContext = null;
	}

	void Window_SourceInitialized(object sender, EventArgs e)
	{
		_window.SourceInitialized -= Window_SourceInitialized;

		_originalOpacity = _window.Opacity;
		// Set as soon as the native window exists, so the preload pass is not seen; the original
		// value is restored in Window_Loaded.
		_window.Opacity = 0;
		_window.ShowInTaskbar = false;
		_window.Loaded += Window_Loaded;
	}

	void Window_Loaded(object sender, RoutedEventArgs e)
	{
		_window.Close();

		_window.Opacity = _originalOpacity;
		_window.ShowInTaskbar = true;

		(_window as IPreloadEventsHandler)?.FinishPreload();

		_preloadTask.SetResult(this);
	}


	public override bool IsFree => !_window.IsVisible;

	public override FrameworkElement View => _window;
}
