/*
 * Event data for NavigatedToElement: the element navigated to and its navigation type, both fixed
 * at construction.
 */
using System.Windows;

using NorveVia.UI.Core.Autotests;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors.ElementNavigationBehavior;

public sealed class ElementNavigationArgs(FrameworkElement element, ElementNavigationType navigationType)
    : EventArgs
{
    public FrameworkElement Element { get; } = element;

    public ElementNavigationType NavigationType { get; } = navigationType;
}
