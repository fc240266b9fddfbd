/*
 * Adds an external-link icon to an element while its command is a NavigateCommand whose
 * IsExternal() returns true, and takes the icon away when that stops being so. A
 * PropertyChangeNotifier watches the subclass's CommandProperty, and a weak-wrapped
 * IsExternalChanged handler watches the current command; both lead to UpdateIcon, which calls the
 * abstract AddIcon or RemoveIcon only when the state flips. Subclasses build those two on
 * ApplyIcon and RestoreIcon, which save the icon property's local value and later put it back.
 * OnAttached sets up the notifier and then syncs once; OnDetaching tears both subscriptions down
 * and then removes any added icon.
 */
namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using NorveVia.UI.Framework.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using NorveVia.UI.Framework.UiKit.Services;

public abstract class BaseNavigateCommandBehavior<TElement, TBehavior> : Behavior<TElement, TBehavior>
    where TElement : DependencyObject
    where TBehavior : Behavior<TElement>, new()
{
    /// <summary>
    /// Re-runs SubscribeToCommand whenever CommandProperty changes; it exists only between
    /// OnAttached and OnDetaching.
    /// </summary>
    private PropertyChangeNotifier? _commandNotifier;
    /// <summary>
    /// The command currently subscribed to, compared by reference so the same command is never
    /// subscribed twice.
    /// </summary>
    private NavigateCommand? _command;
    /// <summary>
    /// Stored so that exactly the delegate that was added can later be removed from
    /// IsExternalChanged.
    /// </summary>
    private EventHandler? _isExternalChangedHandler;
    private DependencyProperty? _iconProperty;
    /// <summary>
    /// The result of ReadLocalValue taken before ApplyIcon overwrote the property: a
    /// BindingExpressionBase, DependencyProperty.UnsetValue or a plain local value.
    /// </summary>
    private object? _originalIcon;
    /// <summary>
    /// True between AddIcon and RemoveIcon, so that each runs once per change of state and not on
    /// every refresh.
    /// </summary>
    private bool _iconAdded;

    protected abstract DependencyProperty CommandProperty { get; }

    protected abstract void AddIcon();

    protected abstract void RemoveIcon();

    protected override void OnAttached()
    {
        base.OnAttached();

        _commandNotifier = new PropertyChangeNotifier(
            Guard.EnsureIsNotNull(AssociatedObject),
            CommandProperty);
        _commandNotifier.ValueChanged += OnCommandChanged;

        // Runs once now so that a command already set at attach time is handled before any change
        // is reported.
        SubscribeToCommand();
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        if (_commandNotifier != null)
        {
            _commandNotifier.ValueChanged -= OnCommandChanged;
            _commandNotifier.Dispose();
            _commandNotifier = null;
        }

        // Unsubscribing first means no IsExternalChanged can add the icon again while it is being
        // removed.
        UnsubscribeFromCommand();

        if (_iconAdded)
        {
            RemoveIcon();
            _iconAdded = false;
        }
    }

    /// <summary>
    /// Anything that is not an ICommandSource, or whose command is not a NavigateCommand, yields
    /// null, so no icon is shown.
    /// </summary>
    protected virtual NavigateCommand? GetCommand() => (AssociatedObject as ICommandSource)?.Command as NavigateCommand;

    protected virtual bool CanAddIcon() => true;

    /// <summary>
    /// An icon needs all three conditions; e.g. external command but CanAddIcon false while the
    /// icon is added leads to RemoveIcon; calls that change nothing are ignored thanks to
    /// _iconAdded.
    /// </summary>
    protected void UpdateIcon()
    {
        if (_command != null && _command.IsExternal() && CanAddIcon())
        {
            if (!_iconAdded)
            {
                AddIcon();
                _iconAdded = true;
            }
        }
        else if (_iconAdded)
        {
            RemoveIcon();
            _iconAdded = false;
        }
    }

    /// <summary>
    /// Only one original value and property are kept, so each call should be paired with
    /// RestoreIcon before the next.
    /// </summary>
    protected void ApplyIcon(DependencyProperty property, Enum value)
    {
        var target = Guard.EnsureIsNotNull(AssociatedObject);
        _originalIcon = target.ReadLocalValue(property);
        _iconProperty = property;
        target.SetValue(property, value);
    }

    protected void RestoreIcon()
    {
        if (_iconProperty == null)
        {
            return;
        }

        var target = Guard.EnsureIsNotNull(AssociatedObject);

        // A binding is re-applied from its ParentBindingBase, which makes a fresh expression,
        // since the old expression object cannot be set back as a value.
        if (_originalIcon is BindingExpressionBase bindingExpression)
        {
            BindingOperations.SetBinding(target, _iconProperty, bindingExpression.ParentBindingBase);
        }
        else if (_originalIcon == null || _originalIcon == DependencyProperty.UnsetValue)
        {
            // Clearing rather than setting lets style or default values show again when there was
            // no local value.
            target.ClearValue(_iconProperty);
        }
        else
        {
            target.SetValue(_iconProperty, _originalIcon);
        }

        // Resetting makes a second RestoreIcon return early.
        _iconProperty = null;
        _originalIcon = null;
    }

    /// <summary>
    /// The old and new values are ignored; GetCommand re-reads the current one.
    /// </summary>
    private void OnCommandChanged(DependencyObject source, object? oldValue, object? newValue) => SubscribeToCommand();

    private void SubscribeToCommand()
    {
        var command = GetCommand();
        // Same command, including null to null: nothing to re-subscribe, but the icon is
        // re-evaluated, e.g. because CanAddIcon may have changed.
        if (command == _command)
        {
            UpdateIcon();
            return;
        }

        UnsubscribeFromCommand();

        _command = command;

        if (command != null)
        {
            // The handler is wrapped by WeakEventHandlerFactory and given an action that removes a
            // handler from this command's IsExternalChanged.
            _isExternalChangedHandler = WeakEventHandlerFactory.Wrap<EventHandler>(
                OnIsExternalChanged,
                h => command.IsExternalChanged -= h);

            command.IsExternalChanged += _isExternalChangedHandler;
        }

        UpdateIcon();
    }

    private void UnsubscribeFromCommand()
    {
        if (_command != null)
        {
            // Removes the wrapper that was added, not OnIsExternalChanged itself.
            _command.IsExternalChanged -= _isExternalChangedHandler;
            _command = null;
        }

        _isExternalChangedHandler = null;
    }

    private void OnIsExternalChanged(object? sender, EventArgs e) => UpdateIcon();
}
