/*
 * Popup notification window whose content comes from its markup; the placement service is passed
 * to the base popup window.
 */
using System.Windows;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;

/// <summary>Interaction logic for BankCardBreachesFoundBalloonView.xaml</summary>
public partial class BankCardBreachesFoundBalloonView : PopupWindow
{
    public BankCardBreachesFoundBalloonView( PopupWindowPlacementService windowPlacementService )
        : base( windowPlacementService,
            PopupWindowKind.FigleafNotify )
    {
        // Runs after the base constructor and loads the markup.
        this.InitializeComponent();
    }
}
