using System.Windows.Controls;

namespace NorveVia.Kart.UI.Promo.View;

/// <summary>
/// Interaction logic for ComponentGroup.xaml
/// </summary>
public sealed partial class ComponentGroup : UserControl
{
    /// <summary>
    /// Only loads the markup. No logic is kept in this code-behind.
    /// </summary>
    public ComponentGroup()
    {
        InitializeComponent();
    }
}
