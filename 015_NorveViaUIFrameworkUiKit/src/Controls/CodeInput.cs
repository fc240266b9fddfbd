using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A field for a code, such as an activation or unlock code. Its look comes from the theme style keyed to its type.
/// </summary>
public class CodeInput : System.Windows.Controls.TextBox
{
    static CodeInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(CodeInput), new FrameworkPropertyMetadata(typeof(CodeInput)));
    }
}
