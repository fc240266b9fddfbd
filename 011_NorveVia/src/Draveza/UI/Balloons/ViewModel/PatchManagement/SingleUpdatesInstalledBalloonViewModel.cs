/*
 * View model for a balloon about one installed update: it copies the product name and the applied
 * flag from the notification data and offers a command that opens the third-party updates view.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Balloons.ViewModel.PatchManagement;

public sealed class SingleUpdatesInstalledBalloonViewModel : BalloonNotificationViewModel<SingleUpdateInstalledBalloon>
{
    public SingleUpdatesInstalledBalloonViewModel(
        BalloonNotification balloonNotification,
        ViewNavigator viewNavigator)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

        // Both values are copied once here, so later reads of the properties do not go back to
        // Data.
        ProductName = Data.ProductName;
        IsApplied = Data.IsApplied;

        // The method group is bound to this navigator when the command is created.
        ShowCommand = new DelegateCommand(viewNavigator.ShowThirdPartyUpdates);
    }

    public bool IsApplied { get; private set; }

    public string ProductName { get; private set; }

    public ICommand ShowCommand { get; private set; }
}
