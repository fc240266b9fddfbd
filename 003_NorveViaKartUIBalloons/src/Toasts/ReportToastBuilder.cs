/*
 * Builds the Windows toast for a report record. The header and body are localized from the enum
 * names of the record's event and task ids. The description is put together from additional
 * fields, the buttons depend on the event id, and the logo image depends on severity. Every member
 * is static, and WinToastDataBuilder calls CreateGenericToast for each report notification.
 */
namespace NorveVia.Kart.UI.Balloons.Toasts
{
    using System.Collections.Generic;
    using System.Linq;
    using NorveVia.Kart.UI.Toasts;
    using NorveVia.Kis.UI.Claim;
    using NorveVia.Kis.UI.Common;
    using NorveVia.Platform.NativeInterop.Bl.Common;
    using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.Notifications;
    using NorveVia.Platform.UI.Toasts;
    using NorveVia.Platform.UI.Toasts.Builders;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
    using NorveVia.UI.Platform.Balloons.ViewModel;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Toasts;
    using NorveVia.UI.Platform.Toasts;
    using KesNotification = NorveVia.Platform.NativeInterop.Notifications.KesNotifications;

    /// <summary>
    /// Builds toast data for report records.
    /// </summary>
    public sealed class ReportToastBuilder : ToastBuilderBase
    {
        /// <summary>
        /// The critical image serves both the Critical and Error severities in GetImageLogo.
        /// </summary>
        private const string CriticalImageFileName = "toast_critical.png";
        private const string WarningImageFileName = "toast_warning.png";

        public static Win10ToastData CreateGenericToast(ReportRecord data, IMessageFactory messageFactory)
        {
            // The event id is cast to the notification enum so the trace shows its member name
            // instead of a bare number.
            ToastTracer.TraceInformation(
                $"Process toast {data.GetType().Name}, " +
                $"EventId: {((KesNotification)data.EventId).ToString()}, " +
                $"TaskId: {data.TaskId}, " +
                $"TaskGroup: {data.TaskGroup}, " +
                $"Severity: {data.Severity}");

            // The enum member name is the localization key in the report event table. An id with
            // no named member turns into its number string, and that number is then used as the
            // key.
            var header = GetLocalizedString(((KesNotification)data.EventId).ToString(), "reports_event_id");

            // The task id is localized the same way, from the task id enum name in the report task
            // table.
            var body = GetLocalizedString(((TaskId)data.TaskId).ToString(), "Reports_task_id");
            var description = GetReportGenericToastDescription(GetAdditionalFields(data, messageFactory));
            
            var severity = data.Severity;
            // This URI opens reports for this record. The Details button on module-error toasts
            // uses the same URI.
            var protocolUri = ToastActions.OpenReportsConvertToProtocolUri(data);

            var win10ToastData = new Win10ToastData(header, body, description, protocolUri)
            {
                Buttons = CreateToastButtons(data),
                Logo = GetImageLogo(severity)
            };

            return win10ToastData;
        }

        /// <summary>
        /// Drops fields whose Value is null or empty, and fields marked as hidden in toasts. A
        /// field with no name adds its raw value. A named field is formatted through the ToastLine
        /// template with its Head and Value. The lines are joined with newlines and wrapped in the
        /// generic description template. For example, a named field "Path" with a value, a nameless
        /// field "done" and a field with an empty value give two lines.
        /// </summary>
        private static LocExtension GetReportGenericToastDescription(IEnumerable<AdditionalField> fields)
        {
            var descriptionsText = string.Join("\n", fields
                .Where(f => !string.IsNullOrEmpty(f.Value) && !f.IsHiddenInToast)
                .Select(field => field.IsNameEmpty
                    ? field.Value ?? ""
                    : GetLocalizedString("ToastLine", "toasts", new Dictionary<string, string>
                    {
                        {"Head", field.Name},
                        {"Value", field.Value}
                    }).ProvideConstantStringValue()));

            return GetLocalizedString("ReportToastGenericDescription", "toasts",
                new Dictionary<string, string>{{"Description", descriptionsText}});
        }

        private static IEnumerable<AdditionalField> GetAdditionalFields(ReportRecord notificationData, IMessageFactory messageFactory)
        {
            return [];
        }

        /// <summary>
        /// An event id missing from the switch gets an empty list, the same as the explicit
        /// component-not-installed case.
        /// </summary>
        private static List<Win10ToastButton> CreateToastButtons(ReportRecord data)
        {
            var eventId = (KesNotification)data.EventId;
            var buttons = new List<Win10ToastButton>();
            switch (eventId)
            {
                // All three module-error events get two buttons, Details and Update bases, in that
                // order.
                case KesNotification.INSTALLATION_MODULE_ERROR:
                case KesNotification.EXT_NOTIFY_INSTALLATION_MODULE_ERROR:
                case KesNotification.ISSUE_KAVTRAY_MODULE_ERROR:
                    buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_Details"),
                        ToastActions.OpenReportsConvertToProtocolUri(data), false));
                    buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_UpdateBases"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.UpdateBases), false));
                    break;

                case KesNotification.ISSUE_COMPONENT_NOT_INSTALLED:
                    // Do not show buttons.
                    break;

                // The enable-feature buttons take their text from the Kes_toasts table. The
                // link-protection and restart buttons below use the Balloons table.
                case KesNotification.ISSUE_AUTORUN_DISABLED:
                    buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_EnableAutoRun", "Kes_toasts"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.EnableAutoRun), false));
                    break;

                case KesNotification.ISSUE_AUTOUPDATE_DISABLED:
                    buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_EnableAutoUpdate", "Kes_toasts"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.EnableAutoUpdate), false));
                    break;

                case KesNotification.ISSUE_SELF_DEF_DISABLED:
                    buttons.Add(new Win10ToastButton(GetLocalizedString("ToastButton_EnableSelfDefence", "Kes_toasts"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.EnableSelfDefense), false));
                    break;
                
                case KesNotification.INFO_DANGER_MODE_LEVEL:
                    buttons.Add(new Win10ToastButton(GetLocalizedString("LinkProtectionTurnOn", "Balloons"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.EnableLinkProtection), false));
                    break;

                // A restart-computer event and a drivers-update event both offer the same restart
                // button.
                case KesNotification.INFO_RESTART_COMPUTER:
                case KesNotification.INFO_DRIVERS_UPDATE:
                    buttons.Add(new Win10ToastButton(GetLocalizedString("LinkRestartComputer", "Balloons"),
                        ToastActionsBase.ConvertToProtocolUri(ToastAction.RestartComputer), false));
                    break;
            }
            return buttons;
        }

        /// <summary>
        /// Critical and Error map to the critical image, Warning to the warning image, and
        /// Informational and Ok to the plain logo. Any other severity value throws
        /// UnexpectedValueException.
        /// </summary>
        private static string GetImageLogo(NotificationSeverity severity) => severity switch
                {
                    NotificationSeverity.Critical or NotificationSeverity.Error => CriticalImageFileName,
                    NotificationSeverity.Warning                                => WarningImageFileName,
                    NotificationSeverity.Informational or NotificationSeverity.Ok => "toast_logo.png",
                    _ => throw new UnexpectedValueException(severity)
                };
    }
}
