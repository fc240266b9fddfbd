/*
 * Binds a native object to IUpdateStatisticsAdapter through BaseProxy. GetStatistics throws the
 * exception from NativeObjectCall.Absent(), so taskName is not read and the caller receives no
 * ProgressInfo.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Facade
{
    internal class UpdateStatisticsAdapterProxy : Details.BaseProxy, IUpdateStatisticsAdapter
    {
        internal unsafe UpdateStatisticsAdapterProxy(NativeLayouts.IObject* @object,
                                                     NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.Facade.IUpdateStatisticsAdapter.GetStatistics(string @taskName, out global::NorveVia.Platform.NativeInterop.Eka.Product.Update.ProgressInfo @statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
