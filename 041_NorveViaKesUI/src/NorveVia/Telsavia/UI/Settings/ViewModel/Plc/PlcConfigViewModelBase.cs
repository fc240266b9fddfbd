/*
 * Base for PLC list items. Type, description and the endpoint rows are set at initialization. Id,
 * address, port, rack, slot, host settings and timeout are all read from the first endpoint row.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.Platform.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public abstract class PlcConfigViewModelBase : CheckableListItemBase
{
    public PlcType PlcType
    {
        get;
        protected init;
    }
    public string Description
    {
        get;
        protected init;
    }
    /// <summary>
    /// This and the shortcuts below depend on Endpoints holding at least one row. An empty list
    /// makes them throw.
    /// </summary>
    public double TimeoutInSeconds => Endpoints[0].TimeoutInSeconds;
    public IList<PlcConfigEndpointViewModel> Endpoints
    {
        get;
        protected init;
    }
    public string Id => Endpoints[0].Id;
    public string IPAddress => Endpoints[0].IPAddress;
    public ushort Port => Endpoints[0].Port;
    public byte RackNumber => Endpoints[0].RackNumber;
    public byte SlotNumber => Endpoints[0].SlotNumber;
    public string HostIP => Endpoints[0].HostIP;
    public ushort HostVd => Endpoints[0].HostVd;
    public bool ReadDbDataBlocks => Endpoints[0].ReadDbDataBlocks;
}
