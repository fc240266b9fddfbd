/*
 * Adds an account-based license to the user's UCP account through a request that needs the UCP
 * agreement. Any other license skips the request and goes straight to DoneWithSignature.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.Log;
using NorveVia.Kis.BL.Contracts.Metrics;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class BindLicenseToUcpAccountStep : BaseLicenseToUcpAccountStep<IResolvedLicenseReference>
{
    public IScenarioStep EnterActivationCode { get; set; }
    public override void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);
        if (licenseReference.LicenseInfo.KeyInfo.IsAccountBased)
        {
            // LicenseReference is set before StartRequest because LicenseInfo and ChangeUser read
            // it during the request.
            LicenseReference = licenseReference;
            StartRequest();
            return;
        }

        Trace.TraceInformation("License is not account based, skip add license by activation code");
        Controller.ExecuteStep(DoneWithSignature, licenseReference);
    }

    protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.WithUcp;
    protected override CheckInfo LicenseInfo => LicenseReference.LicenseInfo;
    /// <summary>
    /// Passes the current license on to the SwitchUser step, so the flow can continue with the same
    /// license after the user switches.
    /// </summary>
    protected sealed override bool ChangeUser() => SwitchToWaitingUserState(() => Controller.ExecuteStep(Guard.EnsureIsNotNull(SwitchUser), LicenseReference));
    protected override bool SwitchToEnterActivationCode()
    {
        // Returns false when no EnterActivationCode step is wired, so the caller knows the switch
        // did not happen.
        if (EnterActivationCode != null)
        {
            Controller.ExecuteStep(EnterActivationCode);
            return true;
        }

        return false;
    }
}
