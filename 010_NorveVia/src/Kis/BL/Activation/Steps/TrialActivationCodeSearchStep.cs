/*
 * Looks up a trial or embedded activation code for the product type set in the execution context
 * and sends it to Activate. NotFound runs when no product type is set or when the provider does
 * not return sOk.
 */
using NorveVia.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;

// Searching for default activation code
namespace NorveVia.Kis.BL.Activation.Steps
{
    internal sealed class TrialActivationCodeSearchStep : ScenarioStepBase, IScenarioStep
    {
        public required IScenarioStep<CodeLicenseReference> Activate { get; set; }
        public required IScenarioStep NotFound { get; set; }

        public void Execute()
        {
            if (ExecutionContext.TrialProductType.HasValue)
            {
                var productType = ExecutionContext.TrialProductType.Value;
                var code = string.Empty;

                if (Services.TrialCodeProvider.GetTrialOrEmbeddedCode(productType, ref code) == ResultCode.sOk)
                {
                    Trace.TraceInformation($"Found default activation code for {productType}: {Utils.GetActivationCodeTrace(code)}");

                    // If activating this code later fails, the fallback marks automatic license
                    // selection as failed and goes to NotFound, so a bad default code ends the
                    // same way as a missing one.
                    var codeLicenseReference = new CodeLicenseReference(code, ActivationStringSource.TrialCode)
                    {
                        ActivationErrorFallbackAction = () =>
                        {
                            ExecutionContext.IsAutomaticLicenseSelectionFailed = true;
                            Controller.ExecuteStep(NotFound);
                        }
                    };
                    Controller.ExecuteStep(Activate, codeLicenseReference);
                    // Returning here keeps the found-code path from also reaching NotFound below.
                    return;
                }
                Trace.TraceInformation($"Default activation code for {productType} not found");
            }

            Controller.ExecuteStep(NotFound);
        }
    }
}
