/*
 * Describes one network: name, ids, connection media, connected and home flags, plus a check
 * taking a mesh id.
 */
namespace NorveVia.Kis.UI.Services.Hdp
{
    public interface IHdpNetworkInfo
    {
        string NetworkName { get; }
        string NetworkId { get; }
        string MeshId { get; }
        bool IsConnected { get; }
        bool IsHomeNetwork { get; }
        HdpConnectionMedia Connection { get; }
        bool IsCurrentNetwork(string meshId);
    }
}
