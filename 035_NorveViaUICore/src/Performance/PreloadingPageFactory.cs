/*
 * Creates page wrappers through the injected wrapper factory, all sharing one preloading panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Performance;

public sealed class PreloadingPageFactory : PreloadingViewFactory
{
	readonly Lazy<Panel> _preloadingViewContainer;
	readonly Func<FrameworkElement, Panel, PreloadingPage> _viewFactory;


	public PreloadingPageFactory(Func<Panel> preloadingViewContainer, Func<FrameworkElement, Panel, PreloadingPage> viewFactory)
	{
		Guard.ArgumentIsNotNull(preloadingViewContainer);
		Guard.ArgumentIsNotNull(viewFactory);
		
		// Lazy defers calling the panel provider until the first page is created, then reuses that
		// panel for every page.
		_preloadingViewContainer = new Lazy<Panel>(preloadingViewContainer);
		_viewFactory = viewFactory;
	}


	public override PreloadingView CreatePreloadingView(FrameworkElement view)
	{
		return _viewFactory(view, _preloadingViewContainer.Value);
	}
}
