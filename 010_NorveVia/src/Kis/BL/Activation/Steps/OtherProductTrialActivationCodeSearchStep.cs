/*
 * Takes the optional license forwarded by the other-product search step. It starts a request only
 * when the execution context has a trial product type and the license is a trial; otherwise it
 * moves on to Continue.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.BL.Activation.Steps
{
  internal sealed class OtherProductTrialActivationCodeSearchStep : BaseLicenseForAnotherProductStep,
                                                                    IScenarioStep<Option<CheckInfo>>
  {
    /// <summary>
    /// Defaults to a NoneScenarioStep, so skipping works without any configuration.
    /// </summary>
    public IScenarioStep Continue { get; set; } = new NoneScenarioStep();


    public void Execute(Option<CheckInfo> licenseInfo)
    {
      Guard.ArgumentIsNotNull(licenseInfo);
      if (ExecutionContext.TrialProductType.HasValue)
      {
        if (licenseInfo.HasValue && licenseInfo.Value.IsTrial())
        {
          StartRequest(licenseInfo.Value);
          return;
        }

        Trace.TraceInformation("Other product trial license not found");
      }

      SkipLicense(null);
    }

    /// <summary>
    /// The argument is ignored, because Continue takes no input.
    /// </summary>
    protected override void SkipLicense(CheckInfo? licenseInfo) => Controller.ExecuteStep(Continue);
  }
}
