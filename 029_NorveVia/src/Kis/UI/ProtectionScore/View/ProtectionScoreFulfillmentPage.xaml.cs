/*
 * Code-behind for the protection score fulfillment page; its constructor only builds the
 * XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.ProtectionScore.ViewModel;

namespace NorveVia.Kis.UI.ProtectionScore.View;

/// <summary>
/// Логика взаимодействия для ProtectionScoreFulfillmentPage.xaml
/// </summary>
public partial class ProtectionScoreFulfillmentPage : UserControl
{
  public ProtectionScoreFulfillmentPage()
  {
    InitializeComponent();
  }
}
