using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;

/// <summary>
/// The email breach balloon for a check that found the email addresses in no data breach; placed like the bank card balloons beside it.
/// </summary>
public partial class NoBreachFoundBalloonView : PopupWindow
{
    public NoBreachFoundBalloonView( PopupWindowPlacementService windowPlacementService )
        : base( windowPlacementService,
            PopupWindowKind.FigleafNotify )
    {
        this.InitializeComponent();
    }
}
