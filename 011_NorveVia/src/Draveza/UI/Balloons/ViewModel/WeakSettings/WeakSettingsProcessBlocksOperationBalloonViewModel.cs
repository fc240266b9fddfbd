/*
 * Backs the balloon shown when a process has an operation blocked by weak settings. It exposes the
 * blocked operation, the process description and a command that opens the weak-settings list.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.WeakSettings
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using IWeakSettingsProcessBlocksOperationBalloonData = NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettingsProcessBlocksOperationBalloonData;

    public sealed class WeakSettingsProcessBlocksOperationBalloonViewModel : BalloonNotificationViewModel<IWeakSettingsProcessBlocksOperationBalloonData>
    {
        public WeakSettingsProcessBlocksOperationBalloonViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            // Data is available once the base constructor has run, so the payload's process
            // description is validated here. ProcessName is read from this same field.
            Guard.ArgumentIsNotNullOrEmpty(Data.ProcessDescription);

            ShowWeakSettingsCommand = new DelegateCommand(viewNavigator.ShowWeakSettingsList);
        }

        public WeakSettingsBlockedOperation BlockedOperation => Data.BlockedOperation;

        public string ProcessName => Data.ProcessDescription;

        public ICommand ShowWeakSettingsCommand { get; private set; }
    }
}
