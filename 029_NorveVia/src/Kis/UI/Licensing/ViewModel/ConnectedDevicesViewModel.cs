/*
 * Keeps a list of connected devices in step with a ConnectedDevicesService and offers commands
 * that open portal pages or start a manual refresh. Activate subscribes to the service's update
 * event and shows its current list, and Deactivate removes that subscription. Update sets
 * IsUpdating, runs the service refresh, turns the finished task's status into a UcpResultCode,
 * then clears IsUpdating on the UI thread. Each change of IsUpdating queues Updated on the UI
 * thread, which refreshes the command's enabled state and, once a refresh has ended, raises
 * DevicesUpdatedRequest with a notification built from the stored result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    [UiEventStatistics]
    public sealed class ConnectedDevicesViewModel : BaseViewModel, IActivationAware
    {
        private bool _isUpdateInProgress = false;
        /// <summary>
        /// Outcome of the latest refresh started by Update; before any refresh it holds the enum's
        /// default value, and IsLastUpdateSuccessful reads it.
        /// </summary>
        private UcpResultCode _lastUpdateResult;
        private readonly DelegateCommand _updatingDevicesCommand;
        private readonly ConnectedDevicesService _connectedDevicesMonitor;

        public IReadOnlyCollection<ConnectedDevice> ConnectedDevices { get; private set; } = Array.Empty<ConnectedDevice>();
        public InteractionRequest DevicesUpdatedRequest { get; } = new InteractionRequest();

        public ConnectedDevicesViewModel(BrinenoPortalRedirector brinenoPortalNavigator, ConnectedDevicesService connectedDevicesMonitor)
            : base("BrinenoAccount")
        {
            // The navigator is checked but not stored in a field; only the AddDevice and
            // ManageDevice lambdas capture it.
            Guard.ArgumentIsNotNull(brinenoPortalNavigator, paramName: nameof(brinenoPortalNavigator));

            _connectedDevicesMonitor = Guard.EnsureArgumentIsNotNull(connectedDevicesMonitor, paramName: nameof(connectedDevicesMonitor));

            AddDevice = new DelegateCommand(() => { brinenoPortalNavigator.ShowManagmentConsole(nameof(ConnectedDevicesViewModel)); });
            // The can-execute predicate rejects null, empty or whitespace ids, so a blank id never
            // reaches ShowDeviceDetails.
            ManageDevice = new DelegateCommand<string>((deviceId) => { brinenoPortalNavigator.ShowDeviceDetails(deviceId); }, (deviceId) => !string.IsNullOrWhiteSpace(deviceId));

            _updatingDevicesCommand = new DelegateCommand(
                () =>
                {
                    // This is set before the refresh starts so the predicate !IsUpdating turns
                    // false and the command is disabled while the refresh runs.
                    IsUpdating = true;

                    _connectedDevicesMonitor.RefreshConnectedDevices()
                        .ContinueWith(
                            t =>
                            {
                                // The continuation runs once the refresh task completes, and the
                                // task's final status picks the result code. For example, a
                                // cancelled task stores SS_E_CANCELED.
                                switch (t.Status)
                                {
                                    case TaskStatus.RanToCompletion:
                                        _lastUpdateResult = UcpResultCode.SS_S_OK;
                                        break;
                                    case TaskStatus.Canceled:
                                        _lastUpdateResult = UcpResultCode.SS_E_CANCELED;
                                        break;
                                    case TaskStatus.Faulted:
                                        // A faulted task's Exception wraps the thrown error, so
                                        // its InnerException is taken and checked for null before
                                        // the code is read.
                                        var exception = Guard.EnsureIsNotNull(t.Exception?.InnerException, paramName: "t.Exception?.InnerException");

                                        // The service can put a code in the exception's Data under
                                        // its ErrorCode key, and that entry must be a
                                        // UcpResultCode. If the key is absent, the result falls
                                        // back to SS_E_UNEXPECTED.
                                        _lastUpdateResult = exception.Data.Contains(ConnectedDevicesService.ErrorCode)
                                            ? Guard.EnsureIsInstanceOfType<UcpResultCode>(exception.Data[ConnectedDevicesService.ErrorCode], paramName: nameof(exception) + ".Data[" + nameof(ConnectedDevicesService) + "." + nameof(ConnectedDevicesService.ErrorCode) + "]")
                                            : UcpResultCode.SS_E_UNEXPECTED;
                                        break;
                                    default:
                                        break;
                                }

                                // This is raised directly on the continuation's thread. Only the
                                // IsUpdating reset below is sent to the UI.
                                RaisePropertyChanged(nameof(IsLastUpdateSuccessful));
                                // The result must be stored before this reset, because the reset
                                // queues Updated, which builds the notification from
                                // _lastUpdateResult.
                                InUiAsync(() => IsUpdating = false);
                            });
                },
                () => !IsUpdating);
        }

        public bool IsUpdating
        {
            get => _isUpdateInProgress;
            // The callback queues Updated on the UI thread, so the command state and the
            // notification follow each change of this flag.
            private set => SetProperty(ref _isUpdateInProgress, value, () => Executers.InUiAsync(Updated));
        }

        public ICommand Update => _updatingDevicesCommand;

        public ICommand ManageDevice { get; }

        public ICommand AddDevice { get; }

        public bool IsLastUpdateSuccessful => _lastUpdateResult == UcpResultCode.SS_S_OK;

        public void Activate()
        {
            // The handler is attached before the refresh is requested, so a list that arrives from
            // that refresh still reaches this view model.
            _connectedDevicesMonitor.ConnectedDevicesUpdated += OnConnectedDevicesUpdated;
            _connectedDevicesMonitor.TryRefreshConnectedDevices();

            // The service's current list is shown at once, and newer data arrives later through
            // OnConnectedDevicesUpdated.
            UpdateConnectedDevices(_connectedDevicesMonitor.ConnectedDevices);
        }

        public void Deactivate()
        {
            _connectedDevicesMonitor.ConnectedDevicesUpdated -= OnConnectedDevicesUpdated;
        }

        private void OnConnectedDevicesUpdated(object sender, EventArgs e)
        {
            UpdateConnectedDevices(_connectedDevicesMonitor.ConnectedDevices);
        }

        private void UpdateConnectedDevices(ConnectedDevice[] connectedDevices)
        {
            // The service event may fire off the UI thread, so the assignment and its change
            // notification run on the UI thread.
            Executers.InUiSyncOrAsync(() =>
            {
                ConnectedDevices = connectedDevices;
                RaisePropertyChanged(nameof(ConnectedDevices));
            });
        }

        private void Updated()
        {
            _updatingDevicesCommand.RaiseCanExecuteChanged();

            // Updated runs on both changes of IsUpdating. Only the change to false, when a refresh
            // has finished, raises the result notification.
            if (!IsUpdating)
            {
                DevicesUpdatedRequest.Raise(
                    new DeviceUpdatedNotificationViewModel(_lastUpdateResult));
            }
        }

        [UiEventStatistics]
        private sealed class DeviceUpdatedNotificationViewModel : IUiEventModifierForShown
        {
            private readonly UcpResultCode _errorCode;

            public DeviceUpdatedNotificationViewModel(UcpResultCode errorCode)
            {
                _errorCode = errorCode;
            }

            public bool IsUpdateSuccessful => _errorCode == UcpResultCode.SS_S_OK;

            public void ModifyWindowShownEvent(UiEventBuilder builder)
            {
                // A successful refresh leaves the shown event unchanged. A failure records the
                // action, the code as an int and its enum name.
                if (!IsUpdateSuccessful)
                {
                    builder.SetAction(EventAction.DevicesUpdateStatusShown);
                    builder.SetData(new ProductWindowShownDataWithErrorInfo
                    {
                        ErrorCode = (int)_errorCode,
                        ErrorName = $"{_errorCode}"
                    });
                    // Inside this branch the flag is always false.
                    builder.ConfigureTechIdBuilder(techId => techId.AppendFlag("IsUpdateSuccessful", IsUpdateSuccessful));
                }
            }
        }
    }
}
