/*
 * Describes one license to be activated, together with the operations that act on it. The nullable
 * properties hold outcomes gathered during activation, such as errors, tier change confirmation,
 * owner waiting and migration consent. Most of the operations take the HybridLicensingServices,
 * report through a callback, and return a ResultCode for starting the work. They also pass back an
 * out handle that cancels or controls the asynchronous operation.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Eka.Optional;
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.BL.Activation
{
    public interface ILicenseReference
    {
        bool? ChangeTierConfirmationNeeded { get; set; }
        bool? WaitLicenseHasOwner { get; set; }
        bool? MigrationAccepted { get; set; }
        ResultCode? ActivationError { get; set; }
        int? BindLicenseToUcpAccountError { get; set; }
        Action? ActivationErrorFallbackAction { get; set; }
        bool ShouldShowSuccessMessage { get; set; }
        ILicenseReference OriginalReference { get; }

        /// <summary>
        /// The setters report success as a bool.
        /// </summary>
        bool SetActivationSignature(Option<string> activationSignature);
        bool SetActivationString(string activationString);
        /// <summary>
        /// GetActivationString follows the try pattern: its out value may be null when it returns
        /// false.
        /// </summary>
        bool GetActivationString([MaybeNullWhen(false)] out string activationString);
        bool GetActivationStringSource(out ActivationStringSource activationStringsSource);
        /// <summary>
        /// StartSimulation and StartActivation share one signature, and either may leave the
        /// handler and the cancellable out values null.
        /// </summary>
        ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback, out IActivationHandler? handler, out ICancellable? cancellable);
        ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback, out IActivationHandler? handler, out ICancellable? cancellable);
        ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail);
        ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback, out ICancellable? cancellable);
        ResultCode GetSignedBinding(HybridLicensingServices services, IUserLicenseSignedBindingCallback callback, out IAsyncOperationController? cancellable);
        ResultCode AddLicenseByActivationCode(HybridLicensingServices services, IAddLicenseByActivationCodeCallback callback, out IAsyncOperationController? cancellable);
    }
}
