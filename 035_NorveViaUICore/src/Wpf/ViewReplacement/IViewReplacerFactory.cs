/*
 * Declares creation of typed view replacers from a replacement controller, a delegate producing
 * the replaceable view, and navigation events.
 */
namespace NorveVia.UI.Core.Wpf.ViewReplacement;

using System;
using System.Windows;

using NorveVia.UI.Core.Autotests;

public interface IViewReplacerFactory
{
	IViewReplacer<TView> CreateInstance<TView>
	(
		IViewReplacementController viewReplacementController,
		Func<TView> replaceableViewFactory,
		ViewNavigationEvents viewNavigationEvents
	) where TView : FrameworkElement;
}
