using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Bl
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class QueuedOdsTaskCheckerProxy : BaseProxy, IQueuedOdsTaskChecker
  {
    /// <summary>
    /// Passes the native object and service locator straight to BaseProxy.
    /// </summary>
    internal unsafe QueuedOdsTaskCheckerProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }

    bool IQueuedOdsTaskChecker.IsQueuedOdsTask(string @taskName) => throw NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
