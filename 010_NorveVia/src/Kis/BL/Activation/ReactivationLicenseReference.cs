using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.BL.Activation;

/// <summary>
/// Reactivation of the license already installed: the controller's reactivation requests take no
/// activation string, so this reference carries none; only the signature can be set.
/// </summary>
internal sealed class ReactivationLicenseReference : BaseLicenseReference
{
    public Option<string> ActivationSignature { get; private set; } = Option.None<string>();

    public override bool GetActivationString([MaybeNullWhen(false)] out string activationString)
    {
        activationString = null;
        return false;
    }

    public override bool GetActivationStringSource(out ActivationStringSource activationStringsSource)
    {
        activationStringsSource = ActivationStringSource.Unknown;
        return false;
    }

    public override bool SetActivationSignature(Option<string> activationSignature)
    {
        ActivationSignature = activationSignature;
        return true;
    }

    public override bool SetActivationString(string activationString)
    {
        return false;
    }

    public override ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback,
        out IActivationHandler handler, out ICancellable cancellable)
    {
        return services.Controller.StartHybridReactivationSimulation(callback, out handler, out cancellable);
    }

    public override ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback,
        out IActivationHandler handler, out ICancellable cancellable)
    {
        return services.Controller.StartHybridReativation(ActivationSignature, callback, out handler, out cancellable);
    }

    public override ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail)
    {
        throw new NotSupportedException();
    }

    public override ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback,
        out ICancellable cancellable)
    {
        cancellable = null;
        return ResultCode.eNotImplemented;
    }

    public override ResultCode GetSignedBinding(HybridLicensingServices services, IUserLicenseSignedBindingCallback callback,
        out IAsyncOperationController cancellable)
    {
        throw new NotSupportedException();
    }

    public override ResultCode AddLicenseByActivationCode(HybridLicensingServices services, IAddLicenseByActivationCodeCallback callback,
        out IAsyncOperationController cancellable)
    {
        throw new NotSupportedException();
    }

    public override string ToString() => nameof(ReactivationLicenseReference);
}
