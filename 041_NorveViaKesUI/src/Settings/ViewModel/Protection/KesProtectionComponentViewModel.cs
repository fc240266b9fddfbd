/*
 * A protection component view model that always shows its status and leaves it unchanged. It adds
 * a command that opens a month of detailed reports for the component's event type.
 */
using System;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection
{
    public sealed class KesProtectionComponentViewModel : ProtectionComponentViewModel
    {
        public KesProtectionComponentViewModel(ProtectionComponentType protectionComponentType,
            ProtectionComponentGroup group,
            ProtectionComponentInfoProvider protectionComponentInfoProvider,
            IComponentTypeConverter componentTypeConverter,
            Action navigateCommand,
            IViewNavigator viewNavigator) :
            base(protectionComponentType, group, false, protectionComponentInfoProvider, componentTypeConverter, navigateCommand)
        {
            // These guards run only after the base constructor, which has already been handed the
            // converter.
            Guard.ArgumentIsNotNull(componentTypeConverter, null, nameof(componentTypeConverter));
            Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));

            // A component with no events type falls back to all events; the value is fixed at
            // construction and captured by the command.
            var eventsType = componentTypeConverter.ToEventsType(protectionComponentType) ?? EventsPaneType.AllEvents;

            // Reports always open for a month period, with null as the last argument.
            OpenReportCommand = new DelegateCommand(() => viewNavigator.ShowDetailedReports(eventsType, ReportPeriod.Month, null));
        }

        public override bool IsComponentStatusHidden => false;

        protected override ComponentStatus OverrideComponentStatus(ComponentStatus status) => status;
    }
}
