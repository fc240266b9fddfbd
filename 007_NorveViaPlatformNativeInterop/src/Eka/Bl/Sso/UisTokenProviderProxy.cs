/*
 * Wraps a native object as IUisTokenProvider through BaseProxy. GetUserTokenAsync takes a path,
 * IdentityProviderData and a callback and is declared to return an ICancellable. It throws the
 * exception from NativeObjectCall.Absent() instead, so the callback is never used here.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Sso
{
    internal class UisTokenProviderProxy : Details.BaseProxy, IUisTokenProvider
    {
        unsafe internal UisTokenProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProvider.GetUserTokenAsync(string @path, global::NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IdentityProviderData @data, global::NorveVia.Platform.NativeInterop.Eka.Bl.Sso.IUisTokenProviderCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
