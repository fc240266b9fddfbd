using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kart.UI.Agreements.View
{
    /// <summary>
    /// The agreements window shown as a popup; the launcher hands in the placement service.
    /// </summary>
    public partial class PopupAgreementsWindow : PopupWindow
    {
        public PopupAgreementsWindow(PopupWindowPlacementService popupWindowPlacementService)
            : base(popupWindowPlacementService, PopupWindowKind.Alert)
        {
            InitializeComponent();
        }
    }
}
