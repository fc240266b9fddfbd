using System.Windows.Controls;

namespace NorveVia.Kart.UI.Promo.View;

/// <summary>
/// Interaction logic for ComponentItem.xaml
/// </summary>
public sealed partial class ComponentItem : UserControl
{
    /// <summary>
    /// Only loads the markup. No logic is kept in this code-behind.
    /// </summary>
    public ComponentItem()
    {
        InitializeComponent();
    }
}
