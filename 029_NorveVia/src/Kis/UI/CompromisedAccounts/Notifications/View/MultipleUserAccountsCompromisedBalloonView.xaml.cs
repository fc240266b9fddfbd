using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;

/// <summary>
/// The email breach balloon for leaks of several email addresses; placed like the bank card balloons beside it.
/// </summary>
public partial class MultipleUserAccountsCompromisedBalloonView : PopupWindow
{
    public MultipleUserAccountsCompromisedBalloonView( PopupWindowPlacementService windowPlacementService )
        : base( windowPlacementService,
            PopupWindowKind.FigleafNotify )
    {
        this.InitializeComponent();
    }
}
