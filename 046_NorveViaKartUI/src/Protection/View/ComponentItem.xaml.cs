using System.Windows.Controls;

// ReSharper disable InconsistentNaming

namespace NorveVia.Kart.UI.Protection.View
{
  /// <summary>
  /// Логика взаимодействия для ComponentItem.xaml
  /// </summary>
  public sealed partial class ComponentItem : UserControl
  {
    /// <summary>
    /// Only loads the XAML; content comes from markup and bindings.
    /// </summary>
    public ComponentItem()
    {
      InitializeComponent();
    }
  }
}
