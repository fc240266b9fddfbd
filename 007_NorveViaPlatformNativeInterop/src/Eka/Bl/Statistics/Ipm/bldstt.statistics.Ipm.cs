using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Statistics.Ipm
{
    internal class IpmStatisticsProxy : BaseProxy, IIpmStatistics
    {
        internal unsafe IpmStatisticsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
