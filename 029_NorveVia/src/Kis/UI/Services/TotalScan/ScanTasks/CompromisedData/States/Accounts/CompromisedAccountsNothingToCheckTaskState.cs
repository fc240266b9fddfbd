/*
 * Accounts version of the nothing-to-check state. The base re-reads storage and moves away once
 * leaks or logins appear, while this class gives the state an action. The action opens the
 * compromised accounts welcome page with the empty purchase scenario and an empty invitation
 * source.
 */
using NorveVia.Kis.UI.Services.CompromisedData.Storage;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Accounts;

public sealed class CompromisedAccountsNothingToCheckTaskState : CompromisedDataNothingToCheckTaskState
{
    private readonly ViewNavigator _viewNavigator;

    public CompromisedAccountsNothingToCheckTaskState(
        IScanTaskBehavior scanTaskBehavior,
        Func<ICompromisedDataStorage> compromisedDataStorageFactory,
        UcpService ucpService,
        ViewNavigator viewNavigator)
        : base(scanTaskBehavior, compromisedDataStorageFactory, ucpService)
    {
        _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
    }

    /// <summary>
    /// A new delegate is built on each read of Action. It captures _viewNavigator, which the
    /// constructor has already checked for null.
    /// </summary>
    public override Option<Action> Action
        => Option.Some<Action>(() => _viewNavigator.ShowCompromisedAccountsWelcomePage(EmptyPurchaseScenario.Instance, invitationSource: ""));
}
