/*
 * Exposes a native object as IUcpSettingsFacade via BaseProxy. GetActualSettings takes the
 * settings by ref, but it throws the exception from NativeObjectCall.Absent() first, so the
 * caller's value is left as it was.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class UcpSettingsFacadeProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUcpSettingsFacade
    {
        internal UcpSettingsFacadeProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }

        // The native facade is the product's: without it the call fails.
        ResultCode IUcpSettingsFacade.GetActualSettings(ref UcpFacadeSettings settings) => throw NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
