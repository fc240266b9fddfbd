/*
 * Translates three kinds of input into ZalsalioIntegrationStatus values: installation errors
 * through a fixed table, native result codes into errors, and installation states through a table
 * plus OS and installer-path checks. An unknown error or state hits a Guard call and falls back to
 * ErrorStateDueToNeedToUpdateCode. The only instance state is the integration service, used solely
 * to read the installer path.
 */
namespace NorveVia.Kis.UI.Zalsalio.StateMachine;

using System.Collections.Generic;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.SystemInfo;

/// <summary>
/// Turns installation errors, native result codes and installation states into ZalsalioIntegrationStatus
/// values for the state machine.
/// </summary>
internal sealed class IntegrationConverter
{
    /// <summary>
    /// Only the two failure errors are mapped; NoError and any other value take the Guard.Fail path
    /// in GetStatus.
    /// </summary>
    private static readonly IReadOnlyDictionary<ZalsalioInstallationError, ZalsalioIntegrationStatus> _errorsToStatus = new
        Dictionary<ZalsalioInstallationError, ZalsalioIntegrationStatus>
        {
            { ZalsalioInstallationError.DownloadFailure, ZalsalioIntegrationStatus.DownloadError },
            { ZalsalioInstallationError.InstallerFailure, ZalsalioIntegrationStatus.InstallError },
        };

    /// <summary>
    /// Baseline status per installation state. For the four states named in the switch in
    /// GetIntegrationStatus, this value is used only by the assertion that the state is known; the
    /// legacy and V2 states return it directly.
    /// </summary>
    private static readonly IReadOnlyDictionary<ZalsalioInstallationState, ZalsalioIntegrationStatus> _statuses = new Dictionary<ZalsalioInstallationState, ZalsalioIntegrationStatus>
    {
        //Zalsalio is already installed on the PC.
        { ZalsalioInstallationState.OldKavVersionIsInstalled, ZalsalioIntegrationStatus.Installed },

        { ZalsalioInstallationState.LegacyZalsalioIsInstalled, ZalsalioIntegrationStatus.LegacyInstalled },

        { ZalsalioInstallationState.LegacyZalsalioIsInstalledV2, ZalsalioIntegrationStatus.LegacyInstalled },

        // Zalsalio is already installed on the PC map V2.
        { ZalsalioInstallationState.OldKavVersionIsInstalledV2, ZalsalioIntegrationStatus.Installed },

        { ZalsalioInstallationState.ZalsalioIsInstallingOrDownloading, ZalsalioIntegrationStatus.Downloading },

        { ZalsalioInstallationState.ZalsalioIsNotDownloaded, ZalsalioIntegrationStatus.NotDownloaded},

        { ZalsalioInstallationState.ZalsalioIsNotInstalled, ZalsalioIntegrationStatus.NotInstalled},
    };

    private static readonly ComponentTracer Tracer = ComponentTracer.Get("ZalsalioInstallation");

    private readonly IZalsalioIntegrationService _internalService;

    public IntegrationConverter(IZalsalioIntegrationService service)
    {
        // The guard checks the service before it is stored, and GetIntegrationStatus then calls it
        // without a null test.
        _internalService = Guard.EnsureArgumentIsNotNull(service);
    }

    /// <summary>
    /// Example: InstallerFailure gives InstallError, while NoError has no entry and goes to
    /// Guard.Fail.
    /// </summary>
    public ZalsalioIntegrationStatus GetStatus(ZalsalioInstallationError error)
    {
        Tracer.TraceDebug($"Trying convert error={error} to status...");
        if (_errorsToStatus.TryGetValue(error, out var resultStatus))
        {
            Tracer.TraceDebug($"Error={error} is valid and has been converted to status={resultStatus}");
            return resultStatus;
        }

        // If the guard lets execution continue, callers get ErrorStateDueToNeedToUpdateCode, which
        // has no entry in ZalsalioIntegrationStateFactory.
        Guard.Fail($"Error {error} is new to {nameof(IntegrationConverter)}.");

        return ZalsalioIntegrationStatus.ErrorStateDueToNeedToUpdateCode;
    }

    public ZalsalioInstallationError GetError(ResultCode resultCode)
    {
        Tracer.TraceDebug($"Trying convert resultCode={resultCode} to error...");
        // The mapping is binary: sOk gives NoError and every other code gives InstallerFailure, so
        // this method never yields DownloadFailure.
        var result = (resultCode == ResultCode.sOk ? ZalsalioInstallationError.NoError : ZalsalioInstallationError.InstallerFailure);

        Tracer.TraceDebug($"ResultCode={resultCode} has been converted to error={result}");
        return result;
    }

    public ZalsalioIntegrationStatus GetIntegrationStatus(ZalsalioInstallationState zalsalioInstallationState)
    {
        Tracer.TraceDebug($"Trying convert installation state = {zalsalioInstallationState} to status...");
        // The OS check comes first, so on older systems the installer path is not read and the
        // state is not validated; every state then gives OsNotSupported.
        if (!OperatingSystemInfo.IsWin7OrHigher)
        {
            Tracer.TraceInformation($"Daldario Password Manager does not support the current OS neither of installation state {zalsalioInstallationState}. " +
                $"Returns {ZalsalioIntegrationStatus.OsNotSupported}");

            return ZalsalioIntegrationStatus.OsNotSupported;
        }

        Tracer.TraceDebug($"Validating installation state {zalsalioInstallationState}");
        // A null or empty path counts as missing, and a whitespace-only path counts as present.
        // Only ZalsalioIsInstallingOrDownloading and ZalsalioIsNotDownloaded read this value.
        var isInstallerPathValid = !string.IsNullOrEmpty(_internalService.GetZalsalioInstallerPath());

        // An unmapped state defaults to ErrorStateDueToNeedToUpdateCode, which the assert below
        // flags; if execution continues, the switch's default arm returns that value.
        var initialStatus = _statuses.GetValueOrDefault(zalsalioInstallationState, ZalsalioIntegrationStatus.ErrorStateDueToNeedToUpdateCode);
        // The switch then overrides four states. For example, ZalsalioIsNotDownloaded gives
        // NotDownloaded when a path exists and StartDownloading when the path is empty;
        // ZalsalioIsInstallingOrDownloading gives NotInstalled or StartInstalling in the same way;
        // and ZalsalioIsNotInstalled always gives StartInstalling.
        Guard.Assert(initialStatus != ZalsalioIntegrationStatus.ErrorStateDueToNeedToUpdateCode, $"Please update the {nameof(IntegrationConverter)} for the new {nameof(ZalsalioInstallationState)} {zalsalioInstallationState}.");

        // States not named below keep the table value. For example, LegacyZalsalioIsInstalledV2 gives
        // LegacyInstalled.
        ZalsalioIntegrationStatus resultInstallationStatus = zalsalioInstallationState switch
        {
            ZalsalioInstallationState.OldKavVersionIsInstalled => ZalsalioIntegrationStatus.Installed,
            ZalsalioInstallationState.ZalsalioIsInstallingOrDownloading => isInstallerPathValid ? ZalsalioIntegrationStatus.NotInstalled : ZalsalioIntegrationStatus.StartInstalling,
            ZalsalioInstallationState.ZalsalioIsNotDownloaded => isInstallerPathValid ? ZalsalioIntegrationStatus.NotDownloaded : ZalsalioIntegrationStatus.StartDownloading,
            ZalsalioInstallationState.ZalsalioIsNotInstalled => ZalsalioIntegrationStatus.StartInstalling,
            _ => initialStatus,
        };

        Tracer.TraceInformation($"The state {zalsalioInstallationState} is valid and is converted to {resultInstallationStatus}");
        return resultInstallationStatus;
    }
}
