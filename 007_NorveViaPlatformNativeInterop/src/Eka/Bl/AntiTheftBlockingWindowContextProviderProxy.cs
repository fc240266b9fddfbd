/*
 * Proxy binding a native object and a service locator to the context provider interface.
 * GetContext has no native call behind it and throws the exception that NativeObjectCall.Absent()
 * returns.
 */
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class AntiTheftBlockingWindowContextProviderProxy : BaseProxy, IAntiTheftBlockingWindowContextProvider
    {
        internal unsafe AntiTheftBlockingWindowContextProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) :
            base(@object, serviceLocator)
        { }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IAntiTheftBlockingWindowContextProvider.GetContext(ref string @message) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
