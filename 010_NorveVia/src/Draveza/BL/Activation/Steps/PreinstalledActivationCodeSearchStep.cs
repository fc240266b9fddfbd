/*
 * Looks for a preinstalled activation code and, if the provider reports one, decrypts it and wraps
 * it as a CodeLicenseReference with source PreInstalled. A found code goes to Done as a filled
 * Option. Otherwise control goes to NotFound, which must then be set, because
 * Guard.EnsureIsNotNull checks it only on that path.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Common;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class PreinstalledActivationCodeSearchStep : ScenarioStepBase, IScenarioStep
{
    public required IScenarioStep<Option<ILicenseReference>> Done { get; set; }
    public IScenarioStep? NotFound { get; set; }
    
    public void Execute()
    {
        var preinstalledCode = CheckPreinstalledCode();

        if (preinstalledCode is null)
        {
            Trace.TraceInformation("Preinstalled activation code not found");
            
            Controller.ExecuteStep(Guard.EnsureIsNotNull(NotFound));
        }
        else
        {
            Controller.ExecuteStep(Done, Option.FromReference(preinstalledCode));
        }
    }

    private ILicenseReference? CheckPreinstalledCode()
    {
        if (Services.PreinstalledCodeInfoProvider.IsPreinstalledCodeAvailable())
        {
            // The decrypted code is logged only through Utils.GetActivationCodeTrace, as in the
            // other steps.
            var preinstalledCode = Services.PreinstalledCodeInfoProvider.GetDecryptedPreinstalledCode();

            Trace.TraceInformation($"Found preinstalled activation code: {Utils.GetActivationCodeTrace(preinstalledCode)}");
            return new CodeLicenseReference(preinstalledCode, ActivationStringSource.PreInstalled);
        }

        return null;
    }    
}
