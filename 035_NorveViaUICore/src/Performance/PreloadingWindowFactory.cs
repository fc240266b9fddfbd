/*
 * Wraps windows, and only windows, in PreloadingWindow objects made by the injected factory.
 */
using System;
using System.Windows;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Performance;

public sealed class PreloadingWindowFactory : PreloadingViewFactory
{
	readonly Func<Window, PreloadingWindow> _windowFactory;


	public PreloadingWindowFactory(Func<Window, PreloadingWindow> windowFactory)
	{
		Guard.ArgumentIsNotNull(windowFactory);
		
		_windowFactory = windowFactory;
	}


	public override PreloadingView CreatePreloadingView(FrameworkElement view)
	{
		// The pool routes only Window types here, matching the choice in GetPreloadingViewFactory.
		Guard.ArgumentIsInstanceOfType<Window>(view);
		var window = (Window)view;
		
		return _windowFactory(window);
	}
}
