using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;

/// <summary>
/// The email breach balloon for a user email address found in the leak database (promo); placed like the bank card balloons beside it.
/// </summary>
public partial class UserAccountCompromisedPromoBalloonView : PopupWindow
{
    public UserAccountCompromisedPromoBalloonView( PopupWindowPlacementService windowPlacementService )
        : base( windowPlacementService,
            PopupWindowKind.FigleafNotify )
    {
        this.InitializeComponent();
    }
}
