using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation;

/// <summary>
/// A license picked from the online account's license list: activation goes through the account's
/// license operations by the license id, so activation-string and signature members report
/// nothing, as for an account-issued license.
/// </summary>
internal sealed class UcpLicenseReference : BaseLicenseReference
{
    public UcpLicenseReference(Guid licenseId, IUcpAccountLicensesOperations ucpAccountLicensesOperations)
    {
        Guard.ArgumentIsNotNull(ucpAccountLicensesOperations);

        LicenseId = licenseId;
        UcpAccountLicensesOperations = ucpAccountLicensesOperations;
    }

    public Guid LicenseId { get; }

    public IUcpAccountLicensesOperations UcpAccountLicensesOperations { get; }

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
        return UcpAccountLicensesOperations.StartHybridActivationSimulation(LicenseId, callback, out handler, out cancellable);
    }

    public override ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback,
        out IActivationHandler handler, out ICancellable cancellable)
    {
        return UcpAccountLicensesOperations.StartHybridActivation(LicenseId, callback, out handler, out cancellable);
    }

    /// <summary>
    /// The license already belongs to the connected account, so there is nothing to connect to.
    /// </summary>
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

    public override string ToString() => $"{nameof(UcpLicenseReference)}: {LicenseId}";
}
