/*
 * Phone-number binding of the shared not-accepted-agreement state: it adds no behaviour of its own
 * and only passes FeatureId.CompromisedPhoneNumber to the base, together with the features
 * provider, scan task behaviour, view navigator and UCP service it receives.
 */
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.PhoneNumbers
{
    /// <summary>
    /// State that represents Compromised Phone Numbers Declined Brineno Agreement state.
    /// </summary>
    public sealed class CompromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskState :
        CompromisedDataNotAcceptedBrinenoAgreementTaskState
    {
        public CompromisedPhoneNumbersNotAcceptedBrinenoAgreementTaskState(
            IProductFeaturesProvider productFeaturesProvider,
            IScanTaskBehavior scanTaskBehavior,
            ViewNavigator viewNavigator,
            UcpService ucpService)
            : base(FeatureId.CompromisedPhoneNumber, productFeaturesProvider, scanTaskBehavior, viewNavigator, ucpService)
        {
        }
    }
}
