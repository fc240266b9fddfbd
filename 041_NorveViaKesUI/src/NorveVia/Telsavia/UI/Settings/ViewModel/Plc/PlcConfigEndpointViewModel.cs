/*
 * Builds a read-only row for one endpoint from either a PlcConfig or a PlcRecord. Address, port,
 * rack and slot come from the endpoint. Host address, VD address, the data-block flag and the
 * timeout come from the owning config's Settings, so every endpoint of one config shows the same
 * values for these.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using PlcRecord = NorveVia.Platform.NativeInterop.Eka.PlcChecker.PlcRecord;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public class PlcConfigEndpointViewModel
{
    public PlcConfigEndpointViewModel(PlcConfig plcCheckerConfig, PlcEndpoint endpoint)
    {
        Id = plcCheckerConfig.Id;
        IPAddress = endpoint.IpAddress;
        Port = endpoint.PortNumber;
        RackNumber = endpoint.RackNumber;
        SlotNumber = endpoint.SlotNumber;
        HostIP = plcCheckerConfig.Settings.HostIpAddress;
        HostVd = plcCheckerConfig.Settings.HostVdAddress;
        ReadDbDataBlocks = plcCheckerConfig.Settings.ReadDbDataBlocks;
        // The timeout is stored in milliseconds and shown as fractional seconds: 2 500 ms becomes
        // 2.5.
        TimeoutInSeconds = TimeSpan.FromMilliseconds(plcCheckerConfig.Settings.ConnectionTimeout)
            .TotalSeconds;
    }

    public PlcConfigEndpointViewModel(PlcRecord plcRecordConfig, Platform.NativeInterop.Eka.PlcChecker.PlcEndpoint endpoint)
    {
        // The record's Id is turned into a string so both constructors expose the same Id type.
        Id = plcRecordConfig.Id.ToString();
        IPAddress = endpoint.IpAddress;
        Port = endpoint.PortNumber;
        RackNumber = endpoint.RackNumber;
        SlotNumber = endpoint.SlotNumber;
        HostIP = plcRecordConfig.Settings.HostIpAddress;
        HostVd = plcRecordConfig.Settings.HostVdAddress;
        ReadDbDataBlocks = plcRecordConfig.Settings.ReadDbDataBlocks;
        TimeoutInSeconds = TimeSpan.FromMilliseconds(plcRecordConfig.Settings.ConnectionTimeout)
            .TotalSeconds;
    }

    public string Id { get; }
    public string IPAddress { get; }
    public ushort Port { get; }
    public byte RackNumber { get; }
    public byte SlotNumber { get; }
    public string HostIP { get; }
    public ushort HostVd { get; }
    public bool ReadDbDataBlocks { get; }
    public double TimeoutInSeconds { get; }
}
