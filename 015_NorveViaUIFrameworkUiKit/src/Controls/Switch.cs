using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// An on/off switch. Its look comes from the theme style keyed to its type.
/// </summary>
public class Switch : System.Windows.Controls.Primitives.ToggleButton
{
    static Switch()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(Switch), new FrameworkPropertyMetadata(typeof(Switch)));
    }
}
