/*
 * Pairs a network's HdpNetworkState value with its connection media.
 */
namespace NorveVia.Kis.UI.Services.Hdp
{
    public interface IHdpNetworkState
    {
        HdpNetworkState State { get; }
        HdpConnectionMedia Connection { get; }
    }
}
