/*
 * Handles a license found for another product. An expired license is skipped at once; otherwise
 * the step reports ActivationOtherProduct with itself as the handler. The handler then either
 * activates the license's activation code through the Activate step or skips the license so the
 * user can enter a code. StartRequest must run first, because it stores the license info that the
 * handler methods read through Guard.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal abstract class BaseLicenseForAnotherProductStep
        : ScenarioStepBase,
            IHybridActivationFoundValidLicenseForAnotherProductHandler
    {
        private CheckInfo? _licenseInfo;

        public required IScenarioStep<ILicenseReference> Activate { get; set; }

        protected abstract void SkipLicense(CheckInfo licenseInfo);

        protected void StartRequest(CheckInfo licenseInfo)
        {
            Guard.ArgumentIsNotNull(licenseInfo);
            _licenseInfo = licenseInfo;

            // Expired licenses are skipped with null instead of the license info, unlike the skips
            // made through the handler.
            if (_licenseInfo.InvalidReason == InvalidReason.Expired)
            {
                Trace.TraceInformation(
                    $"Other product license is expired, KeyType={_licenseInfo.KeyInfo.Type}, TierId={_licenseInfo.ProductTierId}");

                // we can't activate this license
                // so we can't reuse it 
                // and can't suggest to change
                // so we silently ignore this license
                // and proceed with default flow
                SkipLicense(null);
            }
            else
            {
                ReportState(HybridLicensingState.ActivationOtherProduct, this);
            }
        }

        #region IHybridActivationFoundValidLicenseForAnotherProductHandler methods

        CheckInfo IHybridActivationFoundValidLicenseForAnotherProductHandler.GetOtherLicenseInfo() =>
            Guard.EnsureIsNotNull(_licenseInfo);

        /// <summary>
        /// Builds a reference from the license's activation code; if activation fails, the fallback
        /// skips this license. Simulation is marked as already performed only when the subclass
        /// says none is needed: with the default IsNeedSimulateLicense of true,
        /// IsSimulationPerformed is false.
        /// </summary>
        bool IHybridActivationFoundValidLicenseForAnotherProductHandler.ActivateOtherTierLicense()
        {
            string activationCode = Guard.EnsureIsNotNull(_licenseInfo).KeyInfo.ActivationCode;

            Trace.TraceInformation(
                $"Proceeding activation of other tier product with code {Utils.GetActivationCodeTrace(activationCode)}");

            var resolvedLicenseReference =
                new ResolvedLicenseReference(new CodeLicenseReference(activationCode), _licenseInfo, null)
                {
                    ChangeTierConfirmationNeeded = IsChangeTierConfirmationNeeded(),
                    ActivationErrorFallbackAction = () => SkipLicense(_licenseInfo),
                    IsSimulationPerformed = !IsNeedSimulateLicense()
                };

            Controller.ExecuteStep(Activate, resolvedLicenseReference);

            return true;
        }

        /// <summary>
        /// Skips this license and passes its info to SkipLicense, so the default flow can ask for a
        /// code.
        /// </summary>
        bool IHybridActivationFoundValidLicenseForAnotherProductHandler.EnterActivationCode()
        {
            SkipLicense(_licenseInfo);
            return true;
        }

        #endregion

        /// <summary>
        /// Default is true, so activation through ActivateOtherTierLicense expects a simulation
        /// unless a subclass overrides this.
        /// </summary>
        protected virtual bool IsNeedSimulateLicense()
        {
            return true;
        }

        /// <summary>
        /// Default is false, so no tier-change confirmation is requested unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual bool IsChangeTierConfirmationNeeded() => false;
    }
}
