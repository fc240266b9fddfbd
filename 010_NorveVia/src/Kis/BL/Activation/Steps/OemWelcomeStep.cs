/*
 * Entry step for the OEM welcome screen. When Eula is already accepted it skips straight to
 * preinstalled activation; otherwise it reports the welcome state with itself as handler. From
 * that screen, Continue picks the GDPR or non-GDPR agreement step by region, and Update runs the
 * optional install step, whose presence CanUpdate reports.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers.Oem;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.BL.Activation.Steps
{
  internal sealed class OemWelcomeStep : ScenarioStepBase
                                       , IScenarioStep
                                       , IScenarioStep<bool>
                                       , IOemWelcomeHandler
  {
    /// <summary>
    /// Optional; when it is null, CanUpdate is false and Update fails its guard.
    /// </summary>
    public IScenarioStep?                   InstallNewVersion         { get; set; }
    public required IScenarioStep AcceptGdprAgreements { get; set; }
    public required IScenarioStep      AcceptNonGdprAgreements { get; set; }
    public required IScenarioStep      ActivatePreinstalled    { get; set; }

    public bool Update()
    {
      Controller.ExecuteStep(Guard.EnsureIsNotNull(InstallNewVersion));
      return true;
    }


    public bool CanUpdate() => InstallNewVersion is not null;


    /// <see cref="IOemWelcomeHandler.Continue"/>.
    public bool Continue()
    {
      if(Services.AgreementsManager.IsGdprRegion)
        Controller.ExecuteStep(AcceptGdprAgreements);
      else
        Controller.ExecuteStep(AcceptNonGdprAgreements);
      return true;
    }


    /// <see cref="IScenarioStep.Execute"/>
    public void Execute()
    {
      Execute(false);
    }


    /// <summary>
    /// Passing true shows the welcome screen even when Eula is already accepted; the parameterless
    /// Execute passes false.
    /// </summary>
    public void Execute(bool allwaysShow)
    {
      if(!allwaysShow && Services.AgreementsManager.IsAgreementAccepted(AgreementType.Eula))
        Controller.ExecuteStep(ActivatePreinstalled);
      else
        ReportState(HybridLicensingState.OemWelcome, this);
    }
  }
}
