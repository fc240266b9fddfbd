using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A single text field. Its look comes from the theme style keyed to its type.
/// </summary>
public class TextInput : System.Windows.Controls.TextBox
{
    static TextInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TextInput), new FrameworkPropertyMetadata(typeof(TextInput)));
    }
}
