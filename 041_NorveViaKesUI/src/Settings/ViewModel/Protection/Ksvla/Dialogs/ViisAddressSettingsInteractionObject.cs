using System;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs
{
    /// <summary>
    /// Payload of the integration server address dialog: the configuration logic holds the address
    /// and port the dialog edits; after a failed connection it also carries the error. Confirming
    /// first validates the entry and tries to connect; the dialog closes only when that succeeds.
    /// </summary>
    public sealed class ViisAddressSettingsInteractionObject : ConfirmationObject
    {
        private readonly Action<Action<bool>> _onValidateAndCallbackResult;

        private ViisAddressSettingsInteractionObject(KsvlaViisSettingsConfigurationOnNotificationsLogic logic,
            Action<Action<bool>> onValidateAndCallbackResult, ResultCode? errorCode)
        {
            Logic = logic ?? throw new ArgumentNullException(nameof(logic));
            _onValidateAndCallbackResult = onValidateAndCallbackResult ?? throw new ArgumentNullException(nameof(onValidateAndCallbackResult));
            ErrorCode = errorCode;
        }

        public static ViisAddressSettingsInteractionObject CreateDefault(
            KsvlaViisSettingsConfigurationOnNotificationsLogic logic, Action<Action<bool>> onValidateAndCallbackResult) =>
            new(logic, onValidateAndCallbackResult, null);

        public static ViisAddressSettingsInteractionObject CreateErrorWithCode(
            KsvlaViisSettingsConfigurationOnNotificationsLogic logic, Action<Action<bool>> onValidateAndCallbackResult,
            ResultCode errorCode) =>
            new(logic, onValidateAndCallbackResult, errorCode);

        public KsvlaViisSettingsConfigurationOnNotificationsLogic Logic { get; }

        public ResultCode? ErrorCode { get; }

        public bool HasError => ErrorCode.HasValue;

        protected override void OnConfirmed() =>
            _onValidateAndCallbackResult(isValid =>
            {
                if (isValid)
                {
                    Confirm();
                }
            });
    }
}
