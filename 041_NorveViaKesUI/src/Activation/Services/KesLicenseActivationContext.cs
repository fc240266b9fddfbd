using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;

namespace NorveVia.Kes.UI.Activation.Services
{
    /// <summary>
    /// The activation scenario under way and the inputs it was started with, one for the whole UI,
    /// so that a retry or a restart of the wizard can replay it. Starting a scenario drops the
    /// inputs of the one before; finishing it leaves no scenario (Unknown).
    /// </summary>
    public sealed class KesLicenseActivationContext
    {
        public KesActivationScenarioType ActivationScenario { get; private set; }

        public string ActivationCode { get; private set; }

        public string PreinstalledActivationCode { get; private set; }

        public IList<byte> LicenseBuffer { get; private set; }

        public CheckInfoT CheckInfo { get; private set; }

        public bool? IsPrimary { get; private set; }

        public string SlotId { get; private set; }

        public void StartCodeActivationScenario(string activationCode, string preinstalledActivationCode)
        {
            Start(KesActivationScenarioType.CodeActivation);
            ActivationCode = activationCode;
            PreinstalledActivationCode = preinstalledActivationCode;
        }

        public void StartKeyActivationScenario(IList<byte> licenseBuffer, CheckInfoT checkInfo)
        {
            Start(KesActivationScenarioType.KeyActivation);
            LicenseBuffer = licenseBuffer;
            CheckInfo = checkInfo;
        }

        public void StartBetaActivationScenario() => Start(KesActivationScenarioType.BetaActivation);

        public void StartTrialActivationScenario() => Start(KesActivationScenarioType.TrialActivation);

        public void StartSubscriptionStatusUpdateScenario(bool isPrimary, string slotId)
        {
            Start(KesActivationScenarioType.SubscriptionStatusUpdate);
            IsPrimary = isPrimary;
            SlotId = slotId;
        }

        public void FinishScenario() => Start(KesActivationScenarioType.Unknown);

        /// <summary>
        /// Hands the controller the dispatcher that receives the outcome of the scenario.
        /// </summary>
        public void AttachDispatcher(KesActivationController activationController, IKesActivationStateChangeDispatcher dispatcher)
            => activationController.AttachDispatcher(dispatcher);

        public void DetachDispatcher(KesActivationController activationController, IKesActivationStateChangeDispatcher dispatcher)
            => activationController.DetachDispatcher(dispatcher);

        private void Start(KesActivationScenarioType scenario)
        {
            ActivationScenario = scenario;
            ActivationCode = null;
            PreinstalledActivationCode = null;
            LicenseBuffer = null;
            CheckInfo = null;
            IsPrimary = null;
            SlotId = null;
        }
    }
}
