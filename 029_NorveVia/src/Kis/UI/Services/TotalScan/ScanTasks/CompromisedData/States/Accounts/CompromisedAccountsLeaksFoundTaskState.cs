/*
 * Concrete leaks-found state for the accounts task. The shared base decides whether leaks remain
 * and when to redirect, and this class supplies only what the task's action does: CoreAction opens
 * the compromised accounts welcome page.
 */
using NorveVia.Kis.UI.Services.CompromisedData.Storage;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Accounts;

public sealed class CompromisedAccountsLeaksFoundTaskState : CompromisedDataLeaksFoundTaskStateBase
{
    private readonly ViewNavigator _viewNavigator;

    public CompromisedAccountsLeaksFoundTaskState(
        IScanTaskBehavior scanTaskBehavior,
        Func<ICompromisedDataStorage> compromisedDataStorageFactory,
        UcpService ucpService,
        ViewNavigator viewNavigator)
        : base(scanTaskBehavior, ucpService, compromisedDataStorageFactory)
    {
        _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
    }

    /// <summary>
    /// Runs whenever the base Action delegate is invoked. It passes EmptyPurchaseScenario.Instance
    /// and an empty invitationSource instead of any caller-specific values.
    /// </summary>
    protected override void CoreAction()
        => _viewNavigator.ShowCompromisedAccountsWelcomePage(EmptyPurchaseScenario.Instance, invitationSource: "");
}
