/*
 * Idle starting state for phone numbers. When Start calls Handle, it asks the phone numbers state
 * service for the current tile status and maps it to the type of the next state.
 * TaskStateBase.Handle passes that type once to the scan task's SetState, which then builds the
 * phone-number state registered under it. Statuses outside the switch throw.
 */
using NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.PhoneNumbers
{
    /// <summary>
    /// State that represents <see cref="ScanTaskState.Idle"/> state.
    /// </summary>
    public sealed class CompromisedPhoneNumbersNotStartedTaskState : CompromisedDataNotStartedTaskState
    {
        private readonly CompromisedPhoneNumbersStateService _compromisedPhoneNumbersStateCalculator;

        public CompromisedPhoneNumbersNotStartedTaskState(IScanTaskBehavior scanTaskBehavior,
            CompromisedPhoneNumbersStateService compromisedPhoneNumbersStateCalculator)
            : base(scanTaskBehavior)
        {
            _compromisedPhoneNumbersStateCalculator = Guard.EnsureIsNotNull(compromisedPhoneNumbersStateCalculator,
                nameof(compromisedPhoneNumbersStateCalculator));
        }

        /// <inheritdoc />
        public override ScanTaskState ScanState => ScanTaskState.Idle;

        /// <summary>
        /// Handles the <see cref="CompromisedPhoneNumbersNotStartedTaskState"/>.
        /// </summary>
        /// <remarks>
        /// This method determines what state the task should be in.
        /// </remarks>
        public override void Handle()
        {
            // The status is read once per Handle call; the switch below only picks a key into the
            // scan task's state map.
            var compromisedPhoneNumbersState = _compromisedPhoneNumbersStateCalculator.GetCurrentState();
            _tracer.TraceInformation($"Calculated compromised phone numbers status is {compromisedPhoneNumbersState}.");

            switch (compromisedPhoneNumbersState)
            {
                case CompromisedAccountTileStatus.Unauthorized:
                    Handle(typeof(CompromisedDataUnregisteredTaskState));
                    break;
                // Two statuses share one target: both HasCheckedNumbers and Disabled move to the
                // scanning state.
                case CompromisedAccountTileStatus.HasCheckedNumbers:
                case CompromisedAccountTileStatus.Disabled:
                    Handle(typeof(CompromisedDataScanningTaskState));
                    break;
                case CompromisedAccountTileStatus.NotAcceptedBrinenoAgreement:
                    Handle(typeof(CompromisedDataNotAcceptedBrinenoAgreementTaskState));
                    break;
                case CompromisedAccountTileStatus.RegisteringBrineno:
                    Handle(typeof(CompromisedDataBrinenoRegisteringTaskState));
                    break;
                case CompromisedAccountTileStatus.NoCheckedNumbers:
                    Handle(typeof(CompromisedDataNothingToCheckTaskState));
                    break;
                case CompromisedAccountTileStatus.CountryRestrictions:
                    // The only key here that the phone-number task alone registers; the others are
                    // shared base types.
                    Handle(typeof(CompromisedPhoneNumbersCountryRestrictionsTaskState));
                    break;
                // Any other status throws UnexpectedValueException; since Handle runs inside
                // Start's queued work, the exception ends that work and no next state is
                // requested.
                default:
                    throw new UnexpectedValueException(compromisedPhoneNumbersState, nameof(compromisedPhoneNumbersState));
            }
        }
    }
}
