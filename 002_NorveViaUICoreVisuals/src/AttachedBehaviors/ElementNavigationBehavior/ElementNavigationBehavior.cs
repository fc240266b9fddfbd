/*
 * Attached ElementType property that raises the static NavigatedToElement event when a tagged WPF
 * element is shown. Setting the property hooks Loaded and DataContextChanged handlers on the
 * element. Both handlers, and the test entry point EnforceNavigatedToElementEvent, go through
 * CallNavigatedToElementEvent. That method reads ElementType again and raises the event with an
 * ElementNavigationArgs. Each step is logged through the shared ComponentTracer.
 */
using System.Windows;

using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Framework.Contexts;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors.ElementNavigationBehavior;

/// <summary>
/// Allows to handle navigation events
/// </summary>
public sealed class ElementNavigationBehavior
{
    #region Element navigation
    private static readonly ComponentTracer Trace = ComponentTracer.Get(nameof(ElementNavigationBehavior));

    /// <summary>
    /// Occurs when navigated to an element with set element type
    /// </summary>
    public static event EventHandler<ElementNavigationArgs> NavigatedToElement
        = new((_, _) => { });

    /// <summary>
    /// Gets and sets the element navigation type
    /// </summary>
    public static readonly DependencyProperty ElementTypeProperty =
        DependencyProperty.RegisterAttached("ElementType", typeof(ElementNavigationType?),
            typeof(ElementNavigationBehavior),
            new PropertyMetadata(null, ElementTypePropertyChanged));

    public static ElementNavigationType? GetElementType(DependencyObject obj) =>
        (ElementNavigationType?)obj.GetValue(ElementTypeProperty);

    public static void SetElementType(DependencyObject obj, ElementNavigationType? value)
        => obj.SetValue(ElementTypeProperty, value);

    /// <summary>
    /// Point for enforsing element events execution for unit tests
    /// </summary>
    public static void EnforceNavigatedToElementEvent(object obj)
    {
        // Goes through the same checks as the handlers, so it raises nothing for a
        // non-FrameworkElement object or when ElementType is null.
        CallNavigatedToElementEvent(obj, nameof(EnforceNavigatedToElementEvent));
    }

    private static void ElementTypePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
        if (obj is not FrameworkElement frameworkElement) return;

        // Removing before adding keeps one subscription when ElementType is set several times, so
        // one Loaded raises one event.
        frameworkElement.Loaded -= ElementLoadedHandler;
        frameworkElement.Loaded += ElementLoadedHandler;

        frameworkElement.DataContextChanged -= ElementDataContextChangedHandler;
        frameworkElement.DataContextChanged += ElementDataContextChangedHandler;

        Trace.TraceDebug($"{nameof(ElementTypePropertyChanged)} called. {TraceObject(frameworkElement)}. Is loaded: {frameworkElement.IsLoaded}.");
    }

    private static void ElementLoadedHandler(object obj, RoutedEventArgs e)
    {
        Trace.TraceDebug($"{nameof(ElementLoadedHandler)}: {TraceObject(obj)}");

        CallNavigatedToElementEvent(obj, nameof(ElementLoadedHandler));
    }

    private static void ElementDataContextChangedHandler(object obj, DependencyPropertyChangedEventArgs e)
    {
        // Raises only when a loaded element swaps one non-null DataContext for a different one.
        // Null to A raises nothing, since Loaded covers first display; A to B raises; A to an
        // equal A does not.
        if (e is { NewValue: not null, OldValue: not null } && !Equals(e.NewValue, e.OldValue) && obj is FrameworkElement { IsLoaded: true })
        {
            Trace.TraceDebug($"{nameof(ElementDataContextChangedHandler)}: {TraceObject(obj)}");

            CallNavigatedToElementEvent(obj, nameof(ElementDataContextChangedHandler));
        }
    }

    private static void CallNavigatedToElementEvent(object obj, string method)
    {
        if (obj is not FrameworkElement frameworkElement)
        {
            return;
        }

        var elementType = GetElementType(frameworkElement);

        // Handlers stay attached after ElementType is cleared to null, and this check stops them
        // from raising the event then.
        if (elementType == null)
        {
            return;
        }

        var args = new ElementNavigationArgs(frameworkElement, elementType.Value);

        Trace.TraceInformation(
            $"{nameof(ElementNavigationBehavior)}.{method} {nameof(frameworkElement)}={frameworkElement} {nameof(elementType)}={elementType}");
        // The event's initial no-op handler keeps it non-null, so it is invoked without a null
        // check.
        NavigatedToElement(frameworkElement, args);
    }

    private static string TraceObject(object obj)
    {
        return obj is FrameworkElement frameworkElement
            ? $"(view:{Wrapper(frameworkElement)}); (dataContext:{Wrapper(frameworkElement.DataContext)})"
            : $"(object:{Wrapper(obj)})";
    }

    #endregion

    /// <summary>
    /// Formats the type name and hash code; null gives "&lt;null&gt;, hash: " because a null int?
    /// interpolates as empty text.
    /// </summary>
    internal static string Wrapper(object? element) => $"{element?.GetType().Name ?? "<null>"}, hash: {element?.GetHashCode()}";
}
