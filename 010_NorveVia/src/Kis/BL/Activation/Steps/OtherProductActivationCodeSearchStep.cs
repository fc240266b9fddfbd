/*
 * Looks for a license that belongs to another product and decides whether to reuse it. The
 * parameterless Execute queries the licensing facade, while the CheckInfo overload takes a license
 * from its caller and filters it by invalid reason. A usable non-trial license goes to the base
 * class's StartRequest. Trials and unusable results go to Continue, with trials carried along as a
 * value. A blocked key file with an unknown feature set is reactivated through Simulate using its
 * activation code.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.BL.Activation.Steps
{
  internal sealed class OtherProductActivationCodeSearchStep : BaseLicenseForAnotherProductStep, IScenarioStep
                                                             , IScenarioStep<CheckInfo>
  {
    /// <summary>
    /// Both Execute overloads set this before branching, so IsChangeTierConfirmationNeeded can read
    /// the license that was examined.
    /// </summary>
    private CheckInfo? _previousLicenseInfo;


    public required IScenarioStep<Option<CheckInfo>> Continue { get; set; }
    public required IScenarioStep<CodeLicenseReference> Simulate { get; set; }


    public void Execute()
    {
      // A fresh instance is filled by reference, and its fields are read even when the result is a
      // failure.
      _previousLicenseInfo = new CheckInfo();
      ResultCode resultCode = Services.LicensingFacade.GetPreviousLicenseInfo(ref _previousLicenseInfo);

      if(resultCode == ResultCode.sOk)
      {
        // A trial is passed to Continue as a value, so the next step still receives it.
        if(_previousLicenseInfo.IsTrial())
        {
          Trace.TraceInformation($"Other product license {_previousLicenseInfo.KeyInfo.Type} is not acceptable in {GetType()}");
          SkipLicense(_previousLicenseInfo);
        }
        else
        {
          StartRequest(_previousLicenseInfo);
        }
      }
      else if(resultCode == ResultCode.ERROR_RESULT_IMPLEMENTATION_SPECIFIC
           && _previousLicenseInfo.FeatureSet == FeatureSet.SetUnknown
           && _previousLicenseInfo.InvalidReason == Platform.NativeInterop.Eka.Licensing.Facade.Product.InvalidReason.KeyFileBlocked)
      {
        // Only this exact failure combination triggers reactivation, which uses the stored
        // activation code tagged as coming from a license file.
        Trace.TraceInformation($"Other product license {_previousLicenseInfo.KeyInfo.Type}. No licensing objects try reactivate");
        Controller.ExecuteStep(Simulate, new CodeLicenseReference(_previousLicenseInfo.KeyInfo.ActivationCode, Contracts.HybridLicensing.ActivationStringSource.LicFile));
      }
      else
      {
        // Any other failure skips ahead with no license.
        Trace.TraceInformation($"Other product license not found. Result {resultCode}");
        SkipLicense(null);
      }
    }


    public void Execute(CheckInfo licenseInfo)
    {
      _previousLicenseInfo = licenseInfo;
      // A license that is not processable is dropped even when it is a trial, so Continue receives
      // an empty option.
      if(CanProcessCheckInfo(licenseInfo))
      {
        if(licenseInfo.IsTrial())
        {
          Trace.TraceInformation($"Other product license {licenseInfo.KeyInfo.Type} is not acceptable in {GetType()}");
          SkipLicense(licenseInfo);
        }
        else
        {
          StartRequest(licenseInfo);
        }
      }
      else
      {
        SkipLicense(null);
      }
    }


    /// <summary>
    /// A trial with a known key type passes only for MaintenanceExpired or FeatureInGracePeriod;
    /// every other license also passes for GatewayGracePeriod. For example, a trial in
    /// MaintenanceExpired reaches Continue with its value, while a trial in GatewayGracePeriod
    /// reaches it empty.
    /// </summary>
    private bool CanProcessCheckInfo(CheckInfo licenseInfo)
    {
      return (licenseInfo.KeyInfo.Type != Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyType.Unknown && licenseInfo.IsTrial()) 
             ? licenseInfo.InvalidReason is Platform.NativeInterop.Eka.Licensing.Facade.Product.InvalidReason.MaintenanceExpired or Platform.NativeInterop.Eka.Licensing.Facade.Product.InvalidReason.FeatureInGracePeriod
             : licenseInfo.InvalidReason is Platform.NativeInterop.Eka.Licensing.Facade.Product.InvalidReason.MaintenanceExpired or Platform.NativeInterop.Eka.Licensing.Facade.Product.InvalidReason.FeatureInGracePeriod or Platform.NativeInterop.Eka.Licensing.Facade.Product.InvalidReason.GatewayGracePeriod;
    }


    /// <summary>
    /// A null license becomes an empty option.
    /// </summary>
    protected override void SkipLicense(CheckInfo? licenseInfo) => Controller.ExecuteStep(Continue, Option.FromReference(licenseInfo));


    /// <summary>
    /// Confirmation is requested whenever IsDowngrade is false for the examined feature set; the
    /// guard fails if no license has been examined yet.
    /// </summary>
    protected override bool IsChangeTierConfirmationNeeded() => !Services.IsDowngrade(Guard.EnsureIsNotNull(_previousLicenseInfo).FeatureSet);
  }
}
