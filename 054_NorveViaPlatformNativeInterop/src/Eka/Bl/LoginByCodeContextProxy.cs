/*
 * Presents a native eka.IObject as ILoginByCodeContext by giving the object and service-locator
 * pointers to BaseProxy. Its explicit Login implementation does not use the callback: it throws
 * the exception built by NativeObjectCall.Absent(), so no ResultCode is returned.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class LoginByCodeContextProxy :
        global::NorveVia.Platform.NativeInterop.Details.BaseProxy,
        ILoginByCodeContext
    {
        unsafe internal LoginByCodeContextProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        // Native calls: the product's object model is not here (as the neighbouring proxies).
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByCodeContext.Login(global::NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByActivationCodeCallback callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
