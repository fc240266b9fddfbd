using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The UI kit's context menu. Its look comes from the theme style keyed to its type.
/// </summary>
public class ContextMenu : System.Windows.Controls.ContextMenu
{
    static ContextMenu()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ContextMenu), new FrameworkPropertyMetadata(typeof(ContextMenu)));
    }
}
