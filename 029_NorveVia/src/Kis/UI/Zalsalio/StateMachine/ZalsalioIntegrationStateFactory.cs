/*
 * Holds one shared state object for each integration status, built once in a static table and
 * handed out through the single Instance. ZalsalioIntegrationStateFlyweight calls GetState to turn
 * a state's user-interaction target into the next state, so the table also defines the user-driven
 * transitions: NotDownloaded leads to StartDownloading, and DownloadError returns to
 * StartDownloading. The nested classes add the automatic steps: cancelling a download, starting a
 * download, or starting the installer when an installer path exists and downloading otherwise.
 */
namespace NorveVia.Kis.UI.Zalsalio.StateMachine;

using System.Collections.Generic;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Prism.StateMachine;
using ZalsalioIntegrationStateFlyweightMap = System.Collections.Generic.IReadOnlyDictionary<NorveVia.Kis.UI.Zalsalio.Services.ZalsalioIntegrationStatus, NorveVia.Kis.UI.Zalsalio.StateMachine.ZalsalioIntegrationStateFlyweight>;

internal sealed class ZalsalioIntegrationStateFactory
{
    /// <summary>
    /// Together with the private constructor, this is the only instance; the state table is static,
    /// so the instance itself carries no data.
    /// </summary>
    public static readonly ZalsalioIntegrationStateFactory Instance = new();

    /// <summary>
    /// Each entry's status argument matches its key. The objects are shared by every caller of
    /// GetState, and the shown state classes keep only their constructor values. Installing,
    /// Installed and OsNotSupported have no user-interaction target, and
    /// ErrorStateDueToNeedToUpdateCode has no entry at all.
    /// </summary>
    private static readonly ZalsalioIntegrationStateFlyweightMap _statusToStateMap = new Dictionary<ZalsalioIntegrationStatus, ZalsalioIntegrationStateFlyweight>
    {
        {
            ZalsalioIntegrationStatus.LegacyInstalled, new AutomaticActionEmptyErrorFreeZalsalioIntegrationState(
                    ZalsalioIntegrationStatus.LegacyInstalled,
                    ZalsalioIntegrationStatus.StartDownloading)
        },

        {
            ZalsalioIntegrationStatus.NotDownloaded, new AutomaticActionEmptyErrorFreeZalsalioIntegrationState(
                                                    ZalsalioIntegrationStatus.NotDownloaded,
                                                     ZalsalioIntegrationStatus.StartDownloading)
        },

        {
            ZalsalioIntegrationStatus.StartDownloading, new ZalsalioStartDownloadingZalsalioIntegrationState()
        },

        {
            ZalsalioIntegrationStatus.NotInstalled, new AutomaticActionEmptyErrorFreeZalsalioIntegrationState(
                                                    ZalsalioIntegrationStatus.NotInstalled,
                                                    ZalsalioIntegrationStatus.StartInstalling)
        },

        {
            ZalsalioIntegrationStatus.StartInstalling, new ZalsalioStartInstallingIntegrationState()
        },

        {
            ZalsalioIntegrationStatus.Downloading, new AutomaticActionEmptyErrorFreeZalsalioIntegrationState(
                                                    ZalsalioIntegrationStatus.Downloading,
                                                    ZalsalioIntegrationStatus.DownloadCancelled)
        },

        {
            ZalsalioIntegrationStatus.DownloadCancelled, new DownloadCancelledZalsalioIntegrationState()
        },

        {
            ZalsalioIntegrationStatus.DownloadError, new ErrorZalsalioIntegrationState(ZalsalioIntegrationStatus.DownloadError, ZalsalioInstallationError.DownloadFailure, ZalsalioIntegrationStatus.StartDownloading)
        },

        {
            ZalsalioIntegrationStatus.Installing, new AutomaticActionEmptyErrorFreeZalsalioIntegrationState(ZalsalioIntegrationStatus.Installing)
        },

        {
            ZalsalioIntegrationStatus.InstallError, new ErrorZalsalioIntegrationState(ZalsalioIntegrationStatus.InstallError, ZalsalioInstallationError.InstallerFailure, ZalsalioIntegrationStatus.StartInstalling)
        },

        {
            ZalsalioIntegrationStatus.Installed, new AutomaticActionEmptyErrorFreeZalsalioIntegrationState(
                                                ZalsalioIntegrationStatus.Installed)
        },

        {
            ZalsalioIntegrationStatus.OsNotSupported, new AutomaticActionEmptyErrorFreeZalsalioIntegrationState(
                                                    ZalsalioIntegrationStatus.OsNotSupported)
        },
    };
    private ZalsalioIntegrationStateFactory()
    {
    }

    /// <summary>
    /// A known status returns the same shared object on every call.
    /// </summary>
    public ZalsalioIntegrationStateFlyweight GetState(ZalsalioIntegrationStatus status)
    {
        if (_statusToStateMap.TryGetValue(status, out var stateFlyweight))
        {
            return stateFlyweight;
        }

        Guard.Fail($"Unknown status {status}. Please add it to the {nameof(ZalsalioIntegrationStateFactory)}");
        // The fallback is a fresh object on each call rather than a shared one, with no error and
        // no user-interaction target.
        return new AutomaticActionEmptyErrorFreeZalsalioIntegrationState(ZalsalioIntegrationStatus.ErrorStateDueToNeedToUpdateCode);
    }

    /// <summary>
    /// Adds no behaviour of its own: it carries the error reported for the status and the status to
    /// retry on user interaction. For example, InstallError with InstallerFailure retries through
    /// StartInstalling.
    /// </summary>
    private sealed class ErrorZalsalioIntegrationState(ZalsalioIntegrationStatus state, ZalsalioInstallationError defaultError, ZalsalioIntegrationStatus onUserInteraction)
            : ZalsalioIntegrationStateFlyweight(state, defaultError, onUserInteraction)
    {
    }

    /// <summary>
    /// Fixed to DownloadCancelled, with DownloadFailure as its default error; user interaction
    /// restarts the flow through StartDownloading.
    /// </summary>
    private sealed class DownloadCancelledZalsalioIntegrationState() : ZalsalioIntegrationStateFlyweight(ZalsalioIntegrationStatus.DownloadCancelled, ZalsalioInstallationError.DownloadFailure, ZalsalioIntegrationStatus.StartDownloading)
    {
        public override void AutomaticActionStep(ZalsalioIntegrationStatusStateMachine stateMachine, IZalsalioIntegrationService integrationService)
        {
            // A failed cancel is only logged; either way the step returns without driving the
            // state machine.
            var resultCode = integrationService.CancelDownload();
            if (!resultCode)
            {
                ZalsalioState.Tracer.TraceInformation("Could not cancell the download of ZALSALIO.");

                return;
            }

            ZalsalioState.Tracer.TraceInformation("The download of ZALSALIO is cancelled.");
        }
    }

    /// <summary>
    /// Used for statuses that have no automatic step of their own and no default error; the
    /// user-interaction target is optional.
    /// </summary>
    private sealed class AutomaticActionEmptyErrorFreeZalsalioIntegrationState(
        ZalsalioIntegrationStatus state,
        ZalsalioIntegrationStatus? onUserInteraction = null)
        : ZalsalioIntegrationStateFlyweight(state, null, onUserInteraction)
    {
    }

    /// <summary>
    /// Starts the download; the result code is only logged, and no transition is made here.
    /// </summary>
    private sealed class ZalsalioStartDownloadingZalsalioIntegrationState() : ZalsalioIntegrationStateFlyweight(ZalsalioIntegrationStatus.StartDownloading, null, null)
    {
        public override void AutomaticActionStep(ZalsalioIntegrationStatusStateMachine stateMachine, IZalsalioIntegrationService integrationService)
        {
            var resultCode = integrationService.StartDownload();

            ZalsalioState.Tracer.TraceInformation($"Downloading of ZALSALIO has been started with code {resultCode}.");
        }
    }

    private sealed class ZalsalioStartInstallingIntegrationState() : ZalsalioIntegrationStateFlyweight(ZalsalioIntegrationStatus.StartInstalling, null, null)
    {
        public override void AutomaticActionStep(ZalsalioIntegrationStatusStateMachine stateMachine, IZalsalioIntegrationService integrationService)
        {
            // A non-blank installer path hands off to the state machine's installer start; a null,
            // empty or whitespace path falls back to starting a download. IntegrationConverter
            // accepts any non-empty path, but here a whitespace-only path counts as missing.
            if (integrationService.GetZalsalioInstallerPath().IsNotNullOrWhiteSpace())
            {
                stateMachine.StartInstaller();

                return;
            }

            var resultCode = integrationService.StartDownload();

            ZalsalioState.Tracer.TraceInformation($"Downloading of ZALSALIO has been started with code {resultCode}.");
        }
    }
}
