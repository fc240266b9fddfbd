/*
 * View model for a balloon reporting the result of update installs: the installed and failed
 * counts are copied from the data once, and an overall result kind is derived from them. A command
 * opens the third-party updates view. All values are fixed after construction.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.PatchManagement;

public sealed class UpdatesInstalledBalloonViewModel : BalloonNotificationViewModel<UpdatesInstalledBalloon>
{
    public UpdatesInstalledBalloonViewModel(
        BalloonNotification balloonNotification,
        ViewNavigator viewNavigator)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

        // Both counts must be set before the branch below, because it reads them through the
        // properties.
        InstalledUpdatesCount = Data.InstalledUpdatesCount;

        FailedUpdatesCount = Data.FailedUpdatesCount;

        // Failures decide the result: 3 installed and 1 failed gives SucceededAndFailed, 0 installed and 2
        // failed gives AllFailed, and 0 failed gives AllSucceeded even when nothing was installed.
        if (FailedUpdatesCount != 0)
        {
            UpdateResultType = InstalledUpdatesCount > 0
                                   ? UpdateResultType.SucceededAndFailed
                                   : UpdateResultType.AllFailed;
        }
        else
        {
            UpdateResultType = UpdateResultType.AllSucceeded;
        }

        // Like the other update balloons, this command opens the third-party updates view whatever
        // the result.
        ShowCommand = new DelegateCommand(viewNavigator.ShowThirdPartyUpdates);
    }

    public uint FailedUpdatesCount { get; private set; }

    public uint InstalledUpdatesCount { get; private set; }

    public UpdateResultType UpdateResultType { get; private set; }

    public ICommand ShowCommand { get; private set; }
}
