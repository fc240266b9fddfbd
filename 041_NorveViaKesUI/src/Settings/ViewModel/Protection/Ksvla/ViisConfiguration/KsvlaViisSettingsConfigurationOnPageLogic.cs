/*
 * Runs the VIIS setup from a settings page, where the user edits the address and port in place and
 * Commit starts the flow. Its initial state is AddressAndPortValidation, which is also where
 * connection errors return. After a failure or an invalid address, the user can therefore edit the
 * values and commit again.
 */
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.NetworkAddress;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration
{
    public sealed class KsvlaViisSettingsConfigurationOnPageLogic : KsvlaViisSettingsConfigurationLogicBase<IKsvlaViisSettingsConfiguratorOnPage>
    {
        private readonly ValidatorsFactory _validatorsFactory;
        
        public KsvlaViisSettingsConfigurationOnPageLogic(IKesSettingsManager settingsManager, IKsvlaService ksvlaService, ProductEnvironment productEnvironment, IKsvlaViisSettingsConfiguratorOnPage configurator, ISettingsApplier settingsApplier, ValidatorsFactory validatorsFactory) : base(settingsManager, ksvlaService, productEnvironment, configurator, settingsApplier)
        {
            _validatorsFactory = Guard.EnsureArgumentIsNotNull(validatorsFactory);
        }

        protected override KsvlaViisSettingsConfigurationState InitialState => KsvlaViisSettingsConfigurationState.AddressAndPortValidation;

        protected override void Start() => ValidateAddressAndPortAndTryConnectAsync();

        /// <summary>
        /// No retry or cancel callbacks are passed; the page retries through another Commit.
        /// </summary>
        protected override void UnableToConnectToViisWithError(ResultCode errorCode) => Configurator.OnUnableToConnectToViisWithError(errorCode);

        /// <summary>
        /// An invalid address notifies the configurator and leaves the state at its initial value,
        /// so no flow starts; a valid one starts the connection. The port is not checked here.
        /// </summary>
        private void ValidateAddressAndPortAndTryConnectAsync()
        {
            var validationResult = _validatorsFactory.Presets.ViisAddressValidator.Validate(ViisAddress);

            if (validationResult != NetworkAddressValidationError.Ok)
            {
                Tracer.TraceInformation($"Can not commit viis settings with invalid address, error: {validationResult}");
                Configurator.OnViisAddressInvalid();
            }
            else
            {
                Tracer.TraceInformation("Viis address valid");
                StartConnectionAsync();
            }
        }
    }
}
