/*
 * Runs an interactive activation simulation for a license reference; SimulationStep adds nothing
 * to the shared base. Execute and the retry path start the simulation the same way and pass the
 * result to Start.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.BL.Contracts;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class SimulationStep : SimulationStepBase
{
}

internal abstract class SimulationStepBase : BaseSimulationStep, IScenarioStep<ILicenseReference>
{
    public void Execute(ILicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        ResultCode r = licenseReference.StartSimulation(Services, this, out IActivationHandler handler, out ICancellable cancellable);

        Start(handler, cancellable, r, licenseReference);
    }

    /// <summary>
    /// A retry restarts the simulation for the LicenseReference kept by the base class and returns
    /// the new start result to the caller.
    /// </summary>
    protected override ResultCode RetryStep() => Simulate(LicenseReference);

    private ResultCode Simulate(ILicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        ResultCode r = licenseReference.StartSimulation(Services, this, out IActivationHandler handler, out ICancellable cancellable);

        Start(handler, cancellable, r, licenseReference);

        return r;
    }
}
