/*
 * View model for an updates-found balloon. The counts and flags are derived from recommended and
 * critical counts in the data on each read, and a command opens the third-party updates view.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.PatchManagement;

public sealed class UpdatesFoundBalloonViewModel : BalloonNotificationViewModel<UpdatesFoundBalloon>
{
    public UpdatesFoundBalloonViewModel(
        BalloonNotification balloonNotification,
        ViewNavigator viewNavigator)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(balloonNotification, nameof(balloonNotification));
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

        ShowCommand = new DelegateCommand(viewNavigator.ShowThirdPartyUpdates);
    }

    /// <summary>
    /// For example, 3 recommended and 2 critical give 5.
    /// </summary>
    public uint UpdatesCount => Data.RecommendedUpdatesCount + Data.CriticalUpdatesCount;

    public bool HasUpdates => UpdatesCount != 0;

    /// <summary>
    /// For example, 0 recommended and 4 critical give true; with both counts at 0 it is false,
    /// because HasUpdates is false first.
    /// </summary>
    public bool OnlyCritical => HasUpdates && Data.RecommendedUpdatesCount == 0;

    public ICommand ShowCommand { get; private set; }
}
