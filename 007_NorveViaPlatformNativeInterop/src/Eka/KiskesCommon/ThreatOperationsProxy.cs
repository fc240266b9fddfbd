using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ThreatOperationsProxy : BaseProxy, IThreatOperations
  {
    /// <summary>
    /// Hands the native object and its service locator to BaseProxy.
    /// </summary>
    internal unsafe ThreatOperationsProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }

    global::NorveVia.Platform.NativeInterop.Eka.ResultCode IThreatOperations.DiscardAsync( global::System.Collections.Generic.IList<ulong> @threatIds, int @storageId, bool @wait ) => throw NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
