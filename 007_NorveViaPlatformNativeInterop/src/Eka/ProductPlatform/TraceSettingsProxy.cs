using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class TraceSettingsProxy : BaseProxy, ITraceSettings
  {
    /// <summary>
    /// Passes the native object and service locator straight to BaseProxy; no extra state.
    /// </summary>
    internal unsafe TraceSettingsProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
  }

  #pragma warning restore 1591, 419
}
