/*
 * Exposes a native object as ISharedDeviceJidProvider via BaseProxy. GetSharedDeviceJid returns a
 * plain string with no ResultCode, but it throws the exception from NativeObjectCall.Absent()
 * instead of returning one.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class SharedDeviceJidProviderProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, ISharedDeviceJidProvider
    {
        internal SharedDeviceJidProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        string global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ISharedDeviceJidProvider.GetSharedDeviceJid() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
