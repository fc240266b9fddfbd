using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A raised block of content set apart from its background. Its look comes from the theme style keyed to its type.
/// </summary>
public class Island : System.Windows.Controls.ContentControl
{
    static Island()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(Island), new FrameworkPropertyMetadata(typeof(Island)));
    }
}
