/*
 * Code-behind for the main support page, a confirmation settings control whose constructor only
 * loads its XAML.
 */
#nullable enable
namespace NorveVia.Kart.UI.Support.View
{
  using NorveVia.Kis.UI.Settings.UserControls;

  /// <summary>
  /// Interaction logic for SupportMainView.xaml
  /// </summary>
  public sealed partial class SupportMainView : ConfirmationSettingsControl
  {
    public SupportMainView() => this.InitializeComponent();
  }
}
