/*
 * Passes true to Done only when a license exists and it is account-based. Otherwise Done receives
 * false.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.Log;
using NorveVia.Kis.BL.Contracts.Metrics;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CheckIsActiveLicenseABStep : ScenarioStepBase, IScenarioStep
{
    public required IScenarioStep<bool> Done;

    public void Execute()
    {
        var info = Services.LicenseInfoProvider.GetLicenseInfo();
        var result = info.HasLicense() && info.IsAccountBased();
        Controller.ExecuteStep(Done, result);
    }
}
