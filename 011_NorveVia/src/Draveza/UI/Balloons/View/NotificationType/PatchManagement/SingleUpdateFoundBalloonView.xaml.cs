using System.Windows.Controls;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.PatchManagement;

/// <summary>
/// The balloon view for its notification; no file gives it a view model.
/// </summary>
public partial class SingleUpdateFoundBalloonView : UserControl
{
    public SingleUpdateFoundBalloonView()
    {
        InitializeComponent();
    }
}
