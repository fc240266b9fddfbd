/*
 * Code-behind for the cryptojacking popup window, which only loads its XAML.
 */
namespace NorveVia.Kis.UI.Reporting.View.NotificationType.View;

using NorveVia.Kis.UI.Reporting.ViewModel.CryptojackingNotification;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;
using NorveVia.UI.Framework.IoC;

/// <summary>
/// Interaction logic for CryptojackingNotificationView.xaml
/// </summary>
public partial class CryptojackingNotificationView : PopupWindow
{
    /// <summary>
    /// The placement service and the SetPositionOnly kind go to the base PopupWindow before
    /// InitializeComponent loads the XAML.
    /// </summary>
    public CryptojackingNotificationView(PopupWindowPlacementService windowPlacementService)
        : base(windowPlacementService, NorveVia.UI.Core.Visuals.Controls.PopupWindow.PopupWindowKind.SetPositionOnly)
    {
        InitializeComponent();
    }
}
