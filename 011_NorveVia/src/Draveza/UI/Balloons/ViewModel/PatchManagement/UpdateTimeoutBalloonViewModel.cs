/*
 * View model for an update-timeout balloon: it copies the product name once and has a command that
 * opens the third-party updates view.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.PatchManagement;

public sealed class UpdateTimeoutBalloonViewModel : BalloonNotificationViewModel<UpdateTimeoutBalloon>
{
    public UpdateTimeoutBalloonViewModel(
        BalloonNotification balloonNotification,
        ViewNavigator viewNavigator)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

        // Read once at construction; the property is not raised again later.
        ProductName = Data.ProductName;

        ShowCommand = new DelegateCommand(viewNavigator.ShowThirdPartyUpdates);
    }

    public string ProductName { get; private set; }

    public ICommand ShowCommand { get; private set; }
}
