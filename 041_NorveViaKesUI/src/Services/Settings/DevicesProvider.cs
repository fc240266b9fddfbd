/*
 * Keeps a locked in-memory cache of device descriptions, fed by device-state change events, and
 * hands out filtered copies of it. The constructor subscribes through a weak handler, then loads
 * the full list from the facade only when the options say the service will not resend connected
 * devices itself. Each event either rebuilds the cache from the facade, when removal is allowed
 * and a cached device has vanished, or merges the changed devices in place. After either path,
 * DevicesChanged is raised through the UI executer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Services.Settings;

/// <inheritdoc cref="IDevicesProvider" />
public sealed class DevicesProvider : IDevicesProvider
{
    private const string LogPrefix = "DeviceControl";
    private static readonly ComponentTracer Trace = ComponentTracer.Get(LogPrefix);

    private readonly DeviceStateEventsSubscription _deviceStateEvents;
    private readonly IDeviceControlOptionsProvider _deviceControlOptionsProvider;
    private readonly Lazy<IDeviceControlFacade> _deviceControlFacade;
    /// <summary>
    /// Guards every read and write of _devices, so GetDevices never copies a list that is being
    /// changed.
    /// </summary>
    private readonly object _syncRoot = new object();

    private readonly IList<DeviceInfo> _devices = new List<DeviceInfo>();

    /// <inheritdoc />
    public event Action DevicesChanged;


    /// <summary>
    ///     Initializes a new instance of the <see cref="DevicesProvider" /> class.
    /// </summary>
    public DevicesProvider(
        DeviceStateEventsSubscription deviceStateEvents,
        Lazy<IDeviceControlFacade> deviceControlFacade,
        IDeviceControlOptionsProvider deviceControlOptionsProvider)
    {
        _deviceStateEvents = deviceStateEvents.EnsureArgumentIsNotNull(nameof(deviceStateEvents));
        _deviceControlFacade = deviceControlFacade.EnsureArgumentIsNotNull(nameof(deviceControlFacade));
        _deviceControlOptionsProvider = deviceControlOptionsProvider.EnsureArgumentIsNotNull(nameof(deviceControlOptionsProvider));

        // Subscribing before the initial load means a change raised while that load runs is still
        // delivered.
        Subscribe(deviceStateEvents);

        // With DeviceControlOptionsProvider the flag is set, so the cache starts empty until the
        // first event delivers the connected devices.
        if (!DoesServiceSendConnectedEverDevicesAfterSubscription())
            UpdateDevicesList(_deviceControlFacade.Value.GetDevices(DevicesFilter.ShowReal));
    }

    /// <inheritdoc />
    public IList<DeviceInfo> GetDevices(DevicesFilter filter)
    {
        lock (_syncRoot)
        {
            // Copies are returned so callers can enumerate without holding the lock; any filter
            // other than ShowReal keeps only connected devices.
            return filter == DevicesFilter.ShowReal ? _devices.ToList() : _devices.Where(d => d.IsConnected).ToList();
        }
    }

    private void Subscribe(DeviceStateEventsSubscription deviceStateEvents)
    {
        // The second lambda is handed the wrapped handler so the wrapper can remove itself from
        // the event.
        deviceStateEvents.OnDevicesStatesChangedEvent += WeakEventHandler.Wrap<DeviceStateEvents.OnDevicesStatesChangedHandler>(
            UpdateDevicesList,
            eh => deviceStateEvents.OnDevicesStatesChangedEvent -= eh
        );
    }

    private void UpdateDevicesList(IList<DeviceInfo> devicesWithChangedState)
    {
        // On an empty list FirstOrDefault yields null, so the logged id is blank while the count
        // is zero.
        Trace.TraceInformation($"DevicesProvider: receive devices with changed state, first hId = {devicesWithChangedState.FirstOrDefault()?.HardwareId}, count = {devicesWithChangedState.Count}");

        UpdateDevicesSilently(devicesWithChangedState);
        RaiseDevicesChanged();
    }

    private void UpdateDevicesSilently(IList<DeviceInfo> devicesWithChangedState)
    {
        bool areServiceDevicesCanBeRemoved = CanServiceDevicesBeRemoved();

        if (areServiceDevicesCanBeRemoved)
        {
            var allDevices = _deviceControlFacade.Value.GetDevices(DevicesFilter.ShowReal);
            lock (_syncRoot)
            {
                // Only a cached device missing from the facade's list forces a rebuild. With cache
                // {A,B} and facade {A,C}, B is missing, so the cache becomes {A,C} and the changed
                // list is ignored.
                var excessDevice = _devices.FirstOrDefault(d1 => !allDevices.Any(d2 => AreSameDevices(d1, d2)));
                if (excessDevice != null)
                {
                    Trace.TraceInformation($"DevicesProvider: some devices are removed in facade, update cache. First removed device: {excessDevice.HardwareId}");
                    _devices.Clear();
                    _devices.AddRange(allDevices);
                    return;
                }
            }
        }

        lock (_syncRoot)
        {
            foreach (DeviceInfo changedDevice in devicesWithChangedState)
            {
                // Replacing at the found index keeps the cache order: [A,B,C] with changed B'
                // becomes [A,B',C]. An unseen device is appended instead.
                var deviceToReplace = _devices.FirstOrDefault(d => AreSameDevices(d, changedDevice));

                if (deviceToReplace != null)
                {
                    int index = _devices.IndexOf(deviceToReplace);
                    _devices.RemoveAt(index);
                    _devices.Insert(index, changedDevice);
                }
                else
                {
                    _devices.Add(changedDevice);
                }
            }
        }
    }

    private static bool AreSameDevices(DeviceInfo d, DeviceInfo changedDevice)
    {
        // Identity needs hardware id, serial number and device type all equal; a difference in any
        // one makes two distinct devices.
        return d.HardwareId == changedDevice.HardwareId && d.SerialNumber == changedDevice.SerialNumber && d.DeviceType == changedDevice.DeviceType;
    }

    private void RaiseDevicesChanged()
    {
        // No device list is passed, so handlers must read the cache through GetDevices.
        Executers.InUiAsync(() => DevicesChanged?.Invoke());
    }

    private bool DoesServiceSendConnectedEverDevicesAfterSubscription() => GetOptions().HasFlag(DeviceControlOptions.ServiceSendsConnectedEverDevicesAfterSubscription);

    private bool CanServiceDevicesBeRemoved() => GetOptions().HasFlag(DeviceControlOptions.ServiceDevicesCanBeRemoved);

    private DeviceControlOptions GetOptions()
    {
        // Options are read and logged on every call, so each event uses the provider's current
        // answer.
        var result = _deviceControlOptionsProvider.GetOptions();
        Trace.TraceInformation($"DevicesProvider: options: {result}");
        return result;
    }
}
