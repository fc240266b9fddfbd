/*
 * Exposes a native object as IHardwareIdProvider via BaseProxy. GetHardwareId throws the exception
 * from NativeObjectCall.Absent(), so its out string is never assigned.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class HardwareIdProviderProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IHardwareIdProvider
    {
        internal HardwareIdProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }

        ResultCode IHardwareIdProvider.GetHardwareId(out string hardwareId) => throw NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
