/*
 * Runs the VIIS setup from notifications, where every input comes through configurator prompts
 * rather than a settings page. It starts from None, asks for the address and port, and on
 * connection errors shows the error with the same retry and cancel actions. Cancelling either
 * prompt reverts the pending edits. Because the error path sets AddressAndPortValidation rather
 * than None, retries go through the prompt's callback and not through StartConfiguration.
 */
using System;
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
    public sealed class KsvlaViisSettingsConfigurationOnNotificationsLogic : KsvlaViisSettingsConfigurationLogicBase<IKsvlaViisSettingsConfiguratorOnNotifications>
    {
        private readonly ValidatorsFactory _validatorsFactory;

        public KsvlaViisSettingsConfigurationOnNotificationsLogic(IKesSettingsManager settingsManager, IKsvlaService ksvlaService, ProductEnvironment productEnvironment, IKsvlaViisSettingsConfiguratorOnNotifications configurator, ISettingsApplier settingsApplier, ValidatorsFactory validatorsFactory) : base(settingsManager, ksvlaService, productEnvironment, configurator, settingsApplier)
        {
            _validatorsFactory = Guard.EnsureArgumentIsNotNull(validatorsFactory);
        }

        protected override KsvlaViisSettingsConfigurationState InitialState => KsvlaViisSettingsConfigurationState.None;

        protected override void Start()
        {
            // Marks address entry as the current step before prompting, so IsInInitialState is
            // false while the user types.
            SetCurrentState(KsvlaViisSettingsConfigurationState.AddressAndPortValidation);
            RequestViisAddressAndPort();
        }

        protected override void UnableToConnectToViisWithError(ResultCode errorCode)
        {
            Configurator.OnUnableToConnectToViisWithError(errorCode, ValidateAddressAndPortAndTryConnectAsync, () => CancelConfiguration(true));
        }

        private void RequestViisAddressAndPort()
        {
            Configurator.OnConfigureViisAddressAndPort(ValidateAddressAndPortAndTryConnectAsync, () => CancelConfiguration(true));
        }

        /// <summary>
        /// onValidateResult receives true when the address is valid, which tells the prompt whether
        /// it may accept. Example: an Ok result sets result to false, reports true, then starts the
        /// connection; any other error reports false and only logs. Only the address is validated;
        /// the port goes to the connection as it stands.
        /// </summary>
        private void ValidateAddressAndPortAndTryConnectAsync(Action<bool> onValidateResult)
        {
            var validationResult = _validatorsFactory.Presets.ViisAddressValidator.Validate(ViisAddress);

            var result = validationResult != NetworkAddressValidationError.Ok;
            onValidateResult(!result);

            if (result)
            {
                Tracer.TraceInformation($"Can not commit viis settings with invalid address, Error: {validationResult}");
            }
            else
            {
                Tracer.TraceInformation("Viis address valid");
                StartConnectionAsync();
            }
        }
    }
}
