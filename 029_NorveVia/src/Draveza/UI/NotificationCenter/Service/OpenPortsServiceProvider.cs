/*
 * Maps IgnoreOpenPorts and DoNotIgnoreOpenPorts to delegates that forward the notification's
 * network id and device id to the open-ports scanner service. Other ids give null, and the
 * web-browser flag is false.
 */
using System;
using NorveVia.Kis.UI.Services.OpenPortsScanner;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service;

public sealed class OpenPortsServiceProvider : ICommandsProvider
{
    public OpenPortsServiceProvider(OpenPortsScannerServices openPortsScannerService)
    {
        openPortsScannerService.EnsureArgumentIsNotNull();
        _openPortsScannerService = openPortsScannerService;
    }

    public Action? GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
    {
        isWebBrowserAction = false;

        return actionId switch
        {
            ActionId.IgnoreOpenPorts => () =>
            {
                // The payload is read inside the delegate, so it is fetched on each invocation
                // rather than at resolution, unlike ComponentCommandsProvider, which reads it up
                // front.
                var data = notification.GetData<OpenPortsData>();
                _openPortsScannerService.IgnoreOpenPorts(data.NetworkId, data.DeviceId);
            }
            ,
            ActionId.DoNotIgnoreOpenPorts =>
                () =>
                {
                    var data = notification.GetData<OpenPortsData>();
                    _openPortsScannerService.DoNotIgnoreOpenPorts(data.NetworkId, data.DeviceId);
                }
            ,
            _ => null,
        };
    }

    private readonly OpenPortsScannerServices _openPortsScannerService;
}
