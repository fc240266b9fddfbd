/*
 * Implements IRaVpnConnectionInfoStatistics on BaseProxy with a single explicit method.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna
{
  internal class RaVpnConnectionInfoStatisticsProxy : BaseProxy, IRaVpnConnectionInfoStatistics
  {
    internal unsafe RaVpnConnectionInfoStatisticsProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Receives a RaVpnConnectionInfo but throws the exception from NativeObjectCall.Absent()
        /// instead of returning a bool.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Ztna.IRaVpnConnectionInfoStatistics.GetStatistics(global::NorveVia.Platform.NativeInterop.Eka.Product.Ztna.RaVpnConnectionInfo @statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
