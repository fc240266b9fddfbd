/*
 * Binds the shared PLC task view model to an investigate task. The constructor records the
 * Investigate task type. The settings and reports hooks, which the base commands call, open the
 * investigate-task settings view and the task reports.
 */
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Services.Scan.Plc;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kes.UI.Scan.ViewModel
{
    public sealed class PlcInvestigateTaskViewModel : PlcTaskViewModel
    {
        private readonly KesViewNavigator _kesViewNavigator;

        public PlcInvestigateTaskViewModel(PlcInvestigateTask plcTask, KesViewNavigator kesViewNavigator,
            KesLicenseStateProvider licenseStateProvider) : base(plcTask, licenseStateProvider)
        {
            _kesViewNavigator = Guard.EnsureArgumentIsNotNull(kesViewNavigator);
            
            TaskType = PlcTaskType.Investigate;
        }

        protected override void ShowSettings() => _kesViewNavigator.ShowPlcInvestigateTaskSettings();

        /// <summary>
        /// Reports open on the ControlIntegrityContol events pane for the whole period, with the
        /// empty purchase scenario instance.
        /// </summary>
        protected override void ShowReports() =>
            _kesViewNavigator.ShowTaskReports(EventsPaneType.ControlIntegrityContol, ReportPeriod.AllPeriod,
                EmptyPurchaseScenario.Instance);
    }
}
