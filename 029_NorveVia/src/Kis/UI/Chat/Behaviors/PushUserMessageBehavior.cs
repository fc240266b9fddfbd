using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace NorveVia.Kis.UI.Chat.Behaviors
{
    /// <summary>
    /// Attached behavior of the chat's answer buttons: while IsEnabled is set, a click on the button
    /// also runs its AdditionalAction (the <see cref="Controls.ButtonsPanel"/> uses it to collapse itself
    /// once the user has answered).
    /// </summary>
    public static class PushUserMessageBehavior
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
            "IsEnabled", typeof(bool), typeof(PushUserMessageBehavior), new PropertyMetadata(false, OnIsEnabledChanged));

        public static readonly DependencyProperty AdditionalActionProperty = DependencyProperty.RegisterAttached(
            "AdditionalAction", typeof(Action), typeof(PushUserMessageBehavior));

        public static bool GetIsEnabled(DependencyObject d) => (bool)d.GetValue(IsEnabledProperty);

        public static void SetIsEnabled(DependencyObject d, bool value) => d.SetValue(IsEnabledProperty, value);

        public static Action GetAdditionalAction(DependencyObject d) => (Action)d.GetValue(AdditionalActionProperty);

        public static void SetAdditionalAction(DependencyObject d, Action value) => d.SetValue(AdditionalActionProperty, value);

        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ButtonBase button)
                return;

            button.Click -= OnButtonClick;
            if ((bool)e.NewValue)
                button.Click += OnButtonClick;
        }

        private static void OnButtonClick(object sender, RoutedEventArgs e)
        {
            GetAdditionalAction((DependencyObject)sender)?.Invoke();
        }
    }
}
