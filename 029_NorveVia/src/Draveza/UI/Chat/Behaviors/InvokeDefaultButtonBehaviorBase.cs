namespace NorveVia.Kis.UI.Chat.Behaviors;

using NorveVia.Kis.UI.Chat.Controls;
using NorveVia.UI.Framework.Log;
using System;
using System.Windows;
using System.Windows.Input;

/// <summary>
/// Exposes a static helper that invokes the command of the chat's default button.
/// </summary>
public abstract class InvokeDefaultButtonBehaviorBase {
    /// <summary>
    /// Executes the default chat button. Logs a warning when the default button or
    /// its command is missing. Raises a synthetic mouse-up and click only when the
    /// bound command can execute.
    /// </summary>
    protected static void PressChatDefaultButton(ChatControl? chatControl, ComponentTracer tracer) {
        // Null when the chat control or its buttons panel is missing; both cases fall into the
        // warning below.
        var defaultButton = chatControl?.ButtonsPanel?.DefaultButton;

        if (defaultButton is null || defaultButton.Command is null) {
            tracer.TraceWarning("Unable to get chat default button command");
            return;
        }

        var command = defaultButton.Command;
        var parameter = defaultButton.CommandParameter;

        // The synthetic events are raised only when the command will run, so handlers never see a
        // click without its action.
        if (!command.CanExecute(parameter)) {
            tracer.TraceInformation("Chat default button command was not executed since it's not available");
            return;
        }

        // A preview mouse-up first and then Click, so handlers on the button react as they do to a
        // real left click; the command runs afterwards.
        defaultButton.RaiseEvent(new MouseButtonEventArgs(Mouse.PrimaryDevice, Environment.TickCount, MouseButton.Left) {
            RoutedEvent = UIElement.PreviewMouseUpEvent,
        });
        defaultButton.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
        command.Execute(parameter);

        tracer.TraceInformation("Chat default button command was executed");
    }
}
