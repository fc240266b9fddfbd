/*
 * Popup notification window built from its markup, handing its placement service and FigleafNotify
 * kind to the base popup window.
 */
using System.Windows;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;

public partial class BankCardSingleBreachFoundBalloonView : PopupWindow
{
    public BankCardSingleBreachFoundBalloonView( PopupWindowPlacementService windowPlacementService )
        : base( windowPlacementService,
            PopupWindowKind.FigleafNotify )
    {
        // Elements declared in the markup are not available before this call.
        this.InitializeComponent();
    }
}
