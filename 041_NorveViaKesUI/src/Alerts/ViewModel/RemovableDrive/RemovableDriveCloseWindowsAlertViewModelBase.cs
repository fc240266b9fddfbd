/*
 * Abstract removable-drive alert view model that exposes a retry command, a close command and the
 * device name, which only subclasses can assign.
 */
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Alerts.ViewModel.RemovableDrive
{
    public abstract class RemovableDriveCloseWindowsAlertViewModelBase : BaseAlertViewModel
    {
        public ICommand AllClosedTryAgainCommand { get; protected set; }

        public ICommand CloseCommand { get; protected set; }

        public string DeviceName { get; protected set; }
    }
}
