/*
 * Offers a lazily created replacement view, whether it should be shown, and an event raised when
 * that flag changes.
 */
using System;
using System.Windows;

namespace NorveVia.UI.Core.Wpf.ViewReplacement;

public interface IViewReplacementController
{
    Lazy<FrameworkElement> ReplacementView { get; }
    bool ShouldShowReplacement { get; }
    event EventHandler ShouldShowReplacementChanged;
}
