/*
 * Wraps a native object as IPerformanceMonitorServiceSettingsFacade through BaseProxy. The setter
 * and the getter both throw the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class PerformanceMonitorServiceSettingsFacadeProxy : BaseProxy, IPerformanceMonitorServiceSettingsFacade
  {
    /// <summary>
    /// Hands the pointers to BaseProxy.
    /// </summary>
    internal unsafe PerformanceMonitorServiceSettingsFacadeProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// Despite the Async name, the throw happens on the calling thread, before any ResultCode
        /// exists.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IPerformanceMonitorServiceSettingsFacade.SetSettingsAsync(global::NorveVia.Platform.NativeInterop.Eka.Product.Performance.PerformanceMonitorServiceSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref settings argument keeps the caller's value, because the throw comes before any
        /// write.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IPerformanceMonitorServiceSettingsFacade.GetSettings(ref global::NorveVia.Platform.NativeInterop.Eka.Product.Performance.PerformanceMonitorServiceSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
