/*
 * Routes messages from the native protection backend to UI code. Each setter binds one message
 * identifier, sometimes narrowed by a message class, to a callback through the base class's
 * SetDecider. The four events bind profile-state messages, narrowed by a profile name, through
 * AddTypedMessageHandler. Callbacks take one of three shapes: a plain Action, an Action over a
 * payload struct, or a Decider over a payload struct, with the struct type naming the payload the
 * handler receives. Setters and event accessors only record bindings; ProcessAlertRequest feeds an
 * alert request into ProcessPragueMessage, keeping it registered with CancelAlertService and
 * re-dispatching it until IAlertActionApprover accepts the outcome or the code is not Ok.
 */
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
      /// Shared by every instance, and ProcessAlertRequest is its only user here. It logs each
      /// dispatch pass with the request Id and the error code that pass produced.
      /// </summary>
      private static readonly ComponentTracer Tracer = ComponentTracer.Get("Alert");

      /// <summary>
      /// Each alert request is registered with this service before dispatch and unregistered in a
      /// finally block. Registration therefore lasts exactly as long as ProcessAlertRequest runs
      /// for that request, whether or not dispatch throws.
      /// </summary>
      private readonly CancelAlertService _cancelAlertService;
      /// <summary>
      /// Consulted after every dispatch pass that ends with Ok. A false answer makes
      /// ProcessAlertRequest dispatch the same request again with newly built message arguments.
      /// </summary>
      private readonly IAlertActionApprover _alertActionApprover;

      /// <summary>
      /// The dispatcher goes only to the base class. The two services are kept for
      /// ProcessAlertRequest, and no other member of this class uses them.
      /// </summary>
      public ProductEvents(
         IMessageDispatcher dispatcher,
         CancelAlertService cancelAlertService,
         IAlertActionApprover alertActionApprover)
         : base(dispatcher)
      {
         // Guard returns the argument it checked, so the check and the field assignment happen in
         // one expression.
         _cancelAlertService = Guard.EnsureArgumentIsNotNull(cancelAlertService);
         _alertActionApprover = Guard.EnsureArgumentIsNotNull(alertActionApprover);
      }


      #region action handlers

      /// <summary>
      /// Plain Action setters bind callbacks that take no arguments. The identifier alone triggers
      /// them, and the handler cannot see any data the message carries.
      /// </summary>
      public void SetShowMainWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowMainWindow, handler);
      }

      public void SetShowNewsWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowNews, handler);
      }

      /// <summary>
      /// ShowSettings is bound twice: here with an AskGuiAction payload, and in the next overload
      /// with a ProfileAction payload. Both calls pass the bare identifier, so in this class the
      /// payload type is the only thing that tells them apart.
      /// </summary>
      public void SetShowSettingsWindowHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowSettings, handler);
      }

      /// <summary>
      /// Same identifier as the overload above. C# chooses between the two overloads by the Decider
      /// type argument, so a caller passing a lambda must make that type clear or the call is
      /// ambiguous.
      /// </summary>
      public void SetShowSettingsWindowHandler(Decider<BasePragueStructs.ProfileAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowSettings, handler);
      }

      public void SetShowReportsWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowReports, handler);
      }

      public void SetShowDetailedReportsWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowDetailedReports, handler);
      }

      public void SetShowParentalControlWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowParentalControl, handler);
      }

      public void SetShowUpdaterWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowUpdater, handler);
      }

      public void SetShowLicenseManagerWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowLicenseManager, handler);
      }

      public void SetShowSaasTierComparisionWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowSaasTierComparision, handler);
      }

      public void SetStartUpdateHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.StartUpdate, handler);
      }

      public void SetShowNetworkMonitorWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowNetworkMonitor, handler);
      }

      public void SetShowApplicationManagerWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowApplicationManager, handler);
      }

      public void SetShowCloudProtectionWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowCloudProtection, handler);
      }

      public void SetShowProblemListWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowProblemList, handler);
      }

      /// <summary>
      /// Unlike the plain Actions above, this Action receives a BrowseFile payload. The handler
      /// sees the message data but, being an Action, returns nothing.
      /// </summary>
      public void SetShowFileAdvisorHandler(Action<BasePragueStructs.BrowseFile> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowFileAdvisor, handler);
      }

      /// <summary>
      /// Shares the AskGuiAction payload type with the first ShowSettings overload but is bound to
      /// its own identifier.
      /// </summary>
      public void SetShowOemWelcomePageHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowOemWelcomePage, handler);
      }

      /// <summary>
      /// ScanObjects delivers a ProfileAction to an Action, the same payload type the second
      /// ShowSettings overload receives through a Decider.
      /// </summary>
      public void SetScanObjectsRequestedHandler(Action<BasePragueStructs.ProfileAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ScanObjects, handler);
      }

      public void SetAskAddToWebsitesExclusionsHandler(Decider<BasePragueStructs.UrlFltAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskAddToWebsitesExclusions,
            handler);
      }

      /// <summary>
      /// The update, paid-internet update, registration and UCP registration alert setters all take
      /// Decider&lt;AskGuiAction&gt;. Only the identifier separates them.
      /// </summary>
      public void SetUpdateAlertHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestUpdate, handler);
      }

      /// <summary>
      /// AskSwitchedKsnAlert is bound here with a CancelableAskAction payload and in the next
      /// setter with an AskSwitchedKSNSegment payload. Both pass the bare identifier.
      /// </summary>
      public void SetCancelableSwitchedKsnAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskSwitchedKsnAlert, handler);
      }

      public void SetSwitchedKsnAlertHandler(Decider<BasePragueStructs.AskSwitchedKSNSegment> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskSwitchedKsnAlert, handler);
      }

      /// <summary>
      /// Bound to UpdaterTimeZoneChangedToUpdateNow, whose name differs from the method name.
      /// Search by the identifier when tracing this alert.
      /// </summary>
      public void SetTimeZoneChangedAlertHandler(Decider<BasePragueStructs.TimeZoneChangeAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.UpdaterTimeZoneChangedToUpdateNow, handler);
      }

      public void SetUpdateInPaidInternetAlertHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestUpdateInPaidInternet, handler);
      }

      /// <summary>
      /// Bound to PauseResumeProtection. As a plain Action, the handler receives no payload from
      /// the message.
      /// </summary>
      public void SetShowPauseProtectionWindowHandler(Action handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PauseResumeProtection, handler);
      }

      public void SetRegistrationAlertActionHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestRegistration, handler);
      }

      /// <summary>
      /// AskExportReports uses an Action over its payload, so the handler receives the request data
      /// but gives nothing back.
      /// </summary>
      public void SetAskExportReportsHandler(Action<BasePragueStructs.AskExportReports> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskExportReports, handler);
      }

      public void SetUcpRegistrationAlertActionHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestUcpRegistration, handler);
      }

      public void SetDisinfectActionHandler(Decider<BasePragueStructs.AskObjectAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestDisinfect, handler);
      }

      /// <summary>
      /// Unlike most setters here, this one passes a MessageFilter with a null first argument
      /// instead of the bare identifier. SetCancelableActionHandler below builds the identical
      /// filter for AlertRequestActiveDetect with the same payload type.
      /// </summary>
      public void SetActiveDetectActionHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestActiveDetect),
            handler);
      }

      /// <summary>
      /// Bound to InstallCertificate with an SslCertificateAskAction payload. The identifier, not
      /// the method name, is what incoming messages are matched against.
      /// </summary>
      public void SetTrafficMonitorActionHandler(Decider<BasePragueStructs.SslCertificateAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.InstallCertificate,
            handler);
      }

      /// <summary>
      /// HIPS requests use two identifiers. AlertRequestHips binds here with its own payload type,
      /// and AlertCancelableRequestHips binds in the next setter with the shared
      /// CancelableAskAction payload through a null-class filter.
      /// </summary>
      public void SetHipsActionHandler(Decider<BasePragueStructs.HipsAskObjectAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestHips,
            handler);
      }

      public void SetCancelableHipsActionHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertCancelableRequestHips),
            handler);
      }

      public void SetCancelableActionHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         // Builds the same null-class filter for AlertRequestActiveDetect, with the same payload
         // type, as SetActiveDetectActionHandler. The two setters therefore bind the same message
         // shape.
         SetDecider(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestActiveDetect),
            handler);
      }

      public void SetNewNetworkRequestHandler(Decider<BasePragueStructs.AskActionNewZone> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertRequestNewNetwork,
            handler);
      }

      public void SetRenewalActivationCodeHandler(Decider<BasePragueStructs.AskLicenseGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertActivateCode, handler);
      }

      /// <summary>
      /// AlertLicenseProlongationSucceedCode is bound twice: here by bare identifier with
      /// AskLicenseGuiAction, and in the next setter through a null-class MessageFilter with
      /// CancelableAskAction.
      /// </summary>
      public void SetSuccessLicenseRenewedHandler(Decider<BasePragueStructs.AskLicenseGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertLicenseProlongationSucceedCode, handler);
      }

      public void SetCancelableSuccessLicenseRenewedHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertLicenseProlongationSucceedCode),
            handler);
      }

      /// <summary>
      /// The five setters from here to SetComputerUsageRestrictedHandler use one and the same
      /// filter: the ParentalControl class with ParentalControlGUIEvent. They differ only in the
      /// Decider payload type.
      /// </summary>
      public void SetApplicationUsageRestrictedHandler(Decider<BasePragueStructs.AppCloseGuiWarning> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.ParentalControl, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ParentalControlGUIEvent),
            handler);
      }

      public void SetApplicationSafelyClosingHandler(Decider<BasePragueStructs.AppTerminateGuiMessage> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.ParentalControl, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ParentalControlGUIEvent), handler);
      }

      public void SetApplicationClosedHandler(Decider<BasePragueStructs.QuitAppCloseGuiWarning> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.ParentalControl, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ParentalControlGUIEvent), handler);
      }

      public void SetInternetUsageRestrictedHandler(Decider<BasePragueStructs.InternetControlGuiMessage> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.ParentalControl, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ParentalControlGUIEvent), handler);
      }

      public void SetComputerUsageRestrictedHandler(Decider<BasePragueStructs.ComputerControlGuiMessage> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.ParentalControl, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ParentalControlGUIEvent), handler);
      }

      /// <summary>
      /// Uses the same ParentalControl class as the GUI-event setters above but the ReportEvent
      /// identifier. As a plain Action, it passes no payload to the handler.
      /// </summary>
      public void SetParentalControlReportEventHandler(Action handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.ParentalControl, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ParentalControlReportEvent), handler);
      }

      public void SetAskPurchaseHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskPurchase, handler);
      }

      public void SetUnsecureWiFiPasswordAlertHandler(Decider<BasePragueStructs.PrDenyPasswordTransferAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskWiFiUnsecurePassword,
            handler);
      }

      /// <summary>
      /// The five setters from here to SetAuthorizeOnlineStorageHandler pair their identifier with
      /// the Volatile message class, rather than a null class or the bare identifier.
      /// </summary>
      public void SetResolveRestoreConflictHandler(Decider<BasePragueStructs.AskRestoreAction> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.Volatile, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskRestoreAction), handler);
      }

      public void SetStoragePasswordRequestHandler(Decider<BasePragueStructs.AskStoragePassword> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.Volatile, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskStoragePassword), handler);
      }

      public void SetOpenBrowserRequestHandler(Decider<BasePragueStructs.AskOpenBrowserAction> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.Volatile, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskOpenBrowserAction), handler);
      }

      public void SetOutOfSpaceRequestHandler(Decider<BasePragueStructs.AskOutOfSpaceStorageAction> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.Volatile, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskOutOfSpaceAction), handler);
      }

      public void SetAuthorizeOnlineStorageHandler(Decider<BasePragueStructs.AskAuthorizeOnlineStorageAction> handler)
      {
         SetDecider(new MessageFilter(NorveVia.Platform.NativeInterop.PragueMessageClass.Volatile, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskAuthorizeOnlineStorageAction), handler);
      }

      public void SetInstallPasswordManagerAlertHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskInstallPasswordManager, handler);
      }

      public void SetAskUserRebootHandler(Decider<BasePragueStructs.AskUserRebootService> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskUserRebootService, handler);
      }

      /// <summary>
      /// The cancelable variant is bound to AskOnUninstallRebootSkipDecision, a different
      /// identifier from AskUserRebootService above. The two setters therefore handle separate
      /// messages.
      /// </summary>
      public void SetCancelableAskUserRebootHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskOnUninstallRebootSkipDecision, handler);
      }

      public void SetPupwareFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertPupwareFound, handler);
      }

      /// <summary>
      /// The three performance-tool setters bind identifiers ending in TaskFinished, although their
      /// method names end in RequestHandler.
      /// </summary>
      public void SetPerformanceToolSpeedUpComputerLaunchRequestHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertPerformanceToolSpeedUpComputerLaunchTaskFinished,
            handler);
      }

      public void SetPerformanceToolDiskSpaceCleanupRequestHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertPerformanceToolDiskSpaceCleanupTaskFinished,
            handler);
      }

      public void SetPerformanceToolSpeedUpComputerRequestHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertPerformanceToolSpeedUpComputerTaskFinished,
            handler);
      }

      public void SetShowAntibannerSettingsEventHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ShowAntibannerSettings, handler);
      }

      /// <summary>
      /// The promo-alert setters from here to SetPrivacyCleanerFeatureSaasPromoAlertHandler each
      /// bind their own identifier with the shared CancelableAskAction payload.
      /// </summary>
      public void SetDoNotTrackFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.DoNotTrackFeatureSaasPromoAlert,
            handler);
      }

      public void SetSafeMoneyFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.SafeMoneyFeatureSaasPromoAlert,
            handler);
      }

      public void SetWebCamControlFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.WebCamControlFeatureSaasPromoAlert,
            handler);
      }

      public void SetPatchManagementFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PatchManagementFeatureSaasPromoAlert,
            handler);
      }

      public void SetPcSpeedUpFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PcSpeedUpFeatureSaasPromoAlert,
            handler);
      }

      /// <summary>
      /// The method name says BigFiles, but the bound identifier is
      /// LargeFilesFeatureSaasPromoAlert.
      /// </summary>
      public void SetBigFilesFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.LargeFilesFeatureSaasPromoAlert,
            handler);
      }

      public void SetDuplicateFilesFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.DuplicatesFeatureSaasPromoAlert,
            handler);
      }

      public void SetPrivacyCleanerFeatureSaasPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PrivacyCleanerFeatureSaasPromoAlert,
             handler);
      }

      public void SetPatchManagementUpdatesFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertPatchManagementUpdatesFound,
            handler);
      }

      public void SetPatchManagementSingleUpdateFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertPatchManagementSingleUpdateFound,
            handler);
      }

      public void SetPatchManagementRunningAppsAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertPatchManagementRunningApps,
            handler);
      }

      /// <summary>
      /// The only patch-management setter with a dedicated payload type. The other three use
      /// CancelableAskAction.
      /// </summary>
      public void SetPatchManagementRebootRequiredAlertHandler(Decider<BasePragueStructs.PatchManagementRebootRequiredAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertPatchManagementRebootRequired,
            handler);
      }

      public void SetHomeDeviceProtectionNetworkFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertHomeDeviceProtectionNetworkFound,
            handler);
      }

      public void SetHomeDeviceProtectionDevicesFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertHomeDeviceProtectionDevicesFound,
            handler);
      }

      /// <summary>
      /// Bound to NetworkWeakSettingsAlert, which lacks the HomeDeviceProtection prefix that the
      /// two identifiers above carry.
      /// </summary>
      public void SetHomeDeviceProtectionNetworkWeakSettingsFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.NetworkWeakSettingsAlert,
            handler);
      }

      /// <summary>
      /// The three setters ending in Event are registered exactly like the others, through
      /// SetDecider, not as C# events.
      /// </summary>
      public void SetIncompatibleWebsiteFoundEvent(Decider<BasePragueStructs.PrIncompatibleWebSiteAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.IncompatibleWebSiteFound, handler);
      }

      public void SetHardDriveHealthDegradationEvent(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.HardDriveHealthDegradation,
             handler);
      }

      public void SetExternalHardDriveHealthDegradationEvent(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ExternalHardDriveHealthDegradation,
             handler);
      }

      public void SetWeakSettingsFoundAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AlertWeakSettingsFound,
            handler);
      }

      public void SetZalsalioPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ZalsalioPromoAlert, handler);
      }

      /// <summary>
      /// Bound to DetectPasskeyPromoAlert, whose name does not follow the method name's prefix.
      /// </summary>
      public void SetZalsalioPassKeyPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.DetectPasskeyPromoAlert, handler);
      }

      public void SetZalsalioNotUsedPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ZalsalioNotUsedPromoAlert, handler);
      }

      public void SetZalsalioPremiumPromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ZalsalioPremiumPromoAlert, handler);
      }

      public void SetConfirmManualDumpHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ConfirmManualDump, handler);
      }

      public void SetQrCodePromoAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.QrCodePromoAlert,
            handler);
      }

      /// <summary>
      /// AskObjectPassword has its own payload type, unlike the disk and removable-device setters
      /// that follow, which all use CancelableAskAction.
      /// </summary>
      public void SetAskObjectPasswordHandler(Decider<BasePragueStructs.AskObjectPassword> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskObjectPassword, handler);
      }

      public void SetAskCurrentUserToCloseDiskAccessingWindowsHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskCurrentUserToCloseDiskAccessingWindows,
            handler);
      }

      /// <summary>
      /// Bound to AskRemovableEncryption; the method name leaves out the Encryption part.
      /// </summary>
      public void SetAskRemovableHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(
            NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskRemovableEncryption,
            handler);
      }

      public void SetAttachedDiskEncryptionConfirmHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AttachedDiskEncryptionConfirm,
             handler);
      }

      public void SetRemovableDeviceRemainsLockedDataHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.RemovableDeviceRemainsLockedData,
             handler);
      }

      public void SetAskRebootConfirmHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.AskRebootConfirm,
             handler);
      }

      /// <summary>
      /// Like the active-detect setters, this one and the next wrap the identifier in a null-class
      /// MessageFilter, while the neighbouring alert setters pass the bare identifier.
      /// </summary>
      public void SetUninstallIncompatibleSoftwareAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.IncompatibleSoftwareFoundAlert),
            handler);
      }

      public void SetExitProductAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ExitProductAlert), handler);
      }

      public void SetBrowserPluginsInstallationAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.BrowserPluginsInstallationAlert,
             handler);
      }

      /// <summary>
      /// Bound to the Windows8EndOfLife identifier, which is narrower than the method name
      /// suggests.
      /// </summary>
      public void SetEndOfLifeAlertHandler(Decider<BasePragueStructs.AskGuiAction> handler)
      {
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.Windows8EndOfLife, handler);
      }

      /// <summary>
      /// The setters from here to the end of the region are expression-bodied but make the same
      /// single SetDecider call as the block-bodied ones.
      /// </summary>
      public void SetKesCloudAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.KesCloudAlert, handler);

      public void SetKesTrialAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.KesTrialAlert, handler);

      public void SetKartSilentInstallationFailedAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.KartSilentInstallationFailedAlert,
             handler);

      public void SetKartNewVersionInstalledAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.KartNewVersionInstalledAlert,
             handler);

      /// <summary>
      /// Among the Kart setters, only this one wraps its identifier in a null-class MessageFilter.
      /// </summary>
      public void SetKartRateUsAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.KartRateUsAlert),
            handler);

      public void SetKartUpdateInstalledAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.KartUpdateInstalledAlert,
             handler);

      public void SetForcedMigrationToKartHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ForcedMigrationToKartAlert, handler);

      public void SetPurchaseKesLicenseAlertHandler(Decider<BasePragueStructs.CancelableAskAction> handler) =>
         SetDecider(NorveVia.Platform.NativeInterop.PragueMessageIdentifier.PurchaseKesLicenseAlert, handler);

      #endregion  // F: action handlers

      #region event handlers

#pragma warning disable RCS1159 // Use EventHandler<T>.
#pragma warning disable CA1003 // Use generic event handler instances
      /// <summary>
      /// Each add accessor registers the handler for ProfileStateChanged, narrowed here by the
      /// Updater profile name. One identifier thus feeds all four events, split by profile.
      /// </summary>
      public event EventHandler<PragueMessageArgs<BasePragueStructs.ProfileBase>> UpdaterStatisticsChanged
      {
         // The three-argument MessageFilter adds the profile name after the null class and the
         // identifier. Only these event filters use that form.
         add { AddTypedMessageHandler(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ProfileStateChanged,
            NorveVia.Platform.NativeInterop.ProfileName.Updater), value); }
         // Unsubscribing with -= always throws InvalidOperationException, so this event offers no
         // way to detach a handler once added.
         remove { throw new InvalidOperationException(); }
      }

      /// <summary>
      /// Same identifier as UpdaterStatisticsChanged, narrowed to the Firewall profile.
      /// </summary>
      public event EventHandler<PragueMessageArgs<BasePragueStructs.ProfileBase>> FirewallStateChanged
      {
         add { AddTypedMessageHandler(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ProfileStateChanged,
            NorveVia.Platform.NativeInterop.ProfileName.Firewall), value); }
         remove { throw new InvalidOperationException(); }
      }

      /// <summary>
      /// Narrowed to the Backup profile, although the event is named for restore tasks.
      /// </summary>
      public event EventHandler<PragueMessageArgs<BasePragueStructs.ProfileBase>> RestoreTaskStateChanged
      {
         add { AddTypedMessageHandler(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ProfileStateChanged,
            NorveVia.Platform.NativeInterop.ProfileName.Backup), value); }
         remove { throw new InvalidOperationException(); }
      }

      /// <summary>
      /// Narrowed to the ApplicationControl profile; like the other three events, its remove
      /// accessor throws.
      /// </summary>
      public event EventHandler<PragueMessageArgs<BasePragueStructs.ProfileBase>> ApplicationControlTaskStateChanged
      {
         add { AddTypedMessageHandler(new MessageFilter(null, NorveVia.Platform.NativeInterop.PragueMessageIdentifier.ProfileStateChanged,
            NorveVia.Platform.NativeInterop.ProfileName.ApplicationControl), value); }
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
         // Checked before registration, so a rejected request never reaches the try/finally and is
         // never registered or unregistered.
         Guard.ArgumentIsNotNull(alertRequest);

         // Registration sits outside the try, so the finally only unregisters a request that was
         // registered. If registration itself throws, no unregister call is made.
         _cancelAlertService.RegisterAlertRequest(alertRequest);
         try
         {
            // Declared outside the loop because the last pass's arguments supply the error code
            // that SetAlertResult receives after the loop.
            PragueMessageArgs messageArgs;
            bool deciderCheckRequired;
            do
            {
               // The arguments are rebuilt from the request on every pass instead of reusing the
               // previous pass's object.
               messageArgs = alertRequest.CreatePragueMessageArgs();
               // Dispatches through the bindings made by the setters and events, with a null
               // sender. The handler's outcome is read back from messageArgs.ErrorCode.
               ProcessPragueMessage(null, messageArgs);
               // Logged on every pass, so a request dispatched three times leaves three trace
               // lines with the same Id.
               Tracer.TraceInformation($"AlertRequest {alertRequest.Id} processed with code {messageArgs.ErrorCode}");

               // Repeats only when dispatch returned Ok and the approver reports the action as not
               // approved; any other code ends the loop and, since && short-circuits, skips the
               // approver. Example: pass one gives Ok and the approver says false, so the request
               // is dispatched again; pass two gives Ok and true, so SetAlertResult gets Ok. The
               // approver gets class and identifier as uint with the request data. The loop has no
               // pass limit of its own.
               deciderCheckRequired = messageArgs.ErrorCode == NorveVia.Platform.NativeInterop.PragueErrorCode.Ok &&
                  !_alertActionApprover.IsAlertActionApprovedByUser(
                     (uint)messageArgs.MessageClass,
                     (uint)messageArgs.MessageIdentifier,
                     alertRequest.Data
                  );
            } while (deciderCheckRequired);

            // Only the final pass's code is reported. Ok codes from earlier, unapproved passes are
            // discarded, and this line is skipped if dispatch throws.
            alertRequest.SetAlertResult(messageArgs.ErrorCode);
         }
         finally
         {
            // Runs whether the loop finishes or throws, so the request is unregistered even when
            // SetAlertResult is never reached.
            _cancelAlertService.UnregisterAlertRequest(alertRequest);
         }
      }
   }
}
