/*
 * Starts reactivation with a new ReactivationLicenseReference. If the execution context holds a
 * reactivation ticket, the reference is paired with the ticket in a ResolvedLicenseReference and
 * sent to Activate. Otherwise the unresolved reference goes to Simulate.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.BL.Common;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ReactivationStartStep : MandatoryScenarioStepBase, IScenarioStep
{
    public required IScenarioStep<ILicenseReference> Simulate { get; set; }
    
    public required IScenarioStep<IResolvedLicenseReference> Activate { get; set; }
    
    /// <inheritdoc />
    public void Execute()
    {
        var license = new ReactivationLicenseReference();
        var ticket = ExecutionContext.ReactivationTicket;
        
        if (ticket.HasValue)
        {
            Trace.TraceInformation("Picking up reactivation ticket");

            Controller.ExecuteStep(
                Activate, 
                new ResolvedLicenseReference(license, ticket.Value));
        }
        else
        {
            Trace.TraceInformation("No reactivation ticket specified");
            
            Controller.ExecuteStep(Simulate, license);
        }
    }
}
