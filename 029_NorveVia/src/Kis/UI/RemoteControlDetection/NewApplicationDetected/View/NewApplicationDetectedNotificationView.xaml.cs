/*
 * Code-behind for the new-application popup; it passes the placement service and the KlNotifier
 * window kind to the PopupWindow base, then loads its XAML.
 */
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.View
{
    /// <summary>
    /// Логика взаимодействия для NewApplicationDetectedNotificationView.xaml
    /// </summary>
    public partial class NewApplicationDetectedNotificationView
        : PopupWindow
    {
        public NewApplicationDetectedNotificationView(
            PopupWindowPlacementService windowPlacementService)
            : base(windowPlacementService, PopupWindowKind.KlNotifier)
        {
            InitializeComponent();
        }
    }
}
