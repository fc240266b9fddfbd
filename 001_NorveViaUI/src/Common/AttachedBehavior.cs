/*
 * Lets markup run a command when a chosen routed event reaches an element. Assigning Event
 * registers Handler on the element for that event. When the event fires, Handler reads the
 * element's Action and Param at that moment and executes the command only if CanExecute agrees for
 * that parameter.
 */
using System.Windows;
using System.Windows.Input;

namespace NorveVia.UI.Common;

public static class AttachedBehavior
{
    public static readonly DependencyProperty EventProperty =
        DependencyProperty.RegisterAttached("Event", typeof(RoutedEvent), typeof(AttachedBehavior),
            new PropertyMetadata(OnEventChanged));

    public static readonly DependencyProperty ActionProperty =
        DependencyProperty.RegisterAttached("Action", typeof(ICommand), typeof(AttachedBehavior));

    public static readonly DependencyProperty ParamProperty =
        DependencyProperty.RegisterAttached("Param", typeof(object), typeof(AttachedBehavior));

    public static RoutedEvent GetEvent(DependencyObject o)
    {
        return (RoutedEvent)o.GetValue(EventProperty);
    }

    public static void SetEvent(DependencyObject o, RoutedEvent value)
    {
        o.SetValue(EventProperty, value);
    }

    /// <summary>
    /// Only a non-null new event adds a handler, and the target must be a UIElement or the cast
    /// throws.
    /// </summary>
    private static void OnEventChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var routedEvent = (RoutedEvent)e.NewValue;
        if (routedEvent != null)
        {
            ((UIElement)d).AddHandler(routedEvent, new RoutedEventHandler(Handler));
        }
    }

    private static void Handler(object sender, RoutedEventArgs e)
    {
        // With AddHandler the sender is the element the handler was added to, so Action and Param
        // are read from the element that carries them.
        var button = (DependencyObject)sender;
        var action = GetAction(button);
        var param = GetParam(button);

        // The event is not marked handled, so it keeps routing after the command runs.
        if (action != null && action.CanExecute(param))
        {
            action.Execute(param);
            return;
        }
    }

    public static ICommand GetAction(DependencyObject o)
    {
        return (ICommand)o.GetValue(ActionProperty);
    }

    public static void SetAction(DependencyObject o, ICommand value)
    {
        o.SetValue(ActionProperty, value);
    }

    public static object GetParam(DependencyObject o)
    {
        return o.GetValue(ParamProperty);
    }

    public static void SetParam(DependencyObject o, object value)
    {
        o.SetValue(ParamProperty, value);
    }
}
