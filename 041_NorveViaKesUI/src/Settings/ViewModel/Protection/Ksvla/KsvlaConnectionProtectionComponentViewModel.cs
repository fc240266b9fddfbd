/*
 * Edits the channel encryption switch of the KSVLA connection settings, and when the VIIS address
 * settings are still at their defaults it routes the change through a VIIS configuration step
 * before applying it. The configuration logic is built from a factory that receives this view
 * model, so the logic can call back into OnConfigureViisAddressAndPort and
 * OnUnableToConnectToViisWithError. Those callbacks raise ShowViisSettingsRequest, which the view
 * answers with the address dialog, and the encryption value is finally written through
 * SettingsMonitor.Apply.
 */
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.Dialogs;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla
{
    public sealed class KsvlaConnectionProtectionComponentViewModel
        : KsvlaSettingsPageWithViisConfigurationBaseViewModel, IKsvlaViisSettingsConfiguratorOnNotifications
    {
        public KsvlaConnectionProtectionComponentViewModel(
            Func<NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration.IKsvlaViisSettingsConfiguratorOnNotifications,
                 NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration.KsvlaViisSettingsConfigurationOnNotificationsLogic>
            viisSettingsConfigurationLogicFactory,
            IKesSettingsManager settingsManager,
            IKsvlaService ksvlaService)
            : base(settingsManager, ksvlaService)
        {
            Guard.ArgumentIsNotNull(viisSettingsConfigurationLogicFactory);
            // This must be set during construction because the Encrypt setter reads
            // ViisSettingsConfigurationLogic on every write.
            ViisSettingsConfigurationLogic = viisSettingsConfigurationLogicFactory.Invoke(this);
            
            BindLockedCheck(nameof(Encrypt), c => c.EncryptChannel);
        }

        public NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration.KsvlaViisSettingsConfigurationOnNotificationsLogic ViisSettingsConfigurationLogic { get; }

        public bool Encrypt
        {
            get => Settings.EncryptChannel.Value;
            set
            {
                // While VIIS is still in its default state the new value is not written at once;
                // it is handed to StartConfiguration as a callback, so the configuration logic
                // controls when the write happens.
                if (ViisSettingsConfigurationLogic.AreViisSettingsInDefaultState)
                {
                    ViisSettingsConfigurationLogic.StartConfiguration(() =>
                    {
                        SetEncrypt(value);
                    });
                }
                else
                {
                    SetEncrypt(value);
                }
            }
        }

        public ConfirmationRequest<ViisAddressSettingsInteractionObject> ShowViisSettingsRequest { get; set; } =
            new ConfirmationRequest<ViisAddressSettingsInteractionObject>();

        public void OnConfigureViisAddressAndPort(Action<Action<bool>> onValidateAndCallbackResult, Action onCancel)
        {
            var uiData = ViisAddressSettingsInteractionObject.CreateDefault(ViisSettingsConfigurationLogic, onValidateAndCallbackResult);
            // The null middle argument supplies no separate confirmation callback; the validation
            // and result path travels inside uiData, and onCancel is passed as the cancel
            // callback.
            ShowViisSettingsRequest.Raise(uiData, null, onCancel);
        }

        public void OnUnableToConnectToViisWithError(ResultCode errorCode, Action<Action<bool>> onValidateAndCallbackResult, Action onCancel)
        {
            
                       // This shows the same dialog as the default case, but it is built with the
                       // failing result code.
                       var uiData = ViisAddressSettingsInteractionObject.CreateErrorWithCode(ViisSettingsConfigurationLogic, onValidateAndCallbackResult, errorCode);
            ShowViisSettingsRequest.Raise(uiData, null, onCancel);
        }
        private void SetEncrypt(bool newValue)
        {
            // The write goes through Apply as a function that edits the settings object and
            // returns it, the same pattern the other KSVLA components use.
            SettingsMonitor.Apply(settings =>
            {
                settings.EncryptChannel.Value = newValue;

                return settings;
            });
        }
    }
}
