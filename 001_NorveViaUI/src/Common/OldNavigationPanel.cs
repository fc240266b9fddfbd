/*
 * Declares an attached boolean IsEnabled flag with plain get and set accessors; nothing here
 * reacts to it, and because no metadata is given it defaults to false.
 */
using System.Windows;

namespace NorveVia.UI.Common;

public class OldNavigationPanel
{
    public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached("IsEnabled",
        typeof(bool), typeof(OldNavigationPanel));

    public static bool GetIsEnabled(DependencyObject o)
    {
        return (bool)o.GetValue(IsEnabledProperty);
    }

    public static void SetIsEnabled(DependencyObject o, bool value)
    {
        o.SetValue(IsEnabledProperty, value);
    }
}
