/*
 * A sealed Button that adds one bool dependency property, IsDebuggingMechanismEnabled, which
 * defaults to false and has no change callback, so the button's own code never reacts to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.Beta
{
    public sealed class BetaButton : Button
    {
        public bool IsDebuggingMechanismEnabled
        {
            get => (bool)GetValue(IsDebuggingMechanismEnabledProperty);
            set => SetValue(IsDebuggingMechanismEnabledProperty, value);
        }

        public static readonly DependencyProperty IsDebuggingMechanismEnabledProperty
            = DependencyProperty.Register(nameof(IsDebuggingMechanismEnabled), typeof(bool),
                typeof(BetaButton));
    }
}
