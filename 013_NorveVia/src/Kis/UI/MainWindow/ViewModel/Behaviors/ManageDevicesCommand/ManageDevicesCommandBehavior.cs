/*
 * Supplies a manage-devices command whose enabled state follows the UCP service. The command opens
 * the devices portal page and tags the request with the owning view model's runtime type name. It
 * is enabled when UCP connection is not allowed, or when the connection status is registered.
 * Changes in availability or status make the command re-announce its CanExecute, so bound buttons
 * update.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.MainWindow.ViewModel.Behaviors.ManageDevicesCommand;

public sealed class ManageDevicesCommandBehavior : IManageDevicesCommandBehavior
{
    private readonly NavigateCommand _manageDevicesCommand;

    public ManageDevicesCommandBehavior(BaseViewModel baseViewModel,
        UcpService ucpService,
        BrinenoPortalRedirector brinenoNavigator)
    {
        brinenoNavigator.ArgumentIsNotNull();
        SubscribeOnChanges(ucpService.EnsureArgumentIsNotNull());
        // The execute lambda calls GetType() when invoked, not at construction. Because
        // ShareLicenseNotificationViewModel passes this, a free notification sends
        // "FreeShareLicenseNotificationViewModel" as item. For the enabled check, with connection
        // allowed and status not registered the command is disabled; with connection disallowed it
        // is enabled whatever the status.
        _manageDevicesCommand = new NavigateCommand(
            () => brinenoNavigator.ProtectDevices(item: baseViewModel.GetType().Name),
            () => !ucpService.IsConnectionAllowed || ucpService.UcpConnectionStatus.IsRegistered());
    }

    public ICommand ManageDevicesCommand => _manageDevicesCommand;

    /// <summary>
    /// Both events are subscribed through WeakEventHandler.Wrap. Each call is given a delegate that
    /// removes the handler from the service event.
    /// </summary>
    private void SubscribeOnChanges(UcpService ucpSevice)
    {
        ucpSevice.ConnectAvailabilityChanged +=
            WeakEventHandler.Wrap(OnConnectionAvailabilityChanged, h => ucpSevice.ConnectAvailabilityChanged -= h);
        ucpSevice.ConnectionStatusChanged +=
            WeakEventHandler.Wrap<DataEventHandler<UcpConnectionStatus>>(OnConnectionStatusChanged, h => ucpSevice.ConnectionStatusChanged -= h);
    }

    /// <summary>
    /// Availability and status feed the CanExecute predicate, so either change only needs a
    /// re-query, not new state.
    /// </summary>
    private void OnConnectionAvailabilityChanged(object sender, EventArgs a)
    {
        _manageDevicesCommand.RaiseIsExternalChanged();
    }

    private void OnConnectionStatusChanged(object sender, DataEventArgs<UcpConnectionStatus> a)
    {
        _manageDevicesCommand.RaiseIsExternalChanged();
    }
}
