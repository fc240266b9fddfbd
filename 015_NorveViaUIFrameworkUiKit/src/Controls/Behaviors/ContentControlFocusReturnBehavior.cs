/*
 * Puts keyboard focus back on a ContentControl when its Content is replaced while focus was inside
 * it. On attach, a PropertyChangeNotifier starts watching ContentProperty; it is unsubscribed and
 * disposed on detach. Each content change that finds focus within the control queues RestoreFocus
 * on the UI dispatcher at Input priority. If focus has since left the control, RestoreFocus
 * focuses the control itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using NorveVia.UI.Framework.UiKit.Services;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

/// <summary>
/// Behavior-компонент, возвращающий фокус ввода в <see cref="ContentControl"/> после замены
/// дочернего содержимого (<see cref="ContentControl.Content"/>).
/// </summary>
public sealed class ContentControlFocusReturnBehavior : Behavior<ContentControl, ContentControlFocusReturnBehavior>
{
    private PropertyChangeNotifier? _contentNotifier;

    protected override void OnAttached()
    {
        base.OnAttached();

        var contentControl = Guard.EnsureIsNotNull(AssociatedObject, propertyName: nameof(AssociatedObject));
        // One notifier per attachment; OnDetaching clears the field, so a later attach creates a
        // fresh one.
        _contentNotifier = new PropertyChangeNotifier(contentControl, ContentControl.ContentProperty);
        _contentNotifier.ValueChanged += OnContentChanged;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        if (_contentNotifier is not null)
        {
            _contentNotifier.ValueChanged -= OnContentChanged;
            _contentNotifier.Dispose();
            _contentNotifier = null;
        }
    }

    private void OnContentChanged(DependencyObject source, object? oldValue, object? newValue)
    {
        var contentControl = Guard.EnsureIsNotNull(AssociatedObject, propertyName: nameof(AssociatedObject));
        // Only a control holding focus when the change is reported gets focus back; otherwise
        // nothing is queued.
        if (contentControl.IsKeyboardFocusWithin)
        {
            // Deferred, so the check in RestoreFocus runs after the dispatcher has handled work
            // queued at higher priorities than Input.
            Executers.InUiAsync(RestoreFocus, DispatcherPriority.Input);
        }
    }

    private void RestoreFocus()
    {
        ContentControl? contentControl = AssociatedObject;
        // AssociatedObject may be null if the behavior detached before the queued call ran. Focus
        // still inside means there is nothing to restore, and a control that is not focusable
        // cannot take focus.
        if (contentControl is not null && contentControl.Focusable && !contentControl.IsKeyboardFocusWithin)
        {
            contentControl.Focus();
        }
    }
}
