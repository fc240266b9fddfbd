namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// Routes a preinstalled or found activation code: a reference whose license is already known
/// goes on to activation, any other reference is simulated first to learn its license.
/// </summary>
internal sealed class ActivatePreinstalledDecisionStep : ScenarioStepBase, IScenarioStep<ILicenseReference>
{
    public required IScenarioStep<ILicenseReference> Simulate { get; set; }

    public required IScenarioStep<IResolvedLicenseReference> Activate { get; set; }

    public void Execute(ILicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        if (licenseReference is IResolvedLicenseReference resolvedLicenseReference)
        {
            Controller.ExecuteStep(Activate, resolvedLicenseReference);
        }
        else
        {
            Controller.ExecuteStep(Simulate, licenseReference);
        }
    }
}
