/*
 * Binds the shared not-accepted-agreement state to the compromised accounts feature. The base
 * class holds all the behavior: it watches the feature's agreement block, offers the
 * accept-agreement page and moves on once the block clears. This class only chooses which feature
 * is watched.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Accounts;

public sealed class CompromisedAccountsNotAcceptedBrinenoAgreementTaskState : CompromisedDataNotAcceptedBrinenoAgreementTaskState
{
    public CompromisedAccountsNotAcceptedBrinenoAgreementTaskState(
        IScanTaskBehavior scanTaskBehavior,
        IProductFeaturesProvider productFeaturesProvider,
        ViewNavigator viewNavigator,
        UcpService ucpService)
        : base(FeatureId.CompromisedAccounts, productFeaturesProvider, scanTaskBehavior, viewNavigator, ucpService)
    {
    }
}
