/*
 * Runs an activation simulation for a license reference with no user interaction and routes the
 * outcome to Done or Fail. Execute starts the simulation through the reference and gives the start
 * result to the base class's Start. Later state changes arrive through the ReportState override.
 * Progress and two cloud failures are ignored, and an optional form is skipped on the user's
 * behalf. A finished simulation goes to Done with its license info unless that license has no
 * slots.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class SilentSimulationStep : BaseSimulationStep, IScenarioStep<ILicenseReference>
{
    public required IScenarioStep<CheckInfo> Done { get; set; }

    public required IScenarioStep Fail { get; set; }

    public void Execute(ILicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        // The start result, even a failure code, goes to Start together with the handler and the
        // cancellable.
        ResultCode r = licenseReference.StartSimulation(Services, this, out IActivationHandler handler, out ICancellable cancellable);

        Start(handler, cancellable, r, licenseReference);
    }

    /// <summary>
    /// Simulation runs without user interaction: start, progress, timeouts and usage-report failures
    /// are ignored, the optional form is skipped, and any other state ends in Fail.
    /// </summary>
    protected override void ReportState(HybridLicensingState state, IActivationHandler handler)
    {
        switch (state)
        {
            case HybridLicensingState.CloudQueryLicenseTimeout:
            case HybridLicensingState.CloudReportLicenseUseFailed:
            case HybridLicensingState.Started:
            case HybridLicensingState.InProgress:
                Trace.TraceInformation($"Ignore {state}");
                break;

            case HybridLicensingState.OptionalForm:
                Trace.TraceInformation("Skip optional form");
                // The cast expects the OptionalForm handler to implement the optional-form
                // interface; any other handler throws InvalidCastException.
                var optionalFormHandler = (IActivationOptionalFormHandler)handler;
                optionalFormHandler.Skip();
                break;

            case HybridLicensingState.Finished:
                Trace.TraceInformation("Simulation completed");
                var r = (IHybridActivationSuccessHandler)handler;
                var info = new CheckInfo();
                // GetLicenseInfo fills the freshly created CheckInfo by reference.
                r.GetLicenseInfo(ref info);

                // A finished simulation whose license has no slots still counts as a failure.
                if (IsNoSlotsLicense(info))
                {
                    Trace.TraceInformation("Activation failed: no slots");
                    Controller.ExecuteStep(Fail);
                }
                else
                {
                    Controller.ExecuteStep(Done, info);
                }

                break;

            // Any state not listed above ends the scenario in Fail.
            default:
                Trace.TraceInformation($"Activation failed: {state}");
                Controller.ExecuteStep(Fail);
                break;
        }
    }
}
