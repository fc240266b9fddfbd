/*
 * Wraps a native object as ILicensingWithAuthenticationRequest, covering adding keys and
 * activation codes, license info, license checks, and revoking primary or secondary licenses. Each
 * of its six members throws the exception from NativeObjectCall.Absent() without using the wrapped
 * object. No CheckLicensesResult, CheckLicensesInfo or ResultCode is ever returned, and these
 * calls change no license state.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
internal class LicensingWithAuthenticationRequestProxy : BaseProxy, ILicensingWithAuthenticationRequest {
    internal unsafe LicensingWithAuthenticationRequestProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        /// <summary>
        /// The license bytes are not read: an empty list, a null list and a full key all give the
        /// same exception, whatever substituteActive is.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ILicensingWithAuthenticationRequest.AddKey(global::System.Collections.Generic.IList<byte> @license, bool @substituteActive) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ILicensingWithAuthenticationRequest.AddActivationCode(string @activationCode, bool @substituteActive) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesInfo global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ILicensingWithAuthenticationRequest.GetLicensesInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ILicensingWithAuthenticationRequest.CheckLicenses() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Both revoke members throw before licenseCell or slotId is read, so an empty slotId meets
        /// no separate check.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ILicensingWithAuthenticationRequest.RevokePrimaryLicense(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @licenseCell) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Licensing.ILicensingWithAuthenticationRequest.RevokeSecondaryLicense(string @slotId, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @licenseCell) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
