/*
 * Presents a native eka.IObject as IUcpFacade through BaseProxy. Each of the four explicit
 * interface methods throws the exception from NativeObjectCall.Absent() without reading its string
 * argument or invoking its callback, so callers get that exception rather than a ResultCode.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UcpFacadeProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        IUcpFacade
    {
        unsafe internal UcpFacadeProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        // Native calls: the product's object model is not here (as the neighbouring proxies).
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacade.RegisterInUcpByActivationCode(string activationCode, global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacadeCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The uisToken and the IDeanonymizationResultCallback go unused, because the call throws
        /// before any result could reach the callback.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacade.ProcessDeanonymization(string uisToken, global::NorveVia.Platform.NativeInterop.Eka.Bl.IDeanonymizationResultCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Follows the same path as ProcessDeanonymization, but is keyed by anonymousId and reports
        /// to an IDeanonymizationByAnonymousIdCallback that is never invoked here.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacade.ProcessDeanonymizationByAnonymousId(string anonymousId, global::NorveVia.Platform.NativeInterop.Eka.Bl.IDeanonymizationByAnonymousIdCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Takes the ILoginByActivationCodeCallback type that ILoginByCodeContext.Login in
        /// LoginByCodeContextProxy also uses, and it throws in the same way.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacade.LoginInUcpByActivationCode(string activationCode, global::NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByActivationCodeCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
