/*
 * Makes a plain Enter key press run the chat's default button after a captcha token arrives. The
 * IsEnabled attached property goes on an element whose DataContext is an HCaptchaSource. Enabling
 * it on a loaded element subscribes to the chat's message collection and to the token event. A
 * token then focuses the window and hooks its KeyDown. Any later change to the messages removes
 * all three handlers. An element that is not yet loaded defers the work to its Loaded event.
 */
namespace NorveVia.Kis.UI.Chat.Behaviors;

using NorveVia.Kis.UI.Chat.Controls;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.UiKit.Extensions;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Input;

public sealed class ProceedHCaptchaBehavior : InvokeDefaultButtonBehaviorBase {
    /// <summary>
    /// Defaults to false. WPF calls OnIsEnabledChanged only when the value actually changes, so
    /// setting the same value again does nothing.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached("IsEnabled",
        typeof(bool), typeof(ProceedHCaptchaBehavior),
        new PropertyMetadata(false, OnIsEnabledChanged));

    /// <summary>
    /// Per-element storage for the action that removes the handlers created by the enabling call on
    /// that element.
    /// </summary>
    private static readonly DependencyProperty DisableActionProperty = DependencyProperty.RegisterAttached("DisableAction",
        typeof(System.Action), typeof(ProceedHCaptchaBehavior),
        new PropertyMetadata(null));

    public static void SetIsEnabled(DependencyObject element, bool value) => element.SetValue(IsEnabledProperty, value);

    public static bool GetIsEnabled(DependencyObject element) => (bool)element.GetValue(IsEnabledProperty);

    private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        var newValue = (bool)e.NewValue;
        SwitchBehavior(d, newValue);
    }

    private static void SwitchBehavior(DependencyObject d, bool isEnabled) {
        if (d is FrameworkElement fe && fe.DataContext is HCaptchaSource captchaSource) {
            // Before loading, the element has no visual parent to search. The isEnabled argument
            // is dropped here, and OnElementLoaded rereads the current value instead.
            if (!fe.IsLoaded) {
                fe.Loaded += OnElementLoaded;
            } else {
                var chatControl = fe.FindVisualParent<ChatControl>();

                if (chatControl == null) {
                    _tracer.TraceWarning("Unable to find parent ChatControl");
                } else {
                    var mainWindow = Window.GetWindow(chatControl);

                    if (mainWindow == null) {
                        _tracer.TraceWarning("Unable to find parent Window");
                    } else if (isEnabled) {
                        _tracer.TraceInformation($"Enable {nameof(ProceedHCaptchaBehavior)} for {fe.GetType().Name} control");

                        chatControl.Messages.CollectionChanged += ChatControlMessagesOnCollectionChanged;
                        captchaSource.TokenReceived += HCaptchaOnTokenReceived;
                        // The stored action calls this call's local handler with a Reset argument,
                        // which unsubscribes the delegates that this call just added.
                        fe.SetValue(DisableActionProperty, new System.Action(() => ChatControlMessagesOnCollectionChanged(null,
                            new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset))));
                    } else {
                        _tracer.TraceInformation($"Disable {nameof(ProceedHCaptchaBehavior)} for {fe.GetType().Name} control");

                        (fe.GetValue(DisableActionProperty) as System.Action)?.Invoke();
                        fe.ClearValue(DisableActionProperty);

                        chatControl.Messages.CollectionChanged -= ChatControlMessagesOnCollectionChanged;
                        captchaSource.TokenReceived -= HCaptchaOnTokenReceived;
                        // OnKeyDown is a static method, so this removal matches a subscription
                        // added by any earlier call.
                        mainWindow.KeyDown -= OnKeyDown;
                    }

                    // The local functions capture this call's chat control, source and window;
                    // removing them in a later call creates new delegates, so the enabling call
                    // stores an action that unsubscribes its own pair.
                    void ChatControlMessagesOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) {
                        // Scenario conditions aren't met, so we can unsubscribe event handler
                        _tracer.TraceInformation("Disable all event handlers");

                        // Any add, remove or reset of messages lands here. The Enter shortcut
                        // therefore works only until the chat changes, and the enabling branch
                        // must run again to restore it.
                        chatControl.Messages.CollectionChanged -= ChatControlMessagesOnCollectionChanged;
                        captchaSource.TokenReceived -= HCaptchaOnTokenReceived;
                        mainWindow.KeyDown -= OnKeyDown;
                    }

                    void HCaptchaOnTokenReceived(object? sender, string e) {
                        // Focus moves to the window so that it receives the Enter key. Removing
                        // before adding keeps a single subscription when several tokens arrive.
                        mainWindow.Focus();
                        mainWindow.KeyDown -= OnKeyDown;
                        mainWindow.KeyDown += OnKeyDown;
                    }
                }
            }
        } else {
            _tracer.TraceWarning($"{nameof(ProceedHCaptchaBehavior)} can be enabled for {d.GetType().Name}");
        }
    }

    private static void OnElementLoaded(object sender, RoutedEventArgs e) {
        if (sender is FrameworkElement element) {
            // Unsubscribing first keeps later Loaded events, such as re-adding the element to the
            // tree, from running the switch again.
            element.Loaded -= OnElementLoaded;
            SwitchBehavior(element, GetIsEnabled(element));
        }
    }

    private static readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.Controls, nameof(ProceedHCaptchaBehavior));

    /// <summary>
    /// Only Enter with no modifiers counts, so Shift+Enter is ignored. The chat control is looked
    /// up again from the window because this static handler captures nothing.
    /// PressChatDefaultButton accepts a null result.
    /// </summary>
    private static void OnKeyDown(object sender, KeyEventArgs e) {
        if (sender is Window mainWindow) {
            if (e.Key == Key.Enter && e.KeyboardDevice.Modifiers == ModifierKeys.None) {
                var chatControl = mainWindow.FindVisualChild<ChatControl>();

                PressChatDefaultButton(chatControl, _tracer);
            }
        }
    }
}
