/*
 * Represents a license already reserved on the device and routes every request to the
 * reserve-specific operations. Its only state is an optional activation signature.
 * SetActivationSignature must run before StartActivation for that signature to reach the
 * controller.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation;

/// <summary>
/// License reference for a code already reserved on the device: it carries no activation string,
/// and every request goes to the current-reserve operations with LicenseKind.Reserved.
/// </summary>
internal class ReservedLicenseReference : BaseLicenseReference
{
    /// <summary>
    /// Starts as None, so StartActivation passes None unless SetActivationSignature was called
    /// first.
    /// </summary>
    public Option<string> ActivationSignature { get; private set; } = Option.None<string>();

    /// <summary>
    /// Always sets the out value to null and returns false, so callers must check the return value
    /// before using the string.
    /// </summary>
    public override bool GetActivationString(out string activationString)
    {
        activationString = null;
        return false;
    }

    /// <summary>
    /// Holds no string, so there is nothing to set.
    /// </summary>
    public override bool SetActivationString(string activationString) => false;

    /// <summary>
    /// Always reports Reserve and succeeds, so a caller that gets false from GetActivationString
    /// can still tell where the license comes from.
    /// </summary>
    public override bool GetActivationStringSource(out ActivationStringSource activationStringsSource)
    {
        activationStringsSource = ActivationStringSource.Reserve;
        return true;
    }

    /// <summary>
    /// An explicit None is accepted and stored, but a null Option reference is rejected by the
    /// guard. StartActivation reads the stored value later.
    /// </summary>
    public override bool SetActivationSignature(Option<string> activationSignature)
    {
        Guard.ArgumentIsNotNull(activationSignature);
        ActivationSignature = activationSignature;
        return true;
    }

    /// <summary>
    /// Passes no string or signature: the controller simulates against the reserve already present
    /// on the device.
    /// </summary>
    public override ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable)
    {
        return services.Controller.StartCurrentReserveHybridSimulation(callback, out handler, out cancellable);
    }

    /// <summary>
    /// Sends the stored signature, which stays None unless SetActivationSignature ran earlier.
    /// </summary>
    public override ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable)
    {
        return services.Controller.StartCurrentReserveHybridActivation(ActivationSignature, callback, out handler, out cancellable);
    }

    /// <summary>
    /// This and the account requests below fix the kind to Reserved, so the account side always
    /// acts on the device's reserved license.
    /// </summary>
    public override ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail)
    {
        return services.UcpAccountRequests.ConnectToUcp(LicenseKind.Reserved, maskedEmail);
    }

    public override ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback, out ICancellable cancellable)
    {
        return services.UcpAccountRequests.GetMaskedEmail(LicenseKind.Reserved, callback, out cancellable);
    }

    public override ResultCode GetSignedBinding(HybridLicensingServices services, IUserLicenseSignedBindingCallback callback, out IAsyncOperationController cancellable)
    {
        return services.UcpAccountRequests.GetSignedBinding(LicenseKind.Reserved, callback, out cancellable);
    }

    public override ResultCode AddLicenseByActivationCode(HybridLicensingServices services, IAddLicenseByActivationCodeCallback callback, out IAsyncOperationController cancellable)
    {
        return services.UcpAccountRequests.AddLicenseByActivationCode(LicenseKind.Reserved, callback, out cancellable);
    }
}
