using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

/// <summary>
/// Window location storing: the attached <see cref="IsEnabledProperty"/> tells whether a window's
/// location may be stored now. It is on unless a window turns it off (as while it preloads hidden).
/// </summary>
public static class WindowLocationStoreBehavior
{
    public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof(bool),
        typeof(WindowLocationStoreBehavior),
        new PropertyMetadata(true));

    public static bool GetIsEnabled(DependencyObject element) => (bool)element.GetValue(IsEnabledProperty);

    public static void SetIsEnabled(DependencyObject element, bool value) => element.SetValue(IsEnabledProperty, value);
}
