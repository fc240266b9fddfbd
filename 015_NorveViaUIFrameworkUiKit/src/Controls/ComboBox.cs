using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// A drop-down list to choose one item from. Its look comes from the theme style keyed to its type.
/// </summary>
public class ComboBox : System.Windows.Controls.ComboBox
{
    static ComboBox()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboBox), new FrameworkPropertyMetadata(typeof(ComboBox)));
    }
}
