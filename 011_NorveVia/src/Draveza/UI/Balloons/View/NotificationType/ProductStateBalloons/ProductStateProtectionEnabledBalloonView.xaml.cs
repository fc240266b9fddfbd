using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.ProductStateBalloons;

/// <summary>
/// The balloon view for its notification; no file gives it a view model.
/// </summary>
public partial class ProductStateProtectionEnabledBalloonView : UserControl
{
    public ProductStateProtectionEnabledBalloonView()
    {
        InitializeComponent();
    }
}
