/*
 * Alert view model that asks the user to authorize an online storage. The authorize command finds
 * the storage named by the alert's request parameter and calls Authorize on it in a background
 * task. The close command only writes a trace line. Both commands are bound to the alert context
 * through AlertCommand.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages.Alerts;

public sealed class AuthorizeOnlineStorageViewModel : BaseAlertViewModel
{
    private static readonly ComponentTracer _tracer = ComponentTracer.Get("Backup");

    public AuthorizeOnlineStorageViewModel(IParameterizedAlertContext<AskAuthorizeOnlineStorageAction> parameterizedAlertContext,
                                           BackupStorageProvider storageProvider)
    {
        Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
        Guard.ArgumentIsNotNull(storageProvider, nameof(storageProvider));

        AskAuthorizeOnlineStorageAction askAction = parameterizedAlertContext.RequestParameter;

        // The lookup and the Authorize call run on a thread-pool task, so the command returns
        // without waiting for authorization.
        AuthorizeCommand = new AlertCommand(parameterizedAlertContext, () => System.Threading.Tasks.Task.Factory.StartNew(() =>
        {
            _tracer.TraceInformation($"Starting authorize sequence for storage {askAction.StorageGUID}");

            // Storage ids are compared case-insensitively; if none matches, nothing is authorized.
            Storage storage = storageProvider.GetStorages().FirstOrDefault(storage => storage.StorageId.Equals(askAction.StorageGUID, StringComparison.OrdinalIgnoreCase));

            storage?.Authorize();
        }));

        CloseCommand = new AlertCommand(parameterizedAlertContext, () => _tracer.TraceInformation("Close alert"));
    }

    public ICommand AuthorizeCommand { get; }
    public ICommand CloseCommand { get; }
}
