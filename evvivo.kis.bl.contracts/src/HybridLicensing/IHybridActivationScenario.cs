using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;

namespace NorveVia.Kis.BL.Contracts.HybridLicensing
{
    /// <summary>
    /// Starts the hybrid activation scenarios and tells whether one must run at product startup.
    /// </summary>
    public interface IHybridActivationScenario
    {
        bool IsStartupScenarioRequired(out ActivationScenarioType scenarioType);

        ResultCode StartScenario(ActivationScenarioType type, ActivationScenarioFlags flags, IHybridActivationStateChangedCallback callback, out ICancellable cancellable);

        ResultCode StartScenarioUcpDisconnect(Action onUcpDisconnecting, IHybridActivationStateChangedCallback callback, out ICancellable cancellable);

        ResultCode StartScenarioWithPersonalTrial(uint trialTierId, IHybridActivationStateChangedCallback callback, out ICancellable cancellable);

        ResultCode StartScenarioFromThankPage(string activationCode, string userEmail, IHybridActivationStateChangedCallback callback, out ICancellable cancellable);

        ResultCode StartScenarioShareLink(string shareLicenseToken, IHybridActivationStateChangedCallback callback, out ICancellable cancellable);
    }
}
