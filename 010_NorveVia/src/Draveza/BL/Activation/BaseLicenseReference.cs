using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation {
    /// <summary>
    /// Базовый класс для ссылки на лицензию.
    /// </summary>
    public abstract class BaseLicenseReference : ILicenseReference {
        /// <inheritdoc cref="ILicenseReference"/>
        public bool? ChangeTierConfirmationNeeded { get; set; }

        /// <inheritdoc cref="ILicenseReference"/>
        public bool? MigrationAccepted { get; set; }

        /// <inheritdoc cref="ILicenseReference"/>
        public ResultCode? ActivationError { get; set; }

        /// <inheritdoc cref="ILicenseReference"/>
        public int? BindLicenseToUcpAccountError { get; set; }

        /// <inheritdoc cref="ILicenseReference"/>
        public bool? WaitLicenseHasOwner { get; set; } = false;

        /// <inheritdoc cref="ILicenseReference"/>
        public Action? ActivationErrorFallbackAction { get; set; }

        /// <inheritdoc cref="ILicenseReference"/>
        public bool ShouldShowSuccessMessage { get; set; }

        /// <inheritdoc cref="ILicenseReference"/>
        public ILicenseReference OriginalReference => this;

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract bool GetActivationString([MaybeNullWhen(false)] out string activationString);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract bool GetActivationStringSource(out ActivationStringSource activationStringsSource);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract bool SetActivationSignature(Option<string> activationSignature);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract bool SetActivationString(string activationString);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback,
                                                   out IActivationHandler handler, out ICancellable cancellable);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback,
                                                   out IActivationHandler handler, out ICancellable cancellable);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback, out ICancellable cancellable);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract ResultCode GetSignedBinding(HybridLicensingServices services, IUserLicenseSignedBindingCallback callback,
                                                    out IAsyncOperationController cancellable);

        /// <inheritdoc cref="ILicenseReference"/>
        public abstract ResultCode AddLicenseByActivationCode(HybridLicensingServices services, IAddLicenseByActivationCodeCallback callback,
                                                              out IAsyncOperationController cancellable);
    }
}
