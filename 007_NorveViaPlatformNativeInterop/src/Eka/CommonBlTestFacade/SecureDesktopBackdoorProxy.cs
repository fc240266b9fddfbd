/*
 * Implements ISecureDesktopBackdoor over a native object held by BaseProxy. Its seven members
 * cover confirming, cancelling, and setting the login, password, temporary password, mode and
 * remember type, all returning ResultCode. Each throws the value NativeObjectCall.Absent()
 * returns, so none of these values is stored or sent.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade
{
	internal class SecureDesktopBackdoorProxy : BaseProxy, ISecureDesktopBackdoor
	{
		unsafe internal SecureDesktopBackdoorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        /// <summary>
        /// Neither Ok nor Cancel changes any state here; both end in the same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ISecureDesktopBackdoor.Ok() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ISecureDesktopBackdoor.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The login string is discarded, and calling this has no effect beyond the exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ISecureDesktopBackdoor.SetLogin(string @login) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The password strings passed to this member and to SetTempPassword are never kept in a
        /// field, so this proxy holds no copy of them.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ISecureDesktopBackdoor.SetPassword(string @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ISecureDesktopBackdoor.SetTempPassword(string @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Any EModePassword value, including one outside the declared members, reaches the same
        /// throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ISecureDesktopBackdoor.SetMode(global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.EModePassword @mode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The remember choice is not recorded, so later calls see no difference whichever
        /// ERememberType was passed.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ISecureDesktopBackdoor.SetRemember(global::NorveVia.Platform.NativeInterop.Eka.CommonBlTestFacade.ERememberType @remember) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
