/*
 * Extends IHdpIssue with an active open-port count and an issues flag.
 */
namespace NorveVia.Platform.UI.Shell.Services.Hdp;

public interface IOpenPortsIssues : IHdpIssue
{
    int ActiveOpenPortsQuantity { get; }

    bool HasOpenPortsIssues { get; }
}
