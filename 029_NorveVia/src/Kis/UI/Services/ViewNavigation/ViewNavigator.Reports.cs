using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Reporting.Services;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Platform.UI.Reporting.ViewModel.NewReports;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// The reports, beta feedback and pause-protection requests, the activation chat the product
    /// leads, and the requests for views this edition lacks (the KES views): those throw
    /// NotSupportedException, as the KES navigator does for the views it lacks.
    /// </summary>
    public sealed partial class ViewNavigator
    {
        private readonly Lazy<IReportsViewLauncher> _reportsViewLauncher;
        private readonly Lazy<IBetaFeedbackViewLauncher> _betaFeedbackViewLauncher;
        private readonly Lazy<IPauseProtectionViewLauncher> _pauseProtectionViewLauncher;

        // Reports

        public void ShowReports(PurchaseScenario scenario) => _reportsViewLauncher.Value.ShowNewReports(new ReportsShowParameters());

        public void ShowDetailedReports(EventsPaneType paneType, ReportPeriod reportPeriod = ReportPeriod.Month, ReportId selectedReport = null) =>
            _reportsViewLauncher.Value.ShowNewReports(new ReportsShowParameters(paneType, reportPeriod.ToNewReportPeriod(), selectedReport));

        public void ShowTaskReports(EventsPaneType paneType, ReportPeriod reportPeriod, PurchaseScenario scenario) =>
            _reportsViewLauncher.Value.ShowNewReports(new ReportsShowParameters(paneType, reportPeriod.ToNewReportPeriod()));

        public void ShowBetaFeedbackWindow() => _betaFeedbackViewLauncher.Value.ShowFeedbackReportWindow();

        public void ShowPauseProtectionWindow() => _pauseProtectionViewLauncher.Value.ShowPauseProtection();

        /// <summary>
        /// The activation chat with no scenario started here: the product picks the scenario.
        /// </summary>
        public Task ShowActivationScenarioWizard(PurchaseScenario scenario) =>
            _chatViewLauncher.Value.ShowActivationChat(scenario, new Dictionary<string, object>());

        // Views this edition lacks

        public void ShowSearch() => throw new NotSupportedException();

        public void ShowTechnologies(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowEncryptionMonitor(PurchaseScenario scenario) => throw new NotSupportedException();

        public void ShowFirewallSettings() => throw new NotSupportedException();

        public void ShowActivationScenarioWizardForSubscriptionStatusUpdate(bool isPrimary, string slotId) => throw new NotSupportedException();

        public void ShowActivationScenarioWizardInUserMode() => throw new NotSupportedException();

        public void ShowKesPatchUpdates() => throw new NotSupportedException();

        public void ShowKesKsnAgreementOnStartup(NorveVia.Kis.UI.Bootstrapping.KsnApprovalState ksnApprovalState) => throw new NotSupportedException();

        public void ShowAiAgentControlFeatureSettings() => throw new NotSupportedException();

        public void ShowAiAgentSettings(ulong applicationId) => throw new NotSupportedException();

        public void ShowAiAgentsList() => throw new NotSupportedException();

        public void ShowDeviceControlRequestAccessWindow() => throw new NotSupportedException();

        public void ShowClaimWindow(NorveVia.Kis.UI.Claim.Message message) => throw new NotSupportedException();

        public void ShowChallengeResponseWindow() => throw new NotSupportedException();

        public void ShowParametersImportKsvlaWarningDialog() => throw new NotSupportedException();

        public void ShowMigrationToKartWindow() => throw new NotSupportedException();

        public void ShowRaVpnSettings() => throw new NotSupportedException();
    }
}
