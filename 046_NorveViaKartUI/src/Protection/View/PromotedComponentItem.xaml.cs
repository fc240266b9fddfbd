using System.Windows.Controls;

namespace NorveVia.Kart.UI.Protection.View
{
  /// <summary>
  /// Логика взаимодействия для PromotedComponentItem.xaml
  /// </summary>
  public sealed partial class PromotedComponentItem : UserControl
  {
    public PromotedComponentItem()
    {
      // Only loads the XAML; content comes from markup and bindings.
      InitializeComponent();
    }
  }
}
