/*
 * View model for the new-device balloon. It copies the busy and total slot counts from the
 * notification data into CurrentDevices and MaximumDevices, so the balloon can show, for example,
 * 3 of 5. It also offers a command that opens the license view.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class NewDeviceConnectedBalloonViewModel : BalloonNotificationViewModel<KsdeNewDeviceConnected>
    {
        public NewDeviceConnectedBalloonViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            // The counts are copied once, and later changes to Data are not shown.
            CurrentDevices = Data.BusySlots;
            MaximumDevices = Data.TotalSlots;
            ShowLicenseCommand = new DelegateCommand(() => viewLauncher.ShowLicense());
        }

        public uint CurrentDevices { get; }
        public uint MaximumDevices { get; }
        public ICommand ShowLicenseCommand { get; }
    }
}
