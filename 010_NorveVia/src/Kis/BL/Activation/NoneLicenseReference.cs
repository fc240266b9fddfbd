using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.BL.Activation;

/// <summary>
/// The placeholder reference a step holds before Execute hands it the real one: it names no
/// license, carries no activation string, and every operation reports NotImplemented without
/// starting anything.
/// </summary>
internal sealed class NoneLicenseReference : BaseLicenseReference, IResolvedLicenseReference
{
    /// <summary>
    /// No license is known, so there is no license info.
    /// </summary>
    public CheckInfo LicenseInfo => null;

    public Option<IHybridActivationSuccessHandler> SuccessHandler => Option.None<IHybridActivationSuccessHandler>();

    public bool IsSimulationPerformed { get; set; }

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

    public override bool SetActivationString(string activationString) => false;

    public override bool SetActivationSignature(Option<string> activationSignature) => false;

    public override ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback,
        out IActivationHandler handler, out ICancellable cancellable)
    {
        handler = null;
        cancellable = null;
        return ResultCode.eNotImplemented;
    }

    public override ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback,
        out IActivationHandler handler, out ICancellable cancellable)
    {
        handler = null;
        cancellable = null;
        return ResultCode.eNotImplemented;
    }

    public override ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail) => ResultCode.eNotImplemented;

    public override ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback, out ICancellable cancellable)
    {
        cancellable = null;
        return ResultCode.eNotImplemented;
    }

    public override ResultCode GetSignedBinding(HybridLicensingServices services, IUserLicenseSignedBindingCallback callback,
        out IAsyncOperationController cancellable)
    {
        cancellable = null;
        return ResultCode.eNotImplemented;
    }

    public override ResultCode AddLicenseByActivationCode(HybridLicensingServices services, IAddLicenseByActivationCodeCallback callback,
        out IAsyncOperationController cancellable)
    {
        cancellable = null;
        return ResultCode.eNotImplemented;
    }

    public override string ToString() => nameof(NoneLicenseReference);
}
