/*
 * Edits the first endpoint of a PlcConfig in place. Each change raises its property notification
 * and then calls ModelChangedCallBack, so the owning editor can re-check and track the model.
 * Subclasses add type-specific fields through UpdateEndpoint or their own setters.
 */
using System;
using System.Linq.Expressions;
using System.Net;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.Platform.UI.Services.Network;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public class PlcConnectionSettingsViewModel : BindableViewModel<PlcConfig>
{
    public PlcConnectionSettingsViewModel(PlcConfig plcConfig, Action modelChangedCallBack)
    {
        PlcConfig = plcConfig;
        ModelChangedCallBack = modelChangedCallBack;
    }

    public virtual string IPAddress
    {
        get => PlcEndpoint.IpAddress;
        set
        {
            if (value != PlcEndpoint.IpAddress)
            {
                // An address that does not parse is still stored, but it is flagged through
                // IsIPInvalid so that IsValid turns false.
                IsIPInvalid = !value.TryParseIpAddress(out _);

                PlcEndpoint.IpAddress = value;
                RaisePropertyChanged(nameof(IsIPInvalid));
                RaisePropertyChanged(nameof(IPAddress));
                ModelChangedCallBack();
            }
        }
    }

    public virtual ushort PortNumber
    {
        get => PlcEndpoint.PortNumber;
        set
        {
            if (value != PlcEndpoint.PortNumber)
            {
                UpdateEndpoint(e =>
                {
                    e.PortNumber = value;
                }, nameof(PortNumber));
            }
        }
    }

    /// <summary>
    /// Starts as false and is recomputed only when IPAddress is set to a different value.
    /// </summary>
    public bool IsIPInvalid { get; private set; }

    /// <summary>
    /// Needs a non-blank address that also parsed on its last edit.
    /// </summary>
    public virtual bool IsValid => IPAddress.IsNotNullOrWhiteSpace() && !IsIPInvalid;
    /// <summary>
    /// Always the first endpoint, so the config must contain at least one endpoint.
    /// </summary>
    protected PlcEndpoint PlcEndpoint => PlcConfig.Endpoints[0];
    protected Action ModelChangedCallBack { get; }
    protected PlcConfig PlcConfig { get; }
    protected override PlcConfig Model => PlcConfig;

    protected override ComponentTracer Tracer => ComponentTracer.Get(TraceComponents.PlcTask);

    /// <summary>
    /// Order matters: the endpoint is changed first, then listeners are notified, then the owner is
    /// told, so both see the updated endpoint.
    /// </summary>
    protected void UpdateEndpoint(Action<PlcEndpoint> endpointUpdateAction, string propertyName)
    {
        endpointUpdateAction(PlcEndpoint);
        RaisePropertyChanged(propertyName);
        ModelChangedCallBack();
    }
}
