using System.Windows;
using System.Windows.Input;

using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Ucp.Services;

using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ConnectedDevices;

/// <summary>
/// Represents a view model with list of devices connected to the account.
/// </summary>
/// <seealso cref="IViewModel" />
[UiEventStatistics]
public sealed class ConnectedDevicesViewModel : BaseViewModel, IActivationAware
{
    private bool _isUpdateInProgress;
    private UcpResultCode _lastUpdateResult = UcpResultCode.Success;
    private readonly DelegateCommand _updatingDevicesCommand;
    private readonly ConnectedDevicesService _connectedDevicesMonitor;

    /// <summary>
    /// Gets the collection of connected devices.
    /// </summary>
    public IReadOnlyCollection<ConnectedDeviceViewModel> ConnectedDevices { get; private set; } = Array.Empty<ConnectedDeviceViewModel>();

    /// <summary>
    /// Gets the devices updating failed request.
    /// </summary>
    public InteractionRequest DevicesUpdatedRequest { get; } = new();


    /// <summary>
    /// Notification containing information on whether the devices were updated successfully.
    /// Used to provide custom UI interaction notification
    /// </summary>
    [UiEventStatistics]
    private sealed class DeviceUpdatedNotificationViewModel : IUiEventModifierForShown
    {
        private readonly UcpResultCode _errorCode;

        public DeviceUpdatedNotificationViewModel(UcpResultCode errorCode)
        {
            _errorCode = errorCode;
        }

        public bool IsUpdateSuccessful => _errorCode == UcpResultCode.Success;

        public void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            if (!IsUpdateSuccessful)
            {
                builder.SetAction(EventAction.Error);
                builder.SetData(new ProductWindowShownDataWithErrorInfo {
                    ErrorCode = (int)_errorCode,
                    ErrorName = $"{_errorCode}"
                });
                builder.ConfigureTechIdBuilder((TechnicalIdBuilder techId) =>
                    techId.AppendFlag("IsUpdateSuccessful", false));
            }
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectedDevicesViewModel"/> class.
    /// </summary>
    /// <param name="brinenoPortalNavigator">The portal navigator.</param>
    /// <param name="connectedDevicesMonitor">Monitors a state of connection of devices to the account</param>
    public ConnectedDevicesViewModel(
        BrinenoPortalRedirector brinenoPortalNavigator,
        ConnectedDevicesService connectedDevicesMonitor)
        : base("BrinenoAccount")
    {
        Guard.ArgumentIsNotNull(brinenoPortalNavigator);

#pragma warning disable IDE0074
        // The service reference is kept because Activate, Deactivate and the refresh command all
        // use it again later.
        _connectedDevicesMonitor = connectedDevicesMonitor.EnsureArgumentIsNotNull();

        // Стандартная команда раскрытия окна КПЦ-Аккаунта в Личном кабинете.
        AddDevice = new NavigateExternalCommand(() => 
                brinenoPortalNavigator.ShowManagmentConsole(nameof(ConnectedDevicesViewModel)));
        // A device with a null, empty or whitespace id cannot open the details page, because the
        // second delegate makes CanExecute false.
        ManageDevice =
            new NavigateExternalCommand<string>(
                (deviceId) => brinenoPortalNavigator.ShowDeviceDetails(deviceId),
                                    (deviceId) => !string.IsNullOrWhiteSpace(deviceId)); // можно выполнять если устройство существует

        // ЮИшная команда для обновления информации об устройствах.
        _updatingDevicesCommand = new DelegateCommand(() =>
            {
                // Setting the flag first disables the command through OnIsUpdateChanged, so a
                // second refresh cannot begin while this one is still running.
                IsUpdating = true; // выставляем состояние есть обновлени и выполняем фоновый поток
                _connectedDevicesMonitor.RefreshConnectedDevices()
                    .ContinueWith((t) =>
                    {
                        // The continuation runs once the refresh task has finished, and the task
                        // status becomes the result shown to the user.
                        switch (t.Status)
                        {
                            case TaskStatus.RanToCompletion:
                                _lastUpdateResult = UcpResultCode.Success;
                                break;
                            case TaskStatus.Canceled:
                                _lastUpdateResult = UcpResultCode.ErrorCanceled;
                                break;
                            case TaskStatus.Faulted:
                                // A faulted task keeps the first original error as the inner
                                // exception, and it must be present.
                                var exception = Guard.EnsureIsNotNull(t.Exception?.InnerException);
                                // The service may put a UcpResultCode in the exception data under
                                // "ErrorCode"; without that entry the failure is reported as
                                // ErrorInternal.
                                _lastUpdateResult = exception.Data.Contains("ErrorCode")
                                    ? Guard.EnsureIsInstanceOfType<UcpResultCode>(exception.Data["ErrorCode"], null, "exception.Data[ConnectedDevicesService.ErrorCode]")
                                    : UcpResultCode.ErrorInternal;
                                break;
                        }

                        // This change is raised after _lastUpdateResult is written, so a binding
                        // sees the new result.
                        RaisePropertyChanged(nameof(IsLastUpdateSuccessful));
                        // IsUpdating is reset last and on the UI thread, because resetting it
                        // shows the result popup, which reads _lastUpdateResult set above.
                        InUiAsync(() => IsUpdating = false);
                    });
            },
            () => !IsUpdating);
#pragma warning restore IDE0074
    }

    /// <summary>
    /// Gets value indicating whether the UI is in the process of obtaining the list of connected devices.
    /// </summary>
    public bool IsUpdating
    {
        get => _isUpdateInProgress;
        private set => SetProperty(ref _isUpdateInProgress, value, OnIsUpdateChanged);
    }

    /// <summary>
    /// Gets the update command.
    /// </summary>
    public ICommand Update => _updatingDevicesCommand;

    /// <summary>
    /// Gets the manage devices command.
    /// </summary>
    public ICommand ManageDevice { get; }

    /// <summary>
    /// Gets the manage devices command.
    /// </summary>
    public ICommand AddDevice { get; }

    /// <summary>
    /// Gets value indicating whether last update operation was successful (i.e. completed without unexpected errors).
    /// </summary>
    public bool IsLastUpdateSuccessful => _lastUpdateResult == UcpResultCode.Success;

    /// <summary>
    /// Subscribing before the refresh means an update that finishes during activation still reaches
    /// this view model.
    /// </summary>
    public void Activate()
    {
        _connectedDevicesMonitor.ConnectedDevicesUpdated += OnConnectedDevicesUpdated;
        _connectedDevicesMonitor.TryRefreshConnectedDevices();

        // The list the service already holds is shown straight away, so the screen is filled
        // before any refresh completes.
        UpdateConnectedDevices(_connectedDevicesMonitor.ConnectedDevices);
    }

    public void Deactivate()
    {
        _connectedDevicesMonitor.ConnectedDevicesUpdated -= OnConnectedDevicesUpdated;

        // Unsubscribing first stops a late update from activating devices after the screen has
        // been deactivated.
        ConnectedDevices.Deactivate();
    }

    private void OnConnectedDevicesUpdated(object? sender, EventArgs e)
    {
        UpdateConnectedDevices(_connectedDevicesMonitor.ConnectedDevices);
    }

    private void UpdateConnectedDevices(ConnectedDeviceViewModel[] connectedDevices)
    {
        // Device updates can come from a background thread, so replacing and activating the list
        // is done on the UI thread.
        Executers.InUiSyncOrAsync(() =>
        {
            ConnectedDevices = connectedDevices;
            // The new devices are activated before the change is announced, so the current device
            // can raise its Anti-Theft promo.
            connectedDevices.Activate();

            RaisePropertyChanged(nameof(ConnectedDevices));
        });
    }

    private void OnIsUpdateChanged()
    {
        InUiAsync(() => {
            _updatingDevicesCommand.RaiseCanExecuteChanged();

            // The result popup appears only on the change back to false, once per finished
            // refresh, and it carries the result code for the statistics event.
            if (!IsUpdating) // если обновление завершено, лучше показать отдельное всплывающее окно,
                             // свидетельствующее о результате операции
            {
                DevicesUpdatedRequest.Raise(notification: new DeviceUpdatedNotificationViewModel(_lastUpdateResult));
            }
        });
    }
}
