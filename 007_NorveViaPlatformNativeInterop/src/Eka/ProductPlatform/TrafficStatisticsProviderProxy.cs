namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Component intended to Get Outgoing/Incoming/Incomming-drop/Outgoing-drop data
    /// </summary>
    internal class TrafficStatisticsProviderProxy : BaseProxy,  ITrafficStatisticsProvider
    {
        /// <summary>
        /// Passes the native object and the locator to BaseProxy.
        /// </summary>
        unsafe internal TrafficStatisticsProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

    }

}
