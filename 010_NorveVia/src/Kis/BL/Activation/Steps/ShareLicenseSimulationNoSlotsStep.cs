/*
 * Simulates the no-free-slots outcome of license sharing. Execute stores the reference and reports
 * NoSlotsLeftShareLink with itself as handler, without calling any service. Retry hands the
 * original reference to the Retry step; extending devices and entering an activation code are not
 * offered.
 */
namespace NorveVia.Kis.BL.Activation.Steps
{
    using Platform.NativeInterop.Eka.Ipm;
    using Platform.NativeInterop.Eka.Licensing.Facade.Product;
    using Contracts;
    using Contracts.HybridLicensing;
    using Contracts.HybridLicensing.Handlers;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;


    /// <summary>
    /// Шаг симуляции нет слотов на передачу лицензии
    /// </summary>
    internal sealed class ShareLicenseSimulationNoSlotsStep : ScenarioStepBase,
        IScenarioStep<IResolvedLicenseReference>,
        IHybridActivationNoSlotsAvailableHandler
    {
        public required IScenarioStep<ILicenseReference> Retry { get; set; }

        /// <summary>
        /// Null until Execute runs; Retry guards on it and throws if it is still unset.
        /// </summary>
        private IResolvedLicenseReference? _licenseReference;

        public void Execute(IResolvedLicenseReference licenseReference)
        {
            _licenseReference = licenseReference;
            ReportState(HybridLicensingState.NoSlotsLeftShareLink, this);
        }

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.Retry()
        {
            // Passes OriginalReference rather than the resolved reference, because the Retry step
            // takes an ILicenseReference.
            Controller.ExecuteStep(Retry, Guard.EnsureIsNotNull(_licenseReference).OriginalReference);

            return true;
        }

        /// <inheritdoc />
        Option<ExtendLicenseInfo> IHybridActivationNoSlotsAvailableHandler.GetExtendLicenseDevicesInfo() => Option<ExtendLicenseInfo>.None;

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.EnterActivationCode() => false;

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.CanEnterActivationCode() => false;
    }
}
