/*
 * Exposes an eka.IObject pointer as IUiStatistics, passing both native pointers unchanged to
 * BaseProxy and adding no members.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics
{
    internal class UiStatisticsProxy : BaseProxy, IUiStatistics
    {
        internal unsafe UiStatisticsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
