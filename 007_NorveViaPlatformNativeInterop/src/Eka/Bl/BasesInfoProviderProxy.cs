using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Managed proxy over the native bases information provider; each call goes to the native object.
    /// </summary>
    internal class BasesInfoProviderProxy : BaseProxy, IBasesInfoProvider
    {
        unsafe internal BasesInfoProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        ResultCode IBasesInfoProvider.GetBasesInfo(out BasesInfo @basesInfo) => throw NativeObjectCall.Absent();

        ResultCode IBasesInfoProvider.GetBasesType(out BasesType @basesType) => throw NativeObjectCall.Absent();
    }
}
