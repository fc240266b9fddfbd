/*
 * Exposes a native licensing object through IProductLicensing, with the object and service locator
 * pointers handed to BaseProxy. Every one of its eleven interface members throws the exception
 * that NativeObjectCall.Absent() returns. These cover license checks, revocation, adding,
 * refreshing, simulation, activation code typing and disabling the trial. As a result, no bool or
 * ResultCode is produced and no ref argument is written back.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{ 
    unsafe class ProductLicensingProxy : BaseProxy, IProductLicensing
    { 
        internal unsafe ProductLicensingProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The ref result keeps whatever value the caller passed in, because the body throws before
        /// any assignment.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.CheckLicenses(ref global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult @checkLicensesResult) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.RevokePrimaryLicense(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @licenseCell) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The secondary variants take a slot id in addition to the primary variant's arguments.
        /// Here the slot id is never read.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.RevokeSecondaryLicense(string @slotId, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell @licenseCell) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Returns no ResultCode, and the ref info argument is left as the caller set it.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.GetLicensesInfo(ref global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesInfo @checkLicensesInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// None of the five arguments is read. The activation code, license bytes, substitute flag,
        /// ref result and simulate info reach nothing before the throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.AddLicense(string @activationCode, global::System.Collections.Generic.IList<byte> @licenseBuffer, bool @substituteActive, ref global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult @checkLicensesResult, global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.SimulateInfoT @simulate) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.RefreshPrimaryLicense(ref global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult @checkLicensesResult) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.RefreshSecondaryLicense(string @slotId, ref global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult @checkLicensesResult) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Like CheckLicenses, this reports through a bool plus a ref result, but here both are
        /// replaced by the thrown exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.SimulatePrimaryLicense(ref global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult @checkLicensesResult) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.SimulateSecondaryLicense(string @slotId, ref global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicensesResult @checkLicensesResult) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref type argument is not assigned, so a caller that reads it after catching the
        /// exception sees its own initial value.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.GetActivationCodeType(string @activationCode, ref global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ActivationCodeType @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Takes no arguments and, like the rest, ends in the Absent() exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.IProductLicensing.DisableTrialPeriod() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
