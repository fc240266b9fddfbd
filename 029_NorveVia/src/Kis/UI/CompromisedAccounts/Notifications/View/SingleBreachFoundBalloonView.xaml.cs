using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;

/// <summary>
/// The email breach balloon for a leak of one email address on one site; placed like the bank card balloons beside it.
/// </summary>
public partial class SingleBreachFoundBalloonView : PopupWindow
{
    public SingleBreachFoundBalloonView( PopupWindowPlacementService windowPlacementService )
        : base( windowPlacementService,
            PopupWindowKind.FigleafNotify )
    {
        this.InitializeComponent();
    }
}
