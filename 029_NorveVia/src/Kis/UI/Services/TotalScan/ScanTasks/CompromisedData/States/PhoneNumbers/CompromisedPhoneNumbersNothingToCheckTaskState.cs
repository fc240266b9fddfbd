/*
 * Phone-number version of the nothing-to-check state. The shared base re-reads storage and leaves
 * once leaks or logins appear, and this class adds the action. The action opens the compromised
 * phone number welcome page with the empty purchase scenario; unlike the accounts version, it
 * passes no invitation source.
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

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.PhoneNumbers;

public sealed class CompromisedPhoneNumbersNothingToCheckTaskState : CompromisedDataNothingToCheckTaskState
{
    private readonly ViewNavigator _viewNavigator;

    public CompromisedPhoneNumbersNothingToCheckTaskState(
        IScanTaskBehavior scanTaskBehavior,
        Func<ICompromisedDataStorage> compromisedDataStorageFactory,
        UcpService ucpService,
        ViewNavigator viewNavigator)
        : base(scanTaskBehavior, compromisedDataStorageFactory, ucpService)
    {
        _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
    }

    /// <summary>
    /// Each read of Action builds a new delegate, which only uses _viewNavigator, already checked
    /// for null in the constructor.
    /// </summary>
    public override Option<Action> Action
        => Option.Some<Action>(() => _viewNavigator.ShowCompromisedPhoneNumberWelcome(EmptyPurchaseScenario.Instance));
}
