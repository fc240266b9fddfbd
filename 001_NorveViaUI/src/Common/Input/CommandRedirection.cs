/*
 * Attaches Source and Target commands to a FrameworkElement. It redirects Source to Target by
 * adding a CommandBinding to the element. The same redirect runs on attach and whenever either
 * property changes. So the binding is made as soon as both values exist, in whichever order they
 * arrive. A flag on the behavior then stops further bindings.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using System.Windows;
using System.Windows.Input;

namespace NorveVia.UI.Common.Input;

public class CommandRedirection : Behavior<FrameworkElement, CommandRedirection>
{
    public static readonly DependencyProperty SourceProperty = DependencyProperty.RegisterAttached("Source", typeof(ICommand), typeof(CommandRedirection), new PropertyMetadata(OnSetSourceCommand));
    public static readonly DependencyProperty TargetProperty = DependencyProperty.RegisterAttached("Target", typeof(ICommand), typeof(CommandRedirection), new PropertyMetadata(OnTargetCommandSetted));

    public static void SetSource(DependencyObject obj, ICommand value)
    {
        obj.SetValue(SourceProperty, value);
    }

    public static ICommand? GetSource(DependencyObject obj)
    {
        return (ICommand?)obj.GetValue(SourceProperty);
    }

    public static void SetTarget(DependencyObject element, ICommand value)
    {
        element.SetValue(TargetProperty, value);
    }

    public static ICommand? GetTarget(DependencyObject element)
    {
        return (ICommand?)element.GetValue(TargetProperty);
    }

    protected override void OnAttached()
    {
        base.OnAttached();

        TryRedirectCommand();
    }

    private static void OnSetSourceCommand(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // GetBehavior finds the behavior for d, so a property change alone can trigger the
        // redirect.
        GetBehavior(d).TryRedirectCommand();
    }

    private static void OnTargetCommandSetted(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        GetBehavior(d).TryRedirectCommand();
    }

    /// <summary>
    /// Once set, later changes to Source or Target are ignored, since the binding keeps the
    /// commands it captured.
    /// </summary>
    private bool _commandRedirected = false;

    private void TryRedirectCommand()
    {
        Guard.IsNotNull(AssociatedObject);

        var target = GetTarget(AssociatedObject);
        var source = GetSource(AssociatedObject);

        // Nothing happens until both commands are set, so a change to only one leaves the element
        // unbound.
        if (!_commandRedirected && target != null && source != null)
        {
            var sourceCommand = source;
            var targetCommand = target;

            var binging = new CommandBinding(sourceCommand, (s, e) =>
            {
                // The parameter is forwarded unchanged, and Handled stops the routed event from
                // going further up the tree.
                targetCommand.Execute(e.Parameter);
                e.Handled = true;
            },
            (s, e) =>
            {
                // CanExecute comes from the target, so controls using Source enable and disable
                // with it.
                e.CanExecute = targetCommand!.CanExecute(e.Parameter);
                e.Handled = true;
            });

            AssociatedObject.CommandBindings.Add(binging);

            _commandRedirected = true;
        }
    }
}
