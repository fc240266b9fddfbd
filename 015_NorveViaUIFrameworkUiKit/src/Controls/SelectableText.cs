using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// Read-only text that the user can select and copy. Its look comes from the theme style keyed to its type.
/// </summary>
public class SelectableText : System.Windows.Controls.TextBox
{
    static SelectableText()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SelectableText), new FrameworkPropertyMetadata(typeof(SelectableText)));
        IsReadOnlyProperty.OverrideMetadata(typeof(SelectableText), new FrameworkPropertyMetadata(true));
    }
}
