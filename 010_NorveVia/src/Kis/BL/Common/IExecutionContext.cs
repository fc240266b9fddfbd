/*
 * Holds the mutable ActivationContext, registers pipeline actions and reports hybrid licensing
 * states together with their handler; registration returns a bool.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;

namespace NorveVia.Kis.BL.Common
{
    internal interface IExecutionContext
    {
        ActivationContext ActivationContext { get; set; }

        bool RegisterStatePipelineAction(IHybridLicensingStatePiplineAction piplineAction);
        void ReportState(HybridLicensingState state, IHybridActivationHandler handler);
    }
}
