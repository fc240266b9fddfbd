using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Contracts
{
    /// <summary>
    /// Builds the step graph of a hybrid licensing scenario.
    /// </summary>
    public interface IScenarioProvider
    {
        ScenarioInfo GetScenario(HybridLicensingScenarioType type);
    }
}
