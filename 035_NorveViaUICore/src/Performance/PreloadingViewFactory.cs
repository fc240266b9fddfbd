/*
 * Wraps a resolved view in the wrapper that knows how to preload it.
 */
using System.Windows;

namespace NorveVia.UI.Core.Performance;

public abstract class PreloadingViewFactory
{
	public abstract PreloadingView CreatePreloadingView(FrameworkElement view);
}
