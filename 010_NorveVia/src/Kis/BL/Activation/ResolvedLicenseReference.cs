using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation;

/// <summary>
/// A license reference whose license info is known (from a simulation, the active license or a
/// reactivation ticket). The state and the operations stay those of the wrapped reference, so a
/// decision recorded through either object is seen through both.
/// </summary>
internal sealed class ResolvedLicenseReference : IResolvedLicenseReference
{
    private readonly ILicenseReference _reference;

    public ResolvedLicenseReference(ILicenseReference reference, CheckInfo licenseInfo,
        IHybridActivationSuccessHandler? successHandler = null)
    {
        Guard.ArgumentIsNotNull(reference, nameof(reference));
        Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));

        _reference = reference;
        LicenseInfo = licenseInfo;
        SuccessHandler = successHandler != null
            ? Option.FromReference(successHandler)
            : Option.None<IHybridActivationSuccessHandler>();
    }

    public CheckInfo LicenseInfo { get; }

    public Option<IHybridActivationSuccessHandler> SuccessHandler { get; }

    public bool IsSimulationPerformed { get; set; }

    public bool? ChangeTierConfirmationNeeded
    {
        get => _reference.ChangeTierConfirmationNeeded;
        set => _reference.ChangeTierConfirmationNeeded = value;
    }

    public bool? WaitLicenseHasOwner
    {
        get => _reference.WaitLicenseHasOwner;
        set => _reference.WaitLicenseHasOwner = value;
    }

    public bool? MigrationAccepted
    {
        get => _reference.MigrationAccepted;
        set => _reference.MigrationAccepted = value;
    }

    public ResultCode? ActivationError
    {
        get => _reference.ActivationError;
        set => _reference.ActivationError = value;
    }

    public int? BindLicenseToUcpAccountError
    {
        get => _reference.BindLicenseToUcpAccountError;
        set => _reference.BindLicenseToUcpAccountError = value;
    }

    public Action? ActivationErrorFallbackAction
    {
        get => _reference.ActivationErrorFallbackAction;
        set => _reference.ActivationErrorFallbackAction = value;
    }

    public bool ShouldShowSuccessMessage
    {
        get => _reference.ShouldShowSuccessMessage;
        set => _reference.ShouldShowSuccessMessage = value;
    }

    public ILicenseReference OriginalReference => _reference.OriginalReference;

    public bool SetActivationSignature(Option<string> activationSignature) => _reference.SetActivationSignature(activationSignature);

    public bool SetActivationString(string activationString) => _reference.SetActivationString(activationString);

    public bool GetActivationString([MaybeNullWhen(false)] out string activationString) => _reference.GetActivationString(out activationString);

    public bool GetActivationStringSource(out ActivationStringSource activationStringsSource) => _reference.GetActivationStringSource(out activationStringsSource);

    public ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback, out IActivationHandler? handler, out ICancellable? cancellable) =>
        _reference.StartSimulation(services, callback, out handler, out cancellable);

    public ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback, out IActivationHandler? handler, out ICancellable? cancellable) =>
        _reference.StartActivation(services, callback, out handler, out cancellable);

    public ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail) => _reference.ConnectToUcp(services, maskedEmail);

    public ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback, out ICancellable? cancellable) =>
        _reference.GetMaskedEmail(services, callback, out cancellable);

    public ResultCode GetSignedBinding(HybridLicensingServices services, IUserLicenseSignedBindingCallback callback, out IAsyncOperationController? cancellable) =>
        _reference.GetSignedBinding(services, callback, out cancellable);

    public ResultCode AddLicenseByActivationCode(HybridLicensingServices services, IAddLicenseByActivationCodeCallback callback, out IAsyncOperationController? cancellable) =>
        _reference.AddLicenseByActivationCode(services, callback, out cancellable);

    public override string ToString() => $"{nameof(ResolvedLicenseReference)}: {_reference}";
}
