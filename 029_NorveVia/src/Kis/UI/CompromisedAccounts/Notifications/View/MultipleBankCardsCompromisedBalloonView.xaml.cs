/*
 * Popup notification window built from its markup; its constructor forwards the placement service
 * and FigleafNotify kind to the base.
 */
using System.Windows;
using NorveVia.UI.Core.Visuals.Controls.PopupWindow;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.View;

public partial class MultipleBankCardsCompromisedBalloonView : PopupWindow
{
    public MultipleBankCardsCompromisedBalloonView( PopupWindowPlacementService windowPlacementService )
        : base( windowPlacementService,
            PopupWindowKind.FigleafNotify )
    {
        // Loads the markup once the base setup is done.
        this.InitializeComponent();
    }
}
