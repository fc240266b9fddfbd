/*
 * Records usage statistics for user alerts. Each public method takes the action object behind an
 * alert and the RequestResult the user chose, checks its arguments with Guard, and in most cases
 * makes exactly one SendAlertEvent call on _statisticsSender, which the base class holds. Methods
 * that take a CancelableAskAction first read its NestedAskAction, check its runtime type and cast
 * it; some then hand off to the matching non-cancelable method so both paths report the same way.
 * The task identifier is usually the action's TaskType, but some alerts use a fixed profile name
 * from ProfileNameConverter. The danger value is either the action's DetectDanger or a literal 0.
 */
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.Kis.UI.Services;

/// <summary>
/// The only state is the inherited _statisticsSender, so every method here sends through the same
/// handler and no method depends on another having been called first.
/// </summary>
public sealed class ProductUiStatisticsSender : ProductUiStatisticsSenderBase
{
    /// <summary>
    /// The argument goes to the base constructor before the Guard call in the body runs, because a
    /// base(...) initializer always runs ahead of the constructor body.
    /// </summary>
    public ProductUiStatisticsSender(UIStatisticsHandler statisticsSender) : base(statisticsSender)
    {
        Guard.ArgumentIsNotNull(statisticsSender);
    }

    /// <summary>
    /// Unwraps a cancelable alert whose nested action must be an AskObjectAction, then reports it
    /// through ProcessDisinfectRequest.
    /// </summary>
    public void ProcessCancelableDisinfectRequest(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        // The cast on the next line depends on this type check, which runs before the nested
        // action is converted.
        Guard.ArgumentIsInstanceOfType<AskObjectAction>(cancelableAskObjectAction.NestedAskAction);
        // Handing off to ProcessDisinfectRequest null-checks the nested action again and gives it
        // the same identifier and danger value as a direct disinfect request.
        ProcessDisinfectRequest((AskObjectAction) cancelableAskObjectAction.NestedAskAction, result);
    }

    public void ProcessDisinfectRequest(
        AskObjectAction askObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(askObjectAction);
        // The arguments are, in order, the task identifier, the user's result, the danger value
        // and the action itself; the other methods follow this order with different sources for
        // the first and third values.
        _statisticsSender.SendAlertEvent(askObjectAction.TaskType, result, askObjectAction.DetectDanger, askObjectAction);
    }

    public void ProcessDatabasesObsoleteAlert(AskGuiAction askGuiAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(askGuiAction);
        _statisticsSender.SendAlertEvent(askGuiAction.TaskType, result, askGuiAction.DetectDanger, askGuiAction);
    }

    /// <summary>
    /// A switched-KSN alert does not supply its own task identifier: the event always uses the
    /// ProfileNameProdmodePackage name, turned into a string by ProfileNameConverter, with a danger
    /// value of 0.
    /// </summary>
    public void ProcessSwitchedKsnAlert(AskSwitchedKSNSegment askGuiAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(askGuiAction);
        _statisticsSender.SendAlertEvent(ProfileNameConverter.NativeNameToString(ProfileName.ProfileNameProdmodePackage), result, 0, askGuiAction);
    }

    public void ProcessCancelableSwitchedKsnAlert(CancelableAskAction cancelableAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        Guard.ArgumentIsInstanceOfType<AskSwitchedKSNSegment>(cancelableAskAction.NestedAskAction);
        var nestedAskAction = (AskSwitchedKSNSegment) cancelableAskAction.NestedAskAction;
        // This uses the same fixed profile name and danger value as ProcessSwitchedKsnAlert, so
        // cancelable and plain KSN alerts produce matching events.
        _statisticsSender.SendAlertEvent(ProfileNameConverter.NativeNameToString(ProfileName.ProfileNameProdmodePackage), result, 0, nestedAskAction);
    }

    public void ProcessTimeZoneChangedAlert(TimeZoneChangeAction askAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(askAction);
        _statisticsSender.SendAlertEvent(askAction.TaskType, result, askAction.DetectDanger, askAction);
    }

    public void ProcessDatabasesObsoletePaidInternetAlert(AskGuiAction askGuiAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(askGuiAction);
        _statisticsSender.SendAlertEvent(askGuiAction.TaskType, result, askGuiAction.DetectDanger, askGuiAction);
    }

    public void ProcessTrafficMonitorAskAction(SslCertificateAskAction sslCertificateAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(sslCertificateAskAction);
        // Certificate prompts always report a danger value of 0, not a value read from the action.
        _statisticsSender.SendAlertEvent(sslCertificateAskAction.TaskType, result, 0, sslCertificateAskAction);
    }

    public void ProcessUcpRegistrationRequest(AskGuiAction askGuiAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(askGuiAction);
        _statisticsSender.SendAlertEvent(askGuiAction.TaskType, result, askGuiAction.DetectDanger, askGuiAction);
    }

    public void ProcessNewNetworkRequest(AskActionNewZone askActionNewZone, RequestResult result)
    {
        Guard.ArgumentIsNotNull(askActionNewZone);
        _statisticsSender.SendAlertEvent(askActionNewZone.TaskType, result, askActionNewZone.DetectDanger, askActionNewZone);
    }

    public void ProcessLicenseRequest(
        AskLicenseGuiAction askLicenseGuiAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(askLicenseGuiAction);
        _statisticsSender.SendAlertEvent(askLicenseGuiAction.TaskType, result, askLicenseGuiAction.DetectDanger, askLicenseGuiAction);
    }

    public void ProcessCancelableLicenseRequest(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        // After the type check, ProcessLicenseRequest null-checks the cast action and reports it
        // exactly as a direct license request would be reported.
        Guard.ArgumentIsInstanceOfType<AskLicenseGuiAction>(cancelableAskObjectAction.NestedAskAction);
        ProcessLicenseRequest((AskLicenseGuiAction) cancelableAskObjectAction.NestedAskAction, result);
    }

    public void ProcessUnsecureWiFiPasswordRequest(
        PrDenyPasswordTransferAskAction askAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(askAction);
        // The password-transfer prompt takes its identifier from its own TaskType but always
        // reports a danger value of 0.
        _statisticsSender.SendAlertEvent(askAction.TaskType, result, 0, askAction);
    }

    public void ProcessOutOfStorageSpaceRequest(
        AskOutOfSpaceStorageAction outOfSpaceAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(outOfSpaceAction);
        // Both storage alerts, this one and the authorization request below, share the
        // ProfileCloudManager name as their identifier but still pass the action's own
        // DetectDanger.
        _statisticsSender.SendAlertEvent(ProfileNameConverter.NativeNameToString(ProfileName.ProfileCloudManager), result, outOfSpaceAction.DetectDanger, outOfSpaceAction);
    }

    public void ProcessAuthorizeOnlineStorageRequest(
        AskAuthorizeOnlineStorageAction askAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(askAction);
        _statisticsSender.SendAlertEvent(ProfileNameConverter.NativeNameToString(ProfileName.ProfileCloudManager), result, askAction.DetectDanger, askAction);
    }

    public void ProcessInstallPasswordManagerRequest(
        AskGuiAction askInstallPasswordManager,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(askInstallPasswordManager);
        _statisticsSender.SendAlertEvent(askInstallPasswordManager.TaskType, result, askInstallPasswordManager.DetectDanger, askInstallPasswordManager);
    }

    /// <summary>
    /// A reboot request reports with a danger value of 0; the cancelable form below unwraps to this
    /// same method.
    /// </summary>
    public void ProcessRebootRequest(
        AskUserRebootService askUserReboot,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(askUserReboot);
        _statisticsSender.SendAlertEvent(askUserReboot.TaskType, result, 0, askUserReboot);
    }

    public void ProcessCancelableRebootRequest(
        CancelableAskAction cancelableAskUserRebootAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskUserRebootAction);
        Guard.ArgumentIsInstanceOfType<AskUserRebootService>(cancelableAskUserRebootAction.NestedAskAction);
        // When the nested action is an AskUserRebootService, the cast succeeds, and the event then
        // matches one produced by calling ProcessRebootRequest directly.
        ProcessRebootRequest((AskUserRebootService) cancelableAskUserRebootAction.NestedAskAction, result);
    }

    public void ProcessPupwareFoundRequest(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        // EnsureArgumentIsInstanceOfType checks the type and returns the typed action in one call.
        // With ?., a null wrapper passes null to the guard instead of throwing while the property
        // is read.
        PupwareFoundAskAction pupwareFoundAskAction = Guard.EnsureArgumentIsInstanceOfType<PupwareFoundAskAction>(cancelableAskObjectAction?.NestedAskAction);
        _statisticsSender.SendAlertEvent(pupwareFoundAskAction.TaskType, result, 0, pupwareFoundAskAction);
    }

    public void ProcessCancelablePerformanceToolRequest(CancelableAskAction cancelableAskObjectAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        PragueStruct? nestedAskAction = cancelableAskObjectAction.NestedAskAction;
        // Pattern matching on the runtime type chooses which ProcessPerformanceToolRequest
        // overload runs. A DiskSpaceCleanupTaskAskAction goes to the first case, and a
        // SpeedUpComputerTaskAskAction to the second.
        switch (nestedAskAction)
        {
            case DiskSpaceCleanupTaskAskAction askAction1:
                ProcessPerformanceToolRequest(askAction1, result); break;
            case SpeedUpComputerTaskAskAction askAction2:
                ProcessPerformanceToolRequest(askAction2, result); break;
            // For any other nested type, including null, no statistics event is sent.
            default:
                result = RequestResult.Ignore; break;
        }
    }

    /// <summary>
    /// The three overloads differ only in parameter type, and each sends TaskType with a danger
    /// value of 0. The compiler picks the overload from the static type, so the switch above binds
    /// each case to its matching overload.
    /// </summary>
    public void ProcessPerformanceToolRequest(DiskSpaceCleanupTaskAskAction performanceToolTaskAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(performanceToolTaskAskAction);
        _statisticsSender.SendAlertEvent(performanceToolTaskAskAction.TaskType, result, 0, performanceToolTaskAskAction);
    }

    public void ProcessPerformanceToolRequest(SpeedUpComputerLaunchTaskAskAction performanceToolTaskAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(performanceToolTaskAskAction);
        _statisticsSender.SendAlertEvent(performanceToolTaskAskAction.TaskType, result, 0, performanceToolTaskAskAction);
    }

    public void ProcessPerformanceToolRequest(SpeedUpComputerTaskAskAction performanceToolTaskAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(performanceToolTaskAskAction);
        _statisticsSender.SendAlertEvent(performanceToolTaskAskAction.TaskType, result, 0, performanceToolTaskAskAction);
    }

    /// <summary>
    /// The generic form of the unwrap-check-cast-send steps. The TaskHeader constraint guarantees
    /// that the cast value exposes TaskType. For example,
    /// ProcessCancelableAskAction&lt;QrCodePromoAlert&gt; would send the same event as
    /// ProcessCancellableQrCodePromoAlert.
    /// </summary>
    public void ProcessCancelableAskAction<T>(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
        where T : TaskHeader
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        // T is checked at run time against the nested action, because NestedAskAction is typed
        // only as PragueStruct.
        Guard.ArgumentIsInstanceOfType<T>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (T) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    /// <summary>
    /// This method and the ones after it repeat the ProcessCancelableAskAction&lt;T&gt; steps with
    /// a fixed type. Each one sends the nested action's TaskType with a danger value of 0 and
    /// passes the nested action, not the wrapper, as the last argument.
    /// </summary>
    public void ProcessCancelablePatchManagementUpdatesFoundRequest(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        Guard.ArgumentIsInstanceOfType<PatchManagementUpdatesFoundAskAction>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (PatchManagementUpdatesFoundAskAction) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessCancelablePatchManagementSingleUpdateFoundRequest(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        Guard.ArgumentIsInstanceOfType<PatchManagementSingleUpdateFoundAskAction>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (PatchManagementSingleUpdateFoundAskAction) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessCancelablePatchManagementRunningAppsRequest(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        Guard.ArgumentIsInstanceOfType<PatchManagementRunningAppsAskAction>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (PatchManagementRunningAppsAskAction) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    /// <summary>
    /// Unlike the other patch-management alerts, this one arrives as the action itself, without a
    /// cancelable wrapper, so only a null check is needed.
    /// </summary>
    public void ProcessPatchManagementRebootRequired(
        PatchManagementRebootRequiredAskAction rebootRequiredAskAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(rebootRequiredAskAction);
        _statisticsSender.SendAlertEvent(rebootRequiredAskAction.TaskType, result, 0, rebootRequiredAskAction);
    }

    /// <summary>
    /// The home-device-protection and weak-settings methods differ only in the nested type they
    /// require. A wrapper whose nested action has a different type is rejected by the type guard
    /// before the cast.
    /// </summary>
    public void ProcessCancelableHomeDeviceProtectionNetworkFound(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        Guard.ArgumentIsInstanceOfType<HomeDeviceProtectionNetworkFoundAskAction>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (HomeDeviceProtectionNetworkFoundAskAction) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessCancelableHomeDeviceProtectionDevicesFound(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        Guard.ArgumentIsInstanceOfType<HomeDeviceProtectionDevicesFoundAskAction>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (HomeDeviceProtectionDevicesFoundAskAction) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessCancelableNetworkWeakSettingsFound(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        Guard.ArgumentIsInstanceOfType<AskNetworkWeakSettings>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (AskNetworkWeakSettings) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessWeakSettingsFound(CancelableAskAction cancelableAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        // As in ProcessPupwareFoundRequest, the Ensure form returns the checked value, so no
        // separate cast is needed; here the wrapper is also null-checked first.
        PrWeakSettingsFoundRequestAskAction settingsNestedAskAction = Guard.EnsureArgumentIsInstanceOfType<PrWeakSettingsFoundRequestAskAction>(cancelableAskAction.NestedAskAction);
        _statisticsSender.SendAlertEvent(settingsNestedAskAction.TaskType, result, 0, settingsNestedAskAction);
    }

    /// <summary>
    /// The promo alerts below each require their own nested type, so a wrapper whose nested action
    /// has another type is stopped by the guard. For example, a ZalsalioPromoAlert passed to the
    /// QR-code method fails the type check and sends nothing.
    /// </summary>
    public void ProcessCancellableQrCodePromoAlert(CancelableAskAction cancelableAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        Guard.ArgumentIsInstanceOfType<QrCodePromoAlert>(cancelableAskAction.NestedAskAction);
        var nestedAskAction = (QrCodePromoAlert) cancelableAskAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessCancellableZalsalioPromoAlert(CancelableAskAction cancelableAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        Guard.ArgumentIsInstanceOfType<ZalsalioPromoAlert>(cancelableAskAction.NestedAskAction);
        var nestedAskAction = (ZalsalioPromoAlert) cancelableAskAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    /// <summary>
    /// This method requires DetectPasskeyPromoAlert as the nested type, whatever its own method
    /// name says.
    /// </summary>
    public void ProcessCancellableZalsalioPassKeyPromoAlert(CancelableAskAction cancelableAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        Guard.ArgumentIsInstanceOfType<DetectPasskeyPromoAlert>(cancelableAskAction.NestedAskAction);
        var nestedAskAction = (DetectPasskeyPromoAlert) cancelableAskAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessCancellableZalsalioNotUsedPromoAlert(CancelableAskAction cancelableAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        Guard.ArgumentIsInstanceOfType<ZalsalioNotUsedPromoAlert>(cancelableAskAction.NestedAskAction);
        var nestedAskAction = (ZalsalioNotUsedPromoAlert) cancelableAskAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessCancellableZalsalioPremiumPromoAlert(
        CancelableAskAction cancelableAskAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        Guard.ArgumentIsInstanceOfType<ZalsalioPremiumPromoAlert>(cancelableAskAction.NestedAskAction);
        var nestedAskAction = (ZalsalioPremiumPromoAlert) cancelableAskAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    /// <summary>
    /// The incompatible-website prompt is reported directly from the action, with a danger value of
    /// 0.
    /// </summary>
    public void ProcessIncompatibleWebsiteFound(
        PrIncompatibleWebSiteAskAction askAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(askAction);
        _statisticsSender.SendAlertEvent(askAction.TaskType, result, 0, askAction);
    }

    /// <summary>
    /// The internal and external drive-health methods differ only in the nested type they require,
    /// so each kind of alert can be passed only to its own method.
    /// </summary>
    public void ProcessCancelableHardDriveHealthDegradation(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        Guard.ArgumentIsInstanceOfType<HardDriveHealthDegradationAskAction>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (HardDriveHealthDegradationAskAction) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessCancelableExternalHardDriveHealthDegradation(
        CancelableAskAction cancelableAskObjectAction,
        RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskObjectAction);
        Guard.ArgumentIsInstanceOfType<ExternalHardDriveHealthDegradationAskAction>(cancelableAskObjectAction.NestedAskAction);
        var nestedAskAction = (ExternalHardDriveHealthDegradationAskAction) cancelableAskObjectAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    /// <summary>
    /// This method takes an AskGuiAction but passes 0 where the other AskGuiAction methods, such as
    /// ProcessDatabasesObsoleteAlert and ProcessEndOfLifeAlert, pass DetectDanger.
    /// </summary>
    public void ProcessKeyboardAuthorizationAlert(AskGuiAction askGuiAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(askGuiAction);
        _statisticsSender.SendAlertEvent(askGuiAction.TaskType, result, 0, askGuiAction);
    }

    /// <summary>
    /// The incompatible-software and browser-plugin alerts arrive wrapped and use the same unwrap,
    /// check, cast and send steps, with a danger value of 0.
    /// </summary>
    public void ProcessIncompatibleSoftwareFoundAlert(CancelableAskAction cancelableAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        Guard.ArgumentIsInstanceOfType<IncompatibleSoftwareFoundAlert>(cancelableAskAction.NestedAskAction);
        var nestedAskAction = (IncompatibleSoftwareFoundAlert) cancelableAskAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessBrowserPluginsInstallationAlert(CancelableAskAction cancelableAskAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(cancelableAskAction);
        Guard.ArgumentIsInstanceOfType<PrBrowserPluginsInstallationAskAction>(cancelableAskAction.NestedAskAction);
        var nestedAskAction = (PrBrowserPluginsInstallationAskAction) cancelableAskAction.NestedAskAction;
        _statisticsSender.SendAlertEvent(nestedAskAction.TaskType, result, 0, nestedAskAction);
    }

    public void ProcessEndOfLifeAlert(AskGuiAction askGuiAction, RequestResult result)
    {
        Guard.ArgumentIsNotNull(askGuiAction);
        // The end-of-life alert reports the action's own TaskType and DetectDanger, like the other
        // AskGuiAction alerts except ProcessKeyboardAuthorizationAlert.
        _statisticsSender.SendAlertEvent(askGuiAction.TaskType, result, askGuiAction.DetectDanger, askGuiAction);
    }
}
