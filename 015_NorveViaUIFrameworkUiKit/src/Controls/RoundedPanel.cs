using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A panel with rounded corners around its content. Its look comes from the theme style keyed to its type.
/// </summary>
public class RoundedPanel : System.Windows.Controls.ContentControl
{
    static RoundedPanel()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundedPanel), new FrameworkPropertyMetadata(typeof(RoundedPanel)));
    }
}
