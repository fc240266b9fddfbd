/*
 * Preloads a non-window view by briefly adding it to the preloading panel. On its Loaded event the
 * page is removed again, and the task completes with this wrapper.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Performance;

public sealed class PreloadingPage : PreloadingView
{
	readonly FrameworkElement _page;
	readonly Panel _preloadingViewContainer;

	TaskCompletionSource<PreloadingView> _preloadTask;


	public PreloadingPage(FrameworkElement page, Panel preloadingViewContainer)
	{
		Guard.ArgumentIsNotNull(page);
		Guard.ArgumentIsNotNull(preloadingViewContainer);
		
		_page = page;
		_preloadingViewContainer = preloadingViewContainer;
	}


	public override Task<PreloadingView> PreloadAsync()
	{
		// Repeat calls return the same task and do not add the page again.
		if (_preloadTask == null)
		{
			_preloadTask = new TaskCompletionSource<PreloadingView>();

			_page.Loaded += View_Loaded;
			_preloadingViewContainer.Children.Add(_page);
		}

		return _preloadTask.Task;
	}

	
	private void View_Loaded(object sender, RoutedEventArgs e)
	{
		_page.Loaded -= View_Loaded;

		// Removing the page lets it be placed elsewhere. IsFree stays true until it is loaded in
		// another tree.
		_preloadingViewContainer.Children.Remove(_page);

		_preloadTask.SetResult(this);
	}


	public override bool IsFree => !_page.IsLoaded;

	public override FrameworkElement View => _page;
}
