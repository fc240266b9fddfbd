using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A hint text shown next to a field. Its look comes from the theme style keyed to its type.
/// </summary>
public class TextHint : System.Windows.Controls.ContentControl
{
    static TextHint()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TextHint), new FrameworkPropertyMetadata(typeof(TextHint)));
    }
}
