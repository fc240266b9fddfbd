/*
 * Entry state for the accounts scan task. It reports Idle and, when Handle is called, asks
 * CompromisedAccountsStatesCalculator for the current accounts state and maps it to the next task
 * state. Unauthorized goes to the unregistered state, RegisteringBrineno to the registering state,
 * and an unaccepted agreement to the agreement state. EnabledNone goes to nothing-to-check, and
 * the enabled, disabled and manual-check states all go to scanning.
 */
using NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Accounts;

public sealed class CompromisedAccountsNotStartedTaskState : CompromisedDataNotStartedTaskState
{
    private readonly CompromisedAccountsStatesCalculator _compromisedAccountsStatesCalculator;

    public CompromisedAccountsNotStartedTaskState(
        IScanTaskBehavior scanTaskBehavior,
        CompromisedAccountsStatesCalculator compromisedAccountsStatesCalculator)
        : base(scanTaskBehavior)
    {
        _compromisedAccountsStatesCalculator = compromisedAccountsStatesCalculator.EnsureIsNotNull(nameof(compromisedAccountsStatesCalculator));
    }

    public override ScanTaskState ScanState => ScanTaskState.Idle;

    public override void Handle()
    {
        // The state is computed afresh on each Handle call rather than stored, so the result
        // reflects the moment the task is handled.
        var compromisedAccountsStatus = _compromisedAccountsStatesCalculator.CalculateState();

        _tracer.TraceInformation($"Calculated compromised accounts status is {compromisedAccountsStatus}.");

        switch (compromisedAccountsStatus)
        {
            case CompromisedAccountsState.Unauthorized:
                Handle(typeof(CompromisedDataUnregisteredTaskState));
                break;
            // Four calculator states, including Disabled and ManualCheckMode, all lead to the same
            // scanning state, and the calculator value is not passed on to it.
            case CompromisedAccountsState.ManualCheckMode:
            case CompromisedAccountsState.Disabled:
            case CompromisedAccountsState.EnabledSingle:
            case CompromisedAccountsState.EnabledMany:
                Handle(typeof(CompromisedDataScanningTaskState));
                break;
            case CompromisedAccountsState.NotAcceptedBrinenoAgreement:
                Handle(typeof(CompromisedDataNotAcceptedBrinenoAgreementTaskState));
                break;
            case CompromisedAccountsState.RegisteringBrineno:
                Handle(typeof(CompromisedDataBrinenoRegisteringTaskState));
                break;
            case CompromisedAccountsState.EnabledNone:
                Handle(typeof(CompromisedDataNothingToCheckTaskState));
                break;
            // Any value not listed above throws UnexpectedValueException carrying that value,
            // instead of leaving the task in Idle.
            default:
                throw new UnexpectedValueException(compromisedAccountsStatus);
        }
    }
}
