using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;

namespace NorveVia.Kis.BL.Contracts.HybridLicensing
{
    /// <summary>
    /// Told of each state a hybrid activation scenario reports, with the handler the UI drives that
    /// state through.
    /// </summary>
    public interface IHybridActivationStateChangedCallback
    {
        bool OnActivationScenarioStateChanged(HybridLicensingState state, IHybridActivationHandler handler);
    }
}
