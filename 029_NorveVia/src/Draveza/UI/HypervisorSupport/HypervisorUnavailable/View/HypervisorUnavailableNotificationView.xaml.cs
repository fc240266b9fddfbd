/*
 * Code-behind for a popup window that builds its XAML content and hands window placement to the
 * injected service, using the custom popup kind.
 */
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.View
{
    public partial class HypervisorUnavailableNotificationView : PopupWindow
    {
        public HypervisorUnavailableNotificationView(PopupWindowPlacementService windowPlacementService)
            : base(windowPlacementService, PopupWindowKind.Custom)
        {
            InitializeComponent();
        }
    }
}
