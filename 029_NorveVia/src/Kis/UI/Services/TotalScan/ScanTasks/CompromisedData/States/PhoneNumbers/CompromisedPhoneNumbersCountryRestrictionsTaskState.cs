/*
 * State for phone numbers blocked by country restrictions: it reports ScanTaskState.None and gets
 * from UcpTaskStateBase the move to the unregistered state whenever the UCP connection reports an
 * unregistered status.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.TotalScan;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.PhoneNumbers
{
    /// <summary>
    /// State that represents Compromised Phone Numbers Country Restrictions state.
    /// </summary>
    public sealed class CompromisedPhoneNumbersCountryRestrictionsTaskState : UcpTaskStateBase
    {
        public CompromisedPhoneNumbersCountryRestrictionsTaskState(IScanTaskBehavior scanTaskBehavior, UcpService ucpService)
            : base(scanTaskBehavior, ucpService)
        {
        }

        /// <inheritdoc />
        public override ScanTaskState ScanState => ScanTaskState.None;
    }
}
