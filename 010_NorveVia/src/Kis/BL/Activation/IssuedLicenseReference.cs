/*
 * Represents an already issued license, tagged with its IssuedLicenseType, whose activation runs
 * through the supplied UCP account operations. The activation-string members return false with
 * default outputs. Simulation and activation both delegate to the operations object and ignore the
 * services argument. ConnectToUcp, GetSignedBinding and AddLicenseByActivationCode throw
 * NotSupportedException, and the masked-email query returns eNotImplemented.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation;

internal sealed class IssuedLicenseReference : BaseLicenseReference
{
    public IssuedLicenseReference(IUcpAccountIssuedLicenseOperations ucpAccountIssuedLicenseOperations,
        IssuedLicenseType issuedType)
    {
        Guard.ArgumentIsNotNull(ucpAccountIssuedLicenseOperations);

        UcpAccountIssuedLicenseOperations = ucpAccountIssuedLicenseOperations;
        IssuedType = issuedType;
    }

    public IssuedLicenseType IssuedType { get; }
    public IUcpAccountIssuedLicenseOperations UcpAccountIssuedLicenseOperations { get; }

    /// <summary>
    /// Callers must check the false return because the out value is null.
    /// </summary>
    public override bool GetActivationString([MaybeNullWhen(false)] out string activationString)
    {
        activationString = null;
        return false;
    }

    /// <summary>
    /// Reports Unknown as the source together with false, so there is no stored activation string
    /// to trace.
    /// </summary>
    public override bool GetActivationStringSource(out ActivationStringSource activationStringsSource)
    {
        activationStringsSource = ActivationStringSource.Unknown;
        return false;
    }

    public override bool SetActivationString(string activationString)
    {
        return false;
    }

    public override bool SetActivationSignature(Option<string> activationSignature)
    {
        return false;
    }

    /// <summary>
    /// The operations object produces the handler and cancellable, and this class keeps no state
    /// about the running simulation or activation.
    /// </summary>
    public override ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback,
        out IActivationHandler handler, out ICancellable cancellable)
    {
        return UcpAccountIssuedLicenseOperations.StartHybridActivationSimulation(callback, out handler, out cancellable);
    }

    public override ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback,
        out IActivationHandler handler, out ICancellable cancellable)
    {
        return UcpAccountIssuedLicenseOperations.StartHybridActivation(callback, out handler, out cancellable);
    }

    public override ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Unlike the members that throw, this returns a result code without calling the callback, so
    /// callers get eNotImplemented and a null cancellable.
    /// </summary>
    public override ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback,
        out ICancellable cancellable)
    {
        cancellable = null;
        return ResultCode.eNotImplemented;
    }

    public override ResultCode GetSignedBinding(HybridLicensingServices services,
        Platform.NativeInterop.Eka.Ucp.Licensing.IUserLicenseSignedBindingCallback callback, out IAsyncOperationController cancellable)
    {
        throw new NotSupportedException();
    }

    public override ResultCode AddLicenseByActivationCode(HybridLicensingServices services,
        Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeCallback callback,
        out IAsyncOperationController cancellable)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Produces the class name, a colon and the issued type, for example "IssuedLicenseReference: "
    /// followed by the enum value's name.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(IssuedLicenseReference)}: {IssuedType}";
    }
}
