/*
 * Adds to IViewReplacer a getter that returns the target view typed as TView.
 */
namespace NorveVia.UI.Core.Wpf.ViewReplacement;

using System.Windows;

public interface IViewReplacer<TView> : IViewReplacer where TView : FrameworkElement
{
	TView GetTypedTargetView();
}
