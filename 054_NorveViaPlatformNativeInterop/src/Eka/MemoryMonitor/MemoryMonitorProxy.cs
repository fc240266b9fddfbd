using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.MemoryMonitor
{
  /// <inheritdoc/>
  internal class MemoryMonitorProxy : BaseProxy, IMemoryMonitor
  {
    /// <summary>
    /// Wraps a native object and its service locator in the base class.
    /// </summary>
    internal unsafe MemoryMonitorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
