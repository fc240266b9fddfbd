/*
 * Gives the current WPF view and the target view.
 */
using System.Windows;

namespace NorveVia.UI.Core.Wpf.ViewReplacement;

public interface IViewReplacer
{
    FrameworkElement GetCurrentView();

    FrameworkElement GetTargetView();
}
