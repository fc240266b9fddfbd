using System.Windows.Controls;

namespace NorveVia.Kart.UI.Protection.View
{
  /// <summary>
  /// Логика взаимодействия для GetPremiumGroup.xaml
  /// </summary>
  public sealed partial class GetPremiumGroup : UserControl
  {
    public GetPremiumGroup()
    {
      // Only loads the XAML; content comes from markup and bindings.
      InitializeComponent();
    }
  }
}
