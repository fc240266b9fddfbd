/*
 * Callbacks through which the VIIS connection setup asks the UI for input: each prompt method
 * receives confirm and cancel actions, and the UI resumes the flow by calling one of them. The two
 * derived variants differ in how address and connection errors reach the UI: one receives a
 * validation callback it can retry with, the other is only told about the error. The state enum
 * names the steps of this flow.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration
{
    public enum KsvlaViisSettingsConfigurationState
    {
        None,
        CheckSvmDiscoveryMethod,
        AddressAndPortValidation,
        Waiting,
        CertificateValidation,
        DomainOrAdminCredentialsValidation
    }

    public interface IKsvlaViisSettingsConfigurator
    {
        void OnStartWaiting();

        void OnStopWaiting();

        void OnUntrustedCertificateValidation(Certificate cert, Action onConfirmUntrustedCertificate, Action onCancelUntrustedCertificate);

        void OnAdminCredentialsValidation(ClientSettings settings, Action<string, IList<byte>> onConfirmAdminCredentialsValidation, Action onCancelAdminCredentialsValidation);

        void OnUseSvmDiscoveryMethod(string address, ushort port, Action onUseIntegrationServer, Action onDontUseIntegrationServer);

        bool IsNeedCheckSvmDiscoveryMethod { get; }

        void OnSuccess();
    }

    public interface IKsvlaViisSettingsConfiguratorOnNotifications: IKsvlaViisSettingsConfigurator
    {
        /// <summary>
        /// The UI calls onValidateAndCallbackResult with its own bool callback, which is then
        /// called with the validation result.
        /// </summary>
        void OnConfigureViisAddressAndPort(Action<Action<bool>> onValidateAndCallbackResult, Action onCancel);
        
        void OnUnableToConnectToViisWithError(ResultCode errorCode, Action<Action<bool>> onValidateAndCallbackResult, Action onCancel);
    }
    
    public interface IKsvlaViisSettingsConfiguratorOnPage: IKsvlaViisSettingsConfigurator
    {
        void OnViisAddressInvalid();

        void OnUnableToConnectToViisWithError(ResultCode errorCode);
    }
}
