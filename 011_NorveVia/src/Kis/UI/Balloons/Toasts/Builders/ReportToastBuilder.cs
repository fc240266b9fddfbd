/*
 * Builds Windows 10 toast data for product report records. The header and a multi-line body are
 * localized from the record, and the buttons and the action for clicking the toast itself are
 * chosen by event id. Both public entry points trace the record and then share GetWin10ToastData;
 * the malware path enters it with a header already built. Buttons are chosen in two steps:
 * CreateKisToastButtons fills per-event buttons and may set a default action, then GetButtons
 * derives a default from the buttons when none was set, which can replace the first button in the
 * same list. The nested localization adapter is one static instance, used when the record's
 * additional fields are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Balloons.ViewModel;
using NorveVia.Kis.UI.Toasts;
using NorveVia.Platform.NativeInterop.Bl.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Services.Toasts;
using NorveVia.UI.Platform.Toasts;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
    public sealed class ReportToastBuilder : ToastBuilderBase
    {
        /// <summary>
        /// One instance serves every call because it holds no state; it is passed to the record's
        /// additional-field extension so field text is localized through this builder's resources.
        /// </summary>
        private static readonly NotificationsLocalization _notificationsLocalization = new();

        public static Win10ToastData CreateGenericToast(ReportRecord data)
        {
            // The event id is cast to KisNotifications only for the trace text; an id with no
            // matching member prints as its number.
            ToastTracer.TraceInformation($"Process toast {data.GetType().Name}, EventId: {(KisNotifications)data.EventId}, TaskId: {data.TaskId}, TaskGroup: {data.TaskGroup}, Severity: {data.Severity}"); // [TRACE_CHECKER_IGNORE]
            return GetWin10ToastData(data);
        }

        public static Win10ToastData CreateMalwareWebAvReportToast(WebAvReport data)
        {
            var eventId = (KisNotifications)data.EventId;

            ToastTracer.TraceInformation($"Process malware toast {data.GetType().Name}, EventId: {eventId}, TaskId: {data.TaskId}, TaskGroup: {data.TaskGroup}, Severity: {data.Severity}"); // [TRACE_CHECKER_IGNORE]

            // The header key is the event name with a _Malware suffix, e.g.
            // WEBAV_RANSOMWARE_DETECTED gives WEBAV_RANSOMWARE_DETECTED_Malware, looked up in the
            // record's header scope with its header parameters.
            var header = GetLocalizedString($"{eventId}_Malware", data.GetKisToastsHeaderLocalizationScope(), data.GetKisHeaderParameters());
            return GetWin10ToastData(data, header);
        }

        private static Win10ToastData GetWin10ToastData(ReportRecord data, LocExtension? header = null)
        {
            // Prioritize header from the parameter (for Malware scenario)
            header ??= GetLocalizedString(data.GetKisHeaderLocalizationKey(),
                data.GetKisToastsHeaderLocalizationScope(), data.GetKisHeaderParameters());

            // The body is one localized description built from the record's additional fields, see
            // GetReportGenericToastDescription.
            var body = GetReportGenericToastDescription(data.GetKisToastAdditionalFields(_notificationsLocalization));

            // Buttons and default action are computed together because the default can be taken
            // from the first button, which is then replaced.
            var buttons = GetButtons(data, out var defaultAction);

            return new Win10ToastData(header, body, defaultAction) { Buttons = buttons };
        }

        private static IList<Win10ToastButton> GetButtons(ReportRecord data, out string defaultAction)
        {
            var value = CreateKisToastButtons(data, out defaultAction);

            // A null or empty default, which every event without its own default produces, is
            // derived from the buttons; the list returned is the same instance and may have had
            // its first item replaced.
            if (string.IsNullOrEmpty(defaultAction))
            {
                defaultAction = GetDefaultActionFromButtons(data, value);
            }
            return value;
        }

        // всплывающие окна должны вести на страницу "подробнее"
        private static string GetDefaultActionFromButtons(ReportRecord data, IList<Win10ToastButton> buttons)
        {
            // Used as is when there are no buttons, so the toast click opens the reports view for
            // this record.
            var action = ToastActions.OpenReportsConvertToProtocolUri(data);

            // Override, actions should be OpenReports
            if (buttons.Any())
            {
                // Swaps roles: the first button becomes a Details button that opens the reports
                // view and keeps its context-menu flag, while the toast click takes that button's
                // former action. E.g. for ES_THREAT_DETECTED, clicking the toast goes to the
                // threats report row and the button goes to the reports view.
                var first = buttons[0];
                buttons[0] = new Win10ToastButton(GetLocalizedString("ToastButton_Details"), action, first.IsContextMenu);
                action = first.Action;
            }
            return action;
        }

        /// <summary>
        /// Joins non-empty, non-hidden fields with newlines into the Description parameter of the
        /// generic template. A field without a name adds its raw value; a named one is formatted
        /// through the ToastLine template with Head and Value. E.g. fields (File, a.exe), (no name,
        /// Blocked) and (Url, empty) give two lines, the second being just Blocked; with no
        /// qualifying fields Description is empty.
        /// </summary>
        private static LocExtension GetReportGenericToastDescription(IEnumerable<global::NorveVia.UI.Platform.Balloons.ViewModel.AdditionalField> fields) =>
             GetLocalizedString(@"ReportToastGenericDescription", "toasts", new Dictionary<string, string>
             {
                 ["Description"] = string.Join("\n",fields
                                                    .Where(f => !string.IsNullOrEmpty(f.Value) && !f.IsHiddenInToast)
                                                    .Select(field => field.IsNameEmpty
                                                    ? field.Value ??""
                                                    : GetLocalizedString("ToastLine", "toasts", new Dictionary<string, string>
                                                    {
                                                        ["Head"] = field.Name, ["Value"] = field.Value
                                                    }).ProvideConstantStringValue()))
             });

        /// <summary>
        /// Maps the event id to its buttons and, for some events, a default click action. Ids not
        /// listed here fall through with no buttons and a null default, which GetButtons then
        /// resolves to the reports view.
        /// </summary>
        private static List<Win10ToastButton> CreateKisToastButtons(ReportRecord data, out string defaultAction)
        {
            var systemNotificationId = (KisNotifications)data.EventId;

            var toastButtons = new List<Win10ToastButton>();

            // Null is the signal for GetButtons to derive the default from the buttons.
            defaultAction = null;



            switch (systemNotificationId)
            {
                case KisNotifications.ES_THREAT_DETECTED:
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("ToastButton_Details"),
                        (ToastAction.NavigateToNotProcessedObjectsOnLastEventInThreatsReportSelectedRow).ConvertToProtocolUri()));
                    break;
                case KisNotifications.WEBAV_RANSOMWARE_DETECTED:
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("ToastButton_Details"),
                        (ToastAction.NavigateToAbtBroReports).ConvertToProtocolUri()));
                    break;
                case KisNotifications.WEB_PROTECTION_UNSAFE_CONTENT_BLOCKED:
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("ToastButton_Details"),
                        (ToastAction.NavigateToWebBlockLastEventInUnsafeSitesReportSelectedRow).ConvertToProtocolUri()));
                    break;
                case KisNotifications.WEB_PROTECTION_UNSAFE_SITE_BLOCKED:
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("ToastButton_Details"),
                        (ToastAction.NavigateToWebBlockLastEventInUnsafeSitesReportSelectedRow).ConvertToProtocolUri()));
                    break;
                case KisNotifications.WEB_PROTECTION_FILE_ACCESS_BLOCK:
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("ToastButton_Details"),
                        (ToastAction.NavigateToWebBlockLastEventInFileDownloadingReportSelectedRow).ConvertToProtocolUri()));
                    break;
                case KisNotifications.WEB_PROTECTION_FILE_DOWNLOAD_THREAT_DETECTED:
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("ToastButton_Details"),
                        (ToastAction.NavigateToWebBlockLastEventInUnsafeSitesReportSelectedRow).ConvertToProtocolUri()));
                    break;
                case KisNotifications.PARENTAL_CONTROL_PROHIBITED_SITE_BLOCKED:
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("ToastButton_Details"),
                        (ToastAction.NavigateToReportProhibitedSitesBlockReportSelectedRow).ConvertToProtocolUri()));
                    break;
                case KisNotifications.PARENTAL_CONTROL_ACCESS_BLOCK_TIME_RESTRICTION:
                    // A default is set here, so both buttons keep their own actions and neither is
                    // turned into a Details button.
                    defaultAction = ToastActions.OpenReportsConvertToProtocolUri(data);
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("AdaptiveScenarioProhibitedLocation_RenewButton"),
                        (ToastAction.NavigateToAbtWebSettings).ConvertToProtocolUri()));
                    toastButtons.Add(new Win10ToastButton(
                        GetLocalizedString("AdaptiveScenarioProhibitedLocation_SettingsButton"),
                        (ToastAction.NavigateToAbtParentalControl).ConvertToProtocolUri()));
                    break;
                case KisNotifications.SD_EXPERT_APPLICATION_REQUEST_ERROR_RECEIVED:
                case KisNotifications.SD_BASE_FORMATION_ERROR:
                case KisNotifications.SD_KEYBOARD_SETTINGS_UPDATE_ERROR:
                    // The same action serves as the toast click and as the single button.
                    defaultAction = (ToastAction.OpenAntiSpy).ConvertToProtocolUri();
                    toastButtons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_UpdateBases"), defaultAction));
                    break;

                case KisNotifications.UPDATER_NOT_NECCESARY:
                case KisNotifications.UPDATE_SUCCESS:
                case KisNotifications.UPDATE_FAILED:
                    defaultAction = (ToastAction.NavigateToUpdates).ConvertToProtocolUri();
                    toastButtons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_Details"),
                        defaultAction));
                    break;
                // This event and the next one set only a default action, so their toasts carry no
                // buttons.
                case KisNotifications.UPDATER_INFO_CHANGED:
                    defaultAction = (ToastAction.NavigateToUpdates).ConvertToProtocolUri();
                    break;
                case KisNotifications.SAFE_MONEY_FIRST_LAUNCH_TIP:
                    defaultAction = (ToastAction.NavigateToSafeMoney).ConvertToProtocolUri();
                    break;
                case KisNotifications.URL_ADVISER_VISIT_BANK_URL:
                case KisNotifications.URL_ADVISER_VISIT_SHOP_URL:
                    defaultAction = (ToastAction.NavigateToUrlAdviserReport).ConvertToProtocolUri();
                    toastButtons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_Details"),
                        defaultAction));
                    break;
            }
            return toastButtons;
        }

        /// <summary>
        /// Localizes the record's task id, cast to TaskId and used as the key, from the task-names
        /// report localization file.
        /// </summary>
        private static LocExtension GetLocalizedTaskId(ReportRecord report) =>
            GetLocalizedString($"{(TaskId)report.TaskId}", ReportLocFileProvider.GetReportLocFile(ReportLocFiles.TaskNames));

        private sealed class NotificationsLocalization : INotificationsLocalization
        {
            /// <summary>
            /// Forwards to the base localizer and flattens the result to a constant string; a null
            /// result becomes an empty string, so field text handed back is never null.
            /// </summary>
            string INotificationsLocalization.GetLocalizedString(string key, Dictionary<string, string>? parameters, bool supportSubscriptionTerm) =>
                ToastBuilderBase.GetLocalizedString(key, parameters, supportSubscriptionTerm).ProvideConstantStringValue() ?? string.Empty;
        }
    }
}
