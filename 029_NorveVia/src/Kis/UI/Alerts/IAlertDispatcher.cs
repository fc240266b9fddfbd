/*
 * Declares one contract for handling user prompts and alerts. Each method takes a single request
 * payload and returns a RequestResult, so every kind of prompt reports its outcome through the
 * same type. Many features come in pairs: one overload takes the shared CancelableAskAction, and
 * the other takes a feature-specific payload, often with a uint id. The interface declares no
 * state and no call order, so implementers decide how each payload is shown and answered.
 */
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Alerts
{
    /// <summary>
    /// Every implementing class must provide all of these members. Adding a new alert kind
    /// therefore means adding a method here and implementing it in each implementer.
    /// </summary>
    public interface IAlertDispatcher
    {
        RequestResult ProcessRenewalCodeActivationRequest(AskLicenseGuiAction licenseGuiAction);
        /// <summary>
        /// Every Cancelable overload takes the same CancelableAskAction type. Which feature a
        /// cancellation belongs to is decided by the method called, not by the argument's type.
        /// </summary>
        RequestResult ProcessCancelableHipsRequest(CancelableAskAction cancelablehipsAskAction);
        RequestResult ProcessCancelableDisinfectRequest(CancelableAskAction cancelableAskAction);
        /// <summary>
        /// Here the id is an optional uint? that defaults to null, so callers may leave it out. The
        /// promo methods further down instead require a non-nullable uint id.
        /// </summary>
        RequestResult ProcessHipsRequest(HipsAskObjectAction hipsAskObjectAction, uint? id = null);
        RequestResult ProcessDisinfectRequest(AskObjectAction askObjectAction, uint? id = null);
        /// <summary>
        /// ActiveDetect has only this CancelableAskAction form; the interface declares no typed
        /// counterpart for it.
        /// </summary>
        RequestResult ProcessActiveDetectRequest(CancelableAskAction cancelableAskAction);
        /// <summary>
        /// Several unrelated alerts share AskGuiAction: obsolete databases, the paid-internet
        /// variant, Ucp registration, password manager installation and end of life. Only the
        /// method name tells them apart.
        /// </summary>
        RequestResult ProcessDatabasesObsoleteAlert(AskGuiAction askGuiAction);
        RequestResult ProcessTimeZoneChangedAlert(TimeZoneChangeAction askAction);
        RequestResult ProcessDatabasesObsoletePaidInternetAlert(AskGuiAction askGuiAction);
        RequestResult ProcessUcpRegistrationRequest(AskGuiAction askGuiAction);
        RequestResult ProcessNewNetworkRequest(AskActionNewZone askActionNewZone);
        RequestResult ProcessUnsecureWiFiPasswordRequest(PrDenyPasswordTransferAskAction prDenyPasswordTransferAskAction);
        /// <summary>
        /// The reboot request follows the same pattern as the Hips and Disinfect requests: a typed
        /// payload with an optional id, paired with a Cancelable overload.
        /// </summary>
        RequestResult ProcessRebootRequest(AskUserRebootService askUserReboot, uint? id = null);
        RequestResult ProcessCancelableRebootRequest(CancelableAskAction cancelableAskUserReboot);
        RequestResult ProcessPupwareFoundRequest(CancelableAskAction pupwareFoundAskAction);
        RequestResult ProcessCancelablePerformanceToolRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessCancelableDoNotTrackFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction);
        /// <summary>
        /// Promo handlers from here onward take a non-nullable uint id, so a value must always be
        /// passed. The type itself allows 0.
        /// </summary>
        RequestResult ProcessDoNotTrackFeatureSaasPromoRequest(DoNotTrackFeatureSaasPromoAlert doNotTrackFeatureSaasPromoAlert, uint id);
        RequestResult ProcessCancelableSafeMoneyFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessSafeMoneyFeatureSaasPromoRequest(SafeMoneyFeatureSaasPromoAlert safeMoneyFeatureSaasPromoAlert, uint id);
        RequestResult ProcessCancelableWebCamControlFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessWebCamControlFeatureSaasPromoRequest(WebCamControlFeatureSaasPromoAlert webCamControlFeatureSaasPromoAlert, uint id);
        RequestResult ProcessPatchManagementFeatureSaasPromoRequest(PatchManagementFeatureSaasPromoAlert patchManagementFeatureSaasPromoAlert, uint id);
        RequestResult ProcessCancelablePatchManagementFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessCancelablePcSpeedUpFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessPcSpeedUpFeatureSaasPromoRequest(PcSpeedUpFeatureSaasPromoAlert pcSpeedUpFeatureSaasPromoAlert, uint id);
        RequestResult ProcessCancelableBigFilesFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction);
        /// <summary>
        /// Payload names do not match method names everywhere. BigFiles takes
        /// LargeFilesFeatureSaasPromoAlert, and DuplicateFiles takes
        /// DuplicatesFeatureSaasPromoAlert.
        /// </summary>
        RequestResult ProcessBigFilesFeatureSaasPromoRequest(LargeFilesFeatureSaasPromoAlert bigFilesFeatureSaasPromoAlert, uint id);
        RequestResult ProcessCancelableDuplicateFilesFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessDuplicateFilesFeatureSaasPromoRequest(DuplicatesFeatureSaasPromoAlert duplicateFilesFeatureSaasPromoAlert, uint id);
        RequestResult ProcessCancelablePrivacyCleanerFeatureSaasPromoRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessPrivacyCleanerFeatureSaasPromoRequest(PrivacyCleanerFeatureSaasPromoAlert privacyCleanerFeatureSaasPromoAlert, uint id);
        RequestResult ProcessCancelablePatchManagementUpdatesFoundRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessPatchManagementUpdatesFoundRequest(PatchManagementUpdatesFoundAskAction updatesFoundAskAction, uint id);
        RequestResult ProcessCancelablePatchManagementSingleUpdateFoundRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessPatchManagementSingleUpdateFoundRequest(PatchManagementSingleUpdateFoundAskAction updatesFoundAskAction, uint id);
        RequestResult ProcessCancelablePatchManagementRunningAppsRequest(CancelableAskAction cancelableAskAction);
        RequestResult ProcessPatchManagementRunningAppsRequest(PatchManagementRunningAppsAskAction runningAppsAskAction, uint id);
        /// <summary>
        /// The reboot-required prompt takes only its payload, with no id and no Cancelable pair.
        /// </summary>
        RequestResult ProcessPatchManagementRebootRequired(PatchManagementRebootRequiredAskAction rebootRequired);
        RequestResult ProcessCancelableHomeDeviceProtectionNetworkFound(CancelableAskAction cancelableAskAction);
        RequestResult ProcessHomeDeviceProtectionNetworkFound(HomeDeviceProtectionNetworkFoundAskAction networkFoundAskAction, uint id);
        RequestResult ProcessCancelableHomeDeviceProtectionDevicesFound(CancelableAskAction cancelableAskAction);
        RequestResult ProcessHomeDeviceProtectionDevicesFound(HomeDeviceProtectionDevicesFoundAskAction devicesFoundAskAction, uint id);
        RequestResult ProcessCancelableNetworkWeakSettingsFound(CancelableAskAction aksNetworkWeakSettings);
        RequestResult ProcessNetworkWeakSettingsFound(AskNetworkWeakSettings aksNetworkWeakSettings, uint id);
        /// <summary>
        /// This method is named after traffic monitoring, but its payload is
        /// SslCertificateAskAction.
        /// </summary>
        RequestResult ProcessTrafficMonitorAskAction(SslCertificateAskAction sslCertificateAskAction);
        RequestResult ProcessBackupOutOfSpaceRequest(AskOutOfSpaceStorageAction outOfSpaceAction);
        RequestResult ProcessAuthorizeOnlineStorageRequest(AskAuthorizeOnlineStorageAction askAction);
        RequestResult ProcessInstallPasswordManagerRequest(AskGuiAction askInstallPasswordManager);

        /// <summary>
        /// WeakSettingsFound takes CancelableAskAction even though its name lacks "Cancelable".
        /// IncompatibleSoftwareFound and BrowserPluginsInstallation below do the same.
        /// </summary>
        RequestResult ProcessWeakSettingsFound(CancelableAskAction cancelableAskAction);
        RequestResult ProcessIncompatibleWebsiteFound(PrIncompatibleWebSiteAskAction data);
        /// <summary>
        /// The QR-code and Zalsalio methods spell it "Cancellable" with two l's, so searches for
        /// these overloads need both spellings.
        /// </summary>
        RequestResult ProcessCancellableQrCodePromoAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessQrCodePromoAlert(QrCodePromoAlert askAction, uint id);

        RequestResult ProcessCancellableZalsalioPromoAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessCancellableZalsalioPassKeyPromoAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessZalsalioPromoAlert(ZalsalioPromoAlert zalsalioPromoAlert, uint id);
        /// <summary>
        /// The passkey promo takes DetectPasskeyPromoAlert, while its parameter is named
        /// zalsalioPromoAlert.
        /// </summary>
        RequestResult ProcessZalsalioPassKeyPromoAlert(DetectPasskeyPromoAlert zalsalioPromoAlert, uint id);

        RequestResult ProcessCancellableZalsalioNotUsedPromoAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessZalsalioNotUsedPromoAlert(ZalsalioNotUsedPromoAlert zalsalioNotUsedPromoAlert, uint id);

        RequestResult ProcessCancellableZalsalioPremiumPromoAlert(CancelableAskAction cancelableAskAction);
        RequestResult ProcessZalsalioPremiumPromoAlert(ZalsalioPremiumPromoAlert zalsalioPremiumPromoAlert, uint id);
        
        /// <summary>
        /// The hard-drive health degradation alerts, both internal and external, exist only in this
        /// Cancelable form.
        /// </summary>
        RequestResult ProcessCancelableHardDriveHealthDegradationRequest(CancelableAskAction cancelableAskAction);

        RequestResult ProcessCancelableExternalHardDriveHealthDegradationRequest(CancelableAskAction cancelableAskAction);

	    /// <summary>
	    /// The switched KSN alert takes AskSwitchedKSNSegment with an optional id, and it is paired
	    /// with the Cancelable overload below.
	    /// </summary>
	    RequestResult ProcessSwitchedKsnAlert(AskSwitchedKSNSegment askGuiAction, uint? id = null);

	    RequestResult ProcessCancelableSwitchedKsnAlert(CancelableAskAction cancelableAskAction);
        /// <summary>
        /// The object password request has a single form, with no id and no cancel pair.
        /// </summary>
        RequestResult ProcessObjectPasswordRequest(AskObjectPassword askObjectPassword);

        RequestResult ProcessIncompatibleSoftwareFoundAlert(CancelableAskAction alert);
        RequestResult ProcessBrowserPluginsInstallationAlert(CancelableAskAction cancelableAskAction);

        RequestResult ProcessEndOfLifeAlert(AskGuiAction askGuiAction);
    }
}
