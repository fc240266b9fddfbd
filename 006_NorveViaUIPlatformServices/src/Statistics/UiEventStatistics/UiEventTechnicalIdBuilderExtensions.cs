/*
 * Extension methods on TechnicalIdBuilder that build technical identifiers for UI event statistics
 * from balloons, alerts and toast commands. Balloons add their type name, plus an enum taken from
 * the payload for product-state balloons and report records. Alerts add the view model and then
 * the task. Toast commands add an action parsed from a URI-style parameter string.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.UI.Platform.Services.Statistics.UiEventStatistics {
    public static class UiEventTechnicalIdBuilderExtensions {
        /// <summary>
        /// Name of the parameter read from the toast action string.
        /// </summary>
        private const string ToastActionParameter = "action";

        public static void AppendBalloonTechnicalIdentifier(this TechnicalIdBuilder builder, object data) {
            // The cast throws if data is not an EkaStruct.
            builder.AppendTechnicalIdentifier((EkaStruct)data);
        }

        
        public static void AppendTechnicalIdentifier(this TechnicalIdBuilder builder, EkaStruct balloonData) {
            Guard.ArgumentIsNotNull(balloonData);
            
            switch (balloonData) {
                case ProductStateBalloon productStateBalloon:
                    // Uses the runtime type name, so a subclass reports its own name.
                    builder.AppendBalloonData(productStateBalloon.GetType().Name);
                    builder.AppendEnum(ProductStateDecoder.Decode(productStateBalloon.State));
                    break;
                case ReportRecord reportRecord:
                    // Fixed name, whatever the record's runtime type.
                    builder.AppendBalloonData(nameof(ReportRecord));
                    // EventId goes through int, so it maps onto KisNotifications by numeric value.
                    builder.AppendEnum((KisNotifications)(int) reportRecord.EventId);
                    break;
                default:
                    builder.AppendBalloonData(balloonData.GetType().Name);
                    break;
            }
        }

        
        public static void AppendTechnicalIdentifier(this TechnicalIdBuilder builder, 
            BaseAlertViewModel alertVm, 
            PragueTaskId taskId) {
            Guard.ArgumentIsNotNull(alertVm);

            builder.AppendViewModel(alertVm);
            builder.AppendAlertTaskEnum(taskId);
        }

        public static void AppendToastCommandTechnicalIdentifier(this TechnicalIdBuilder builder, string action) {
            var parameters = UriExtensions.ParseParameters(action);
            // ToastAction.None is the default passed for the action parameter.
            var toastAction = parameters.ExtractEnumValue(ToastActionParameter, ToastAction.None);
            builder.AppendEnum(toastAction);
        }
    }
}
