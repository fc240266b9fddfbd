using System;
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.SecureDesktop;
using NorveVia.UI.Platform.Services.Settings;
using BasePragueStructs = NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services
{
   /// <summary>
   /// Processes shell events and pass them to the view model.
   /// </summary>
   public sealed class ProductEvents : ShellEvents
   {
      /// <summary>
      /// One tracer under the "Alert" component logs the code returned by each pass of an alert
      /// request.
      /// </summary>
      private static readonly ComponentTracer Tracer = ComponentTracer.Get("Alert");

      /// <summary>
      /// Both services are used on every ProcessAlertRequest call: one tracks the request while it
      /// is pending, the other decides whether a pass needs repeating.
      /// </summary>
      private readonly CancelAlertService _cancelAlertService;
      private readonly IAlertActionApprover _alertActionApprover;

      public ProductEvents(
         IMessageDispatcher dispatcher,
         CancelAlertService cancelAlertService,
         IAlertActionApprover alertActionApprover)
         : base(dispatcher)
      {
         // The constructor rejects null dependencies, so the alert loop never has to check them.
         _cancelAlertService = Guard.EnsureArgumentIsNotNull(cancelAlertService);
         _alertActionApprover = Guard.EnsureArgumentIsNotNull(alertActionApprover);
      }


      #region action handlers

      /// <summary>
      /// Each setter binds one handler to one engine message identifier. The delegate type fixes
      /// the payload the handler gets: Action for none, Action&lt;T&gt; or Decider&lt;T&gt; for a
      /// struct of type T.
      /// </summary>
      public void SetShowMainWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_MAIN_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowNewsWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_NEWS_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowSettingsWindowHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_SETTINGS_WINDOW_MESSAGE_ID, handler);
      }

      /// <summary>
      /// Both SetShowSettingsWindowHandler overloads bind the same identifier. Only the payload
      /// type the handler receives differs.
      /// </summary>
      public void SetShowSettingsWindowHandler(Decider<BasePragueStructs.ProfileAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_SETTINGS_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowReportsWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_REPORTS_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowDetailedReportsWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_DETAILED_REPORTS_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowParentalControlWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_PARENTAL_CONTROL_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowUpdaterWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_UPDATER_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowLicenseManagerWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_LICENSE_MANAGER_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowSaasTierComparisionWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_SAAS_TIER_COMPARISON_WINDOW_MESSAGE_ID, handler);
      }

      public void SetStartUpdateHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_UPDATE_MESSAGE_ID, handler);
      }

      public void SetShowNetworkMonitorWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_NETWORK_MONITOR_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowApplicationManagerWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_APPLICATION_MANAGER_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowCloudProtectionWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_CLOUD_PROTECTION_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowProblemListWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_PROBLEM_LIST_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowFileAdvisorHandler(Action<BasePragueStructs.BrowseFile> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_IADVISER_WINDOW_MESSAGE_ID, handler);
      }

      public void SetShowOemWelcomePageHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_WELCOME_PAGE_MESSAGE_ID, handler);
      }

      public void SetScanObjectsRequestedHandler(Action<BasePragueStructs.ProfileAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SCAN_OBJECTS_MESSAGE_ID, handler);
      }

      public void SetAskAddToWebsitesExclusionsHandler(Decider<BasePragueStructs.UrlFltAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ADD_TO_WEBSITE_LIST_MESSAGE_ID,
            handler);
      }

      public void SetUpdateAlertHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_UPDATE_ALERT_MESSAGE_ID, handler);
      }

      /// <summary>
      /// This shares PRAGUE_UI_REPLIED_SWITCHED_KSN_MESSAGE_ID with SetSwitchedKsnAlertHandler. The
      /// two differ only in payload type.
      /// </summary>
      public void SetCancelableSwitchedKsnAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_REPLIED_SWITCHED_KSN_MESSAGE_ID, handler);
      }

      public void SetSwitchedKsnAlertHandler(Decider<BasePragueStructs.AskSwitchedKSNSegment> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_REPLIED_SWITCHED_KSN_MESSAGE_ID, handler);
      }

      public void SetTimeZoneChangedAlertHandler(Decider<BasePragueStructs.TimeZoneChangeAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.UpdaterTimeZoneChangedToUpdateNow, handler);
      }

      public void SetUpdateInPaidInternetAlertHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_UPDATE_IN_PAID_INTERNET_ALERT_MESSAGE_ID, handler);
      }

      public void SetShowPauseProtectionWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SHOW_PAUSE_PROTECTION_WINDOW_MESSAGE_ID, handler);
      }

      public void SetRegistrationAlertActionHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_REGISTRATION_ALERT_MESSAGE_ID, handler);
      }

      public void SetAskExportReportsHandler(Action<BasePragueStructs.AskExportReports> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_EXPORT_REPORTS_MESSAGE_ID, handler);
      }

      public void SetUcpRegistrationAlertActionHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_UCP_USER_REGISTRATION_ALERT_MESSAGE_ID, handler);
      }

      public void SetDisinfectActionHandler(Decider<BasePragueStructs.AskObjectAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_DISINFECT_ALERT_MESSAGE_ID, handler);
      }

      /// <summary>
      /// This overload scopes the identifier to a work class and takes the identifier as uint,
      /// unlike the single-argument form. PRAGUE_UI_DISINFECT_ALERT_MESSAGE_ID is also bound
      /// without a work class in SetDisinfectActionHandler, with another payload type.
      /// </summary>
      public void SetActiveDetectActionHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_ACTIVE_DETECT_1),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_DISINFECT_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetTrafficMonitorActionHandler(Decider<BasePragueStructs.SslCertificateAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_EDITING_NEW_CERTIFICATE_MESSAGE_ID,
            handler);
      }

      public void SetHipsActionHandler(Decider<BasePragueStructs.HipsAskObjectAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_HIPS_USER_ALERT_MESSAGE_ID,
            handler);
      }

      /// <summary>
      /// PRAGUE_UI_HIPS_USER_ALERT_MESSAGE_ID is bound both here, under PRAGUE_WC_ACTIVE_DETECT_1
      /// with a CancelableAskAction payload, and in SetHipsActionHandler, with no work class and a
      /// HipsAskObjectAction payload.
      /// </summary>
      public void SetCancelableHipsActionHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_ACTIVE_DETECT_1),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_HIPS_USER_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetCancelableActionHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_ACTIVE_DETECT_1),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_DISINFECT_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetNewNetworkRequestHandler(Decider<BasePragueStructs.AskActionNewZone> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.HipsUINewNetworkDetectionCallbackMessageId,
            handler);
      }

      public void SetRenewalActivationCodeHandler(Decider<BasePragueStructs.AskLicenseGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_RENEWAL_PROGRAM_MESSAGE_ID, handler);
      }

      public void SetSuccessLicenseRenewedHandler(Decider<BasePragueStructs.AskLicenseGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SUCCESS_LICENSE_RENEWED_MESSAGE_ID, handler);
      }

      /// <summary>
      /// This is the cancelable form of SetSuccessLicenseRenewedHandler. It uses the same
      /// identifier, scoped to PRAGUE_WC_ACTIVE_DETECT_1, with a CancelableAskAction payload.
      /// </summary>
      public void SetCancelableSuccessLicenseRenewedHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_ACTIVE_DETECT_1),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SUCCESS_LICENSE_RENEWED_MESSAGE_ID,
            handler);
      }

      /// <summary>
      /// Five parental-control handlers share this work class and PRAGUE_UI_PC_TASK_MESSAGE_ID.
      /// They differ only in the payload struct each handler takes, so changing a payload type
      /// changes which handler a message can reach.
      /// </summary>
      public void SetApplicationUsageRestrictedHandler(Decider<BasePragueStructs.AppCloseGuiWarning> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_PARENTAL_CONTROL),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PC_TASK_MESSAGE_ID,
            handler);
      }

      public void SetApplicationSafelyClosingHandler(Decider<BasePragueStructs.AppTerminateGuiMessage> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_PARENTAL_CONTROL),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PC_TASK_MESSAGE_ID, handler);
      }

      public void SetApplicationClosedHandler(Decider<BasePragueStructs.QuitAppCloseGuiWarning> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_PARENTAL_CONTROL),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PC_TASK_MESSAGE_ID, handler);
      }

      public void SetInternetUsageRestrictedHandler(Decider<BasePragueStructs.InternetControlGuiMessage> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_PARENTAL_CONTROL),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PC_TASK_MESSAGE_ID, handler);
      }

      public void SetComputerUsageRestrictedHandler(Decider<BasePragueStructs.ComputerControlGuiMessage> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_PARENTAL_CONTROL),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PC_TASK_MESSAGE_ID, handler);
      }

      public void SetParentalControlReportEventHandler(Action handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_PARENTAL_CONTROL),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PC_TASK_REPORT_MESSAGE_ID, handler);
      }

      public void SetAskPurchaseHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_PURCHASE_MESSAGE_ID, handler);
      }

      public void SetUnsecureWiFiPasswordAlertHandler(Decider<BasePragueStructs.PrDenyPasswordTransferAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_UNSECURE_WIFI_PASSWORD_ALERT_MESSAGE_ID,
            handler);
      }

      /// <summary>
      /// The restore handlers are scoped to PRAGUE_WC_RESTORE, and the identifier is passed as uint
      /// with the work class.
      /// </summary>
      public void SetResolveRestoreConflictHandler(Decider<BasePragueStructs.AskRestoreAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_RESTORE),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_RESTORE_ACTION, handler);
      }

      public void SetStoragePasswordRequestHandler(Decider<BasePragueStructs.AskStoragePassword> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_RESTORE),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_STORAGE_PASSWORD, handler);
      }

      /// <summary>
      /// The storage handlers below are scoped to PRAGUE_WC_BACK_UP, while RestoreTaskStateChanged
      /// uses the BACKUP profile name. These are separate dispatch keys.
      /// </summary>
      public void SetOpenBrowserRequestHandler(Decider<BasePragueStructs.AskOpenBrowserAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_BACK_UP),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_OPEN_BROWSER, handler);
      }

      public void SetOutOfSpaceRequestHandler(Decider<BasePragueStructs.AskOutOfSpaceStorageAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_BACK_UP),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_OUT_OF_SPACE_STORAGE, handler);
      }

      public void SetAuthorizeOnlineStorageHandler(Decider<BasePragueStructs.AskAuthorizeOnlineStorageAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_BACK_UP),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_AUTHORIZE_ONLINE_STORAGE, handler);
      }

      public void SetInstallPasswordManagerAlertHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_INSTALL_PASSWORD_MANAGER_ALERT_MESSAGE_ID, handler);
      }

      public void SetAskUserRebootHandler(Decider<BasePragueStructs.AskUserRebootService> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_USER_REBOOT_INSTALL_ACTION, handler);
      }

      /// <summary>
      /// This binds PRAGUE_UI_ASK_ON_UNINSTALL_REBOOT_SKIP_DECISION. It is a separate identifier,
      /// not a cancelable form of the one used by SetAskUserRebootHandler.
      /// </summary>
      public void SetCancelableAskUserRebootHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_ON_UNINSTALL_REBOOT_SKIP_DECISION, handler);
      }

      public void SetPupwareFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PUP_ALERT_MESSAGE_ID, handler);
      }

      public void SetPerformanceToolSpeedUpComputerLaunchRequestHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PRO_SPEED_UP_COMPUTER_LAUNCH_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetPerformanceToolDiskSpaceCleanupRequestHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PRO_DISK_SPACE_CLEANUP_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetPerformanceToolSpeedUpComputerRequestHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PRO_SPEED_UP_COMPUTER_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetShowAntibannerSettingsEventHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ANTIBANNER_SETTINGS_MESSAGE_ID, handler);
      }

      /// <summary>
      /// Each feature promo alert has its own identifier, and all use the CancelableAskAction
      /// payload.
      /// </summary>
      public void SetDoNotTrackFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_DONOT_TRACK_FEATURE_PROMO_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetSafeMoneyFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_SAFE_MONEY_FEATURE_PROMO_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetWebCamControlFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_WEBCAM_PROTECTION_FEATURE_PROMO_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetPatchManagementFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_PATCH_MANAGEMENT_FEATURE_PROMO_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetPcSpeedUpFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_PC_SPEEDUP_FEATURE_PROMO_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetBigFilesFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_BIG_FILES_FEATURE_PROMO_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetDuplicateFilesFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_FIND_DUPLICATES_FEATURE_PROMO_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetPrivacyCleanerFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_PRIVACY_FEATURE_PROMO_ALERT_MESSAGE_ID,
             handler);
      }

      public void SetPatchManagementUpdatesFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PATCH_MANAGEMENT_UPDATES_FOUND_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetPatchManagementSingleUpdateFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PATCH_MANAGEMENT_SINGLE_UPDATE_FOUND_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetPatchManagementRunningAppsAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PATCH_MANAGEMENT_RUNNING_APPS_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetPatchManagementRebootRequiredAlertHandler(Decider<BasePragueStructs.PatchManagementRebootRequiredAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PATCH_MANAGEMENT_REBOOT_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetHomeDeviceProtectionNetworkFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_HOME_DEVICE_PROTECTION_NETWORK_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetHomeDeviceProtectionDevicesFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_HOME_DEVICE_PROTECTION_DEVICES_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetHomeDeviceProtectionNetworkWeakSettingsFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_HOME_DEVICE_PROTECTION_NETWORK_WEAK_SETTINGS_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetIncompatibleWebsiteFoundEvent(Decider<BasePragueStructs.PrIncompatibleWebSiteAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PR_INCOMPATIBLE_WEBSITE_ALERT_MESSAGE_ID, handler);
      }

      public void SetHardDriveHealthDegradationEvent(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_HDD_HEALTH_DEGRADATION_ALERT_MESSAGE_ID,
             handler);
      }

      public void SetExternalHardDriveHealthDegradationEvent(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_EX_HDD_HEALTH_DEGRADATION_ALERT_MESSAGE_ID,
             handler);
      }

      public void SetWeakSettingsFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_WEAK_SETTINGS_FOUND_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetZalsalioPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_ZALSALIO_FEATURE_PROMO_ALERT_MESSAGE_ID, handler);
      }

      public void SetZalsalioPassKeyPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_ZALSALIO_PASSKEY_PROMO_ALERT_MESSAGE_ID, handler);
      }

      public void SetZalsalioNotUsedPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_ZALSALIO_NOT_USED_PROMO_ALERT_MESSAGE_ID, handler);
      }

      public void SetZalsalioPremiumPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_ZALSALIO_PREMIUM_PROMO_ALERT_MESSAGE_ID, handler);
      }

      public void SetConfirmManualDumpHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_CONFIRM_MANUAL_DUMP_MESSAGE_ID, handler);
      }

      public void SetQrCodePromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_SAAS_FREE_USER_QRCODE_PROMO_ALERT_MESSAGE_ID,
            handler);
      }

      public void SetAskObjectPasswordHandler(Decider<BasePragueStructs.AskObjectPassword> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_DISINFECT_ASK_OBJECT_PASSWORD_ID, handler);
      }

      public void SetAskCurrentUserToCloseDiskAccessingWindowsHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_CURRENT_USER_TO_CLOSE_DISK_ACCESSING_WINDOWS,
            handler);
      }

      public void SetAskRemovableHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_REMOVABLE,
            handler);
      }

      public void SetAttachedDiskEncryptionConfirmHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_ATTACHED_DISK_ENCRYPTION_CONFIRM,
             handler);
      }

      public void SetRemovableDeviceRemainsLockedDataHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_REMOVABLE_DEVICE_REMAINS_LOCKED_DATA,
             handler);
      }

      public void SetAskRebootConfirmHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_ASK_REBOOT_CONFIRM,
             handler);
      }

      public void SetUninstallIncompatibleSoftwareAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         // This binds under PRAGUE_WC_ACTIVE_DETECT_1, as does the exit-product alert below. Both
         // need the work class and a uint identifier.
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_ACTIVE_DETECT_1),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_UNINSTALL_INCOMPATIBLE_SOFTWARE_MESSAGE_ID,
            handler);
      }

      public void SetExitProductAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_ACTIVE_DETECT_1),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_EXIT_PRODUCT_MESSAGE_ID, handler);
      }

      public void SetBrowserPluginsInstallationAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_BROWSER_PLUGINS_INSTALLATION_ALERT_MESSAGE_ID,
             handler);
      }

      public void SetEndOfLifeAlertHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_WINDOWS_8_END_OF_LIFE_MESSAGE_ID, handler);
      }

      public void SetKesCloudAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_KES_CLOUD_ALERT, handler);

      public void SetKesTrialAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_KES_TRIAL_ALERT, handler);

      public void SetKartSilentInstallationFailedAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_KART_SILENT_INSTALLATION_FAILED_ALERT,
             handler);

      public void SetKartNewVersionInstalledAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_KART_NEW_VERSION_INSTALLED_ALERT,
             handler);

      /// <summary>
      /// Unlike the other Kart alerts, the rate-us alert is scoped to PRAGUE_WC_ACTIVE_DETECT_1.
      /// </summary>
      public void SetKartRateUsAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(WorkClass(NorveVia.Platform.NativeInterop.PragueWorkClass.PRAGUE_WC_ACTIVE_DETECT_1),
            (uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_KART_RATE_US_ALERT,
            handler);

      public void SetKartUpdateInstalledAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_KART_UPDATE_INSTALLED_ALERT,
             handler);

      public void SetForcedMigrationToKartHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_MIGRATION_TO_KART_ALERT, handler);

      public void SetPurchaseKesLicenseAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_PURCHASE_KES_LICENSE_ALERT, handler);

      #endregion  // F: action handlers

      #region event handlers

#pragma warning disable RCS1159 // Use EventHandler<T>.
#pragma warning disable CA1003 // Use generic event handler instances
      /// <summary>
      /// All four events listen to the same PRAGUE_UI_EVENT_MESSAGE_ID. Only the profile name,
      /// passed as an int, decides which event a message raises.
      /// </summary>
      public event EventHandler<PragueMessageArgs<BasePragueStructs.ProfileBase>> UpdaterStatisticsChanged
      {
         // The identifier is cast to uint and the profile name to int to match
         // AddTypedMessageHandler.
         add { AddTypedMessageHandler((uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_EVENT_MESSAGE_ID,
            (int)NorveVia.Platform.NativeInterop.ProfileName.SYSTEM_UPDATER, value); }
         // These events can only be subscribed. Using -= throws, so a subscriber stays attached
         // for the lifetime of this object.
         remove { throw new InvalidOperationException(); }
      }

      public event EventHandler<PragueMessageArgs<BasePragueStructs.ProfileBase>> FirewallStateChanged
      {
         add { AddTypedMessageHandler((uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_EVENT_MESSAGE_ID,
            (int)NorveVia.Platform.NativeInterop.ProfileName.FIREWALL, value); }
         remove { throw new InvalidOperationException(); }
      }

      public event EventHandler<PragueMessageArgs<BasePragueStructs.ProfileBase>> RestoreTaskStateChanged
      {
         add { AddTypedMessageHandler((uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_EVENT_MESSAGE_ID,
            (int)NorveVia.Platform.NativeInterop.ProfileName.BACKUP, value); }
         remove { throw new InvalidOperationException(); }
      }

      public event EventHandler<PragueMessageArgs<BasePragueStructs.ProfileBase>> ApplicationControlTaskStateChanged
      {
         add { AddTypedMessageHandler((uint)NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PRAGUE_UI_EVENT_MESSAGE_ID,
            (int)NorveVia.Platform.NativeInterop.ProfileName.APP_CONTROL, value); }
         remove { throw new InvalidOperationException(); }
      }
#pragma warning restore CA1003 // Use generic event handler instances
#pragma warning restore RCS1159 // Use EventHandler<T>.

      #endregion  // F: event handlers



      /// <summary>
      /// Process the alert request.
      /// </summary>
      /// <param name="alertRequest">Alert request.</param>
      public void ProcessAlertRequest(IAlertRequest alertRequest)
      {
         // The null check comes before registration, so a null request is never passed to the
         // cancel service.
         Guard.ArgumentIsNotNull(alertRequest);

         // The request is registered before the first pass and stays registered through every
         // repeated pass.
         _cancelAlertService.RegisterAlertRequest(alertRequest);
         try
         {
            // These are declared outside the loop so the args of the last pass are still in scope
            // for SetAlertResult after the loop.
            PragueMessageArgs messageArgs;
            bool deciderCheckRequired;
            // Each pass builds new message args from the request and dispatches them again. The
            // loop ends when a pass returns a code other than PRAGUE_ERR_OK, or when the approver
            // accepts the action picked in that pass. Nothing here limits the number of passes, so
            // the prompt is shown again until one of those happens or the dispatch throws.
            do
            {
               // New args are made for each pass. The error code and message class tested below
               // therefore always come from the pass just dispatched, never from an earlier one.
               messageArgs = alertRequest.CreatePragueMessageArgs();
               // The message is dispatched with a null sender. The handler bound to the args'
               // class and identifier fills in ErrorCode.
               ProcessPragueMessage(null, messageArgs);
               Tracer.TraceInformation($"AlertRequest {alertRequest.Id} processed with code {messageArgs.ErrorCode}");

               // The approver is asked only when the pass returned PRAGUE_ERR_OK, because && stops
               // early. A pass that fails or is cancelled ends the loop at once, and its code
               // becomes the result. Example: the first pass returns OK but is not approved, so
               // the loop runs again; the second returns OK and is approved, so the loop ends with
               // OK.
               deciderCheckRequired = messageArgs.ErrorCode == NorveVia.Platform.NativeInterop.PragueErrorCode.PRAGUE_ERR_OK &&
                  !_alertActionApprover.IsAlertActionApprovedByUser(
                     (uint)messageArgs.MessageClass,
                     (uint)messageArgs.MessageIdentifier,
                     alertRequest.Data
                  );
            } while (deciderCheckRequired);

            // This runs only when the loop ends normally. The request then gets the error code of
            // the last pass. If a pass throws, no result is set here and the exception goes to the
            // caller.
            alertRequest.SetAlertResult(messageArgs.ErrorCode);
         }
         finally
         {
            // The request is unregistered in finally, so it happens even when dispatch or the
            // approver throws. Registration happens before the try, so if RegisterAlertRequest
            // itself throws, nothing is unregistered.
            _cancelAlertService.UnregisterAlertRequest(alertRequest);
         }
      }
   }
}
