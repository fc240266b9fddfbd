/*
 * Binds a native IPasswordHandler object to .NET through BaseProxy. It covers token and password
 * checks, protection and per-area switches, and password settings. Each of its eight explicit
 * interface members throws the exception returned by NativeObjectCall.Absent(), so no call through
 * this proxy yields a bool or ResultCode.
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
internal class PasswordHandlerProxy : BaseProxy, IPasswordHandler
{
	unsafe internal PasswordHandlerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// The token and the reason are not inspected, so the throw happens for any value, null
        /// included.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordHandler.CheckAuthenticationByToken(global::NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Authentication.IAuthenticationToken @authToken, SecureDesktopRequestReason @reason) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No password comparison takes place, and callers get the exception, not false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordHandler.CheckPassword(string @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Callers cannot read the protection state here, because the call throws.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordHandler.IsPasswordProtectionEnabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordHandler.IsPasswordAreaEnabled(string @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Any password string, empty or null, leads to the same exception, and no ResultCode is
        /// returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordHandler.SetPassword(string @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordHandler.SetPasswordSettings(global::NorveVia.Platform.NativeInterop.Eka.Bl.PasswordSettings @passwordSettings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordHandler.EnablePasswordProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither the area type nor the enabled flag affects the outcome.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordHandler.SetPasswordAreaEnabled(string @type, bool @enabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.Bl
