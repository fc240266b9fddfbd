/*
 * Internal state machine contract: events push status with an installation error and download
 * progress, and matching getters pull them.
 */
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.UI.Core.Events;

namespace NorveVia.Kis.UI.Zalsalio.StateMachine;

internal interface IZalsalioIntegrationStateMachine
{
    event DataEventHandler<(ZalsalioIntegrationStatus State, ZalsalioInstallationError InstallationError)> StateChanged;

    event DataEventHandler<(ulong DownloadedSize, ulong TotalSize, uint DownloadProgress)> DownloadProgressChanged;

    (ZalsalioIntegrationStatus State, ZalsalioInstallationError InstallationError) GetState();

    /// <summary>
    /// Try pattern: the bool tells whether the out tuple holds progress.
    /// </summary>
    bool TryGetDownloadProgress(out (ulong DownloadedSize, ulong TotalSize, uint DownloadProgress) downloadProgress);

    /// <summary>
    /// Returns a state machine, so callers should keep using the returned instance rather than
    /// assume it is this one.
    /// </summary>
    IZalsalioIntegrationStateMachine OnUserInteraction();
}
