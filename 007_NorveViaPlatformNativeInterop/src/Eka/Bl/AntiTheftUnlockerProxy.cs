/*
 * Proxy binding a native object and a service locator to IAntiTheftUnlocker. Unlock performs no
 * native call and throws the exception NativeObjectCall.Absent() returns, whatever code is passed.
 */
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class AntiTheftUnlockerProxy : BaseProxy, IAntiTheftUnlocker
    {
        internal unsafe AntiTheftUnlockerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) :
            base(@object, serviceLocator)
        { }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IAntiTheftUnlocker.Unlock(string @unlockCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
