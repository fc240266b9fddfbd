using NorveVia.Kis.BL.Common;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Variant for resolved references. A prepaid-subscription response is shown as an error when
    /// the license itself does not require prepaid.
    /// </summary>
    internal sealed class AddResolvedLicenseToUcpAccountStep : BaseAddLicenseToUcpAccountStep<IResolvedLicenseReference>
    {
        protected override bool SwitchToEnterActivationCode()
        {
            // Note: KIS was *not developed* for an add activation code workflow. In this workflow
            // we can't show the activation code dialog. So for a quick fix it was decided to
            // skip this case. If KIS will be support this scenario then by the nature of things we will have
            // to ask license agreement.
            return false;
        }

        protected override void ProcessAddLicenseByActivationCodeError(int result,
                                                                       Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.RequestError info)
        {
            // The server reported a prepaid code, but the resolved license does not need one. The
            // error goes straight to the user instead of the prepaid branch in the base class.
            if (IsTryAddPrePaidSubscription(result) && !LicenseReference.LicenseInfo.IsRequiredPrePaidSubscription())
            {
                Trace.TraceInformation("Possible try add not prepaid resolved license to UCP account, but response said prepaid code, displaying error");
                ReportError(result);
            }
            else
            {
                base.ProcessAddLicenseByActivationCodeError(result, info);
            }
        }
    }
}
