/*
 * Binds a native object to IWhoCallsPromo through BaseProxy. Both members throw the exception from
 * NativeObjectCall.Absent() instead of returning a ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    internal class WhoCallsPromoProxy : Details.BaseProxy, IWhoCallsPromo
    {
        internal unsafe WhoCallsPromoProxy(NativeLayouts.IObject* @object,
                                           NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        ResultCode IWhoCallsPromo.IsNeedWhoCallsPromo() => throw Details.NativeObjectCall.Absent();

        ResultCode IWhoCallsPromo.DisableWhoCallsPromo() => throw Details.NativeObjectCall.Absent();
    }
}
