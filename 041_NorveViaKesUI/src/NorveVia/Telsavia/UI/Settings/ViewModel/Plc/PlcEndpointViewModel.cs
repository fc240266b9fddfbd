/*
 * Wraps a PlcEndpoint for display. Equality and hash code are both delegated to the endpoint, so
 * two view models over equal endpoints compare equal and collide in hash-based collections.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public sealed class PlcEndpointViewModel : ViewModelBase
{
    public PlcEndpointViewModel(PlcEndpoint endpoint)
    {
        Endpoint = endpoint;
    }

    /// <summary>
    /// Builds a new endpoint from the given values, so this view model does not share an endpoint
    /// with any config.
    /// </summary>
    public PlcEndpointViewModel(string ipAddr, ushort port, byte rack, byte slot)
        : this(new PlcEndpoint { IpAddress = ipAddr, PortNumber = port, RackNumber = rack, SlotNumber = slot })
    {
    }

    public string IPAddress => Endpoint.IpAddress;

    public byte RackNumber => Endpoint.RackNumber;

    public byte SlotNumber => Endpoint.SlotNumber;

    public ushort Port => Endpoint.PortNumber;

    public PlcEndpoint Endpoint { get; }

    public override bool Equals(object obj)
    {
        var pe = obj as PlcEndpointViewModel;
        // A null argument or a different type gives false instead of throwing.
        return pe != null && Endpoint.Equals(pe.Endpoint);
    }

    public override int GetHashCode() => Endpoint.GetHashCode();
}
