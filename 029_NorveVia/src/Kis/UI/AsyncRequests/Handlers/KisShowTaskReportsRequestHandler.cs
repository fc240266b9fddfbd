/*
 * Opens the task reports view for a native task name. The name is parsed into a profile name,
 * converted to a protection component type, and then mapped to an events pane. The navigator shows
 * that pane for a one-month period with the empty purchase scenario. If either conversion fails,
 * the dashboard pane is shown instead. The request completes with a success response once the
 * navigator call returns.
 */
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kis.UI.AsyncRequests.Handlers
{
    public sealed class KisShowTaskReportsRequestHandler
    {
        public KisShowTaskReportsRequestHandler(ViewNavigator viewNavigator, IComponentTypeConverter componentTypeConverter)
        {
            _viewNavigator         = Guard.EnsureArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
            _componentTypeConverter = Guard.EnsureArgumentIsNotNull(componentTypeConverter, null, nameof(componentTypeConverter));
        }

        public ICancellable Process(ShowTaskReportsRequest data, IResponseSender responseSender)
        {
            var reportEventsPaneType = ProfileNameToReportEventsPaneTpe(data.TaskName);

            // The period and the purchase scenario are fixed, so the request data only selects
            // which pane is opened.
            _viewNavigator.ShowTaskReports(reportEventsPaneType, ReportPeriod.Month, EmptyPurchaseScenario.Instance);

            var cancellable = new InteractionlessCancelableRequest(responseSender);
            cancellable.SetSuccessResponse();

            return cancellable;
        }

        /// <summary>
        /// The dashboard is used in two cases: the profile name has no matching component type, or
        /// the component type maps to no events pane.
        /// </summary>
        private EventsPaneType ProfileNameToReportEventsPaneTpe(string taskName)
        {
            var profileName = ProfileNameConverter.ParseNativeName(taskName);
            ProtectionComponentType componentType;
            if (!_componentTypeConverter.TryConvertToComponentType(profileName, out componentType))
            {
                return EventsPaneType.Dashboard;
            }

            // ToEventsType can return null even for a known component type, which is why the
            // null-coalescing fallback is needed here.
            return _componentTypeConverter.ToEventsType(componentType) ?? EventsPaneType.Dashboard;
        }

        private readonly ViewNavigator _viewNavigator;
        private readonly IComponentTypeConverter _componentTypeConverter;
    }
}
