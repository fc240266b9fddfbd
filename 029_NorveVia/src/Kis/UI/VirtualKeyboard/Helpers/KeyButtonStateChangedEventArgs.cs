/*
 * Routed event arguments reporting which mouse button changed on a key button and whether it is
 * now pressed or released.
 */
using System.Windows;
using System.Windows.Input;

namespace NorveVia.Kis.UI.VirtualKeyboard.Helpers;

public class KeyButtonStateChangedEventArgs(RoutedEvent routedEvent, MouseButton changedButton, MouseButtonState mouseButtonState) 
    : RoutedEventArgs(routedEvent) {
    public MouseButtonState MouseButtonState { get; private set; } = mouseButtonState;
    public MouseButton ChangedButton { get; private set; } = changedButton;
}
