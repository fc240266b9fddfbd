/*
 * An HDP issue carrying a device name, an open-port count and flag.
 */
using NorveVia.Platform.UI.Shell.Services.Hdp;

namespace NorveVia.Kis.UI.Services.Hdp
{
    public interface IOpenPortsIssues : IHdpIssue
    {
        string DeviceName { get; }
        int ActiveOpenPortsQuantity { get; }
        bool HasOpenPortsIssues { get; }
    }
}
