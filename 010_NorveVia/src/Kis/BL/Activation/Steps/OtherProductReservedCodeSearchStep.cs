/*
 * Looks for a reserved license left by another product. When the facade finds one, its activation
 * code is wrapped as a reference sourced from ReservedLicense and passed to Simulate; otherwise
 * control goes straight to Continue.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps;

internal class OtherProductReservedCodeSearchStep : BaseLicenseForAnotherProductStep
{
    public IScenarioStep Continue { get; set; }
    public IScenarioStep<CodeLicenseReference> Simulate { get; set; }

    public void Execute()
    {
        var licenseInfo = new CheckInfo();
        ResultCode result = Services.LicensingFacade.GetPreviousReservedLicenseInfo(ref licenseInfo);
        if (result == ResultCode.sOk)
        {
            Trace.TraceInformation($"Other product license {licenseInfo.KeyInfo.Type}.");
            var reference = new CodeLicenseReference(licenseInfo.KeyInfo.ActivationCode, ActivationStringSource.ReservedLicense);
            Controller.ExecuteStep(Simulate, reference);
        }
        else
        {
            Trace.TraceInformation($"Other product reserved license not found. Result {result}");
            // Null is passed because no license info exists on failure; the override ignores the
            // argument and only runs Continue.
            SkipLicense(null);
        }
    }

    /// <summary>
    /// Hands license info supplied by the caller to the base request logic through StartRequest.
    /// </summary>
    public void Execute(CheckInfo licenseInfo)
    {
        StartRequest(licenseInfo);
    }

    protected override bool IsNeedSimulateLicense()
    {
        return false; 
    }
    
    protected override void SkipLicense(CheckInfo licenseInfo)
    {
        Controller.ExecuteStep(Continue);
    }
}
