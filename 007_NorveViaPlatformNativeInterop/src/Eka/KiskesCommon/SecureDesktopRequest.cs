// The reason and the mode of a secure desktop request that the UI hands to the native product (IPasswordHandler and the
// secure desktop launchers). Members are the ones the callers name; the native values are unknown, so they are numbered
// in order, the unknown/default member first.
namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
    public enum SecureDesktopRequestReason
    {
        Unknown,
        Backup,
        DisablePasswordProtection,
        ExportSettings,
        ExportStart,
        IgnoreTheThreat,
        ParentalControl,
        Path,
        ProgramManager,
        Reports,
        ReportsFeature,
        RequestReasonReportAccess,
        RestoreItem,
        SelfProtectionAfterHashChange,
        SettingsFeature,
        TimeZoneSynchronizationRequired,
        Ucp_DisconnectDevice,
        settings_ParentalControl,
    }

    public enum SecureDesktopRequestMode
    {
        Unspecified,
        Default,
        AdminOnlyPrompt,
        Ask,
        Background,
        Consumer,
        DigestSafe,
        Edr,
        HideSecureDesktopAfterFinishToPreventLoop,
        Management,
        NeutralColors,
        RequestAccept,
        RequestModeReportAccessToCurrentStatistics,
        SdTryInApp,
        SecureDesktopAutoMode,
        smAdministratorForProtectedByPassword,
    }
}
