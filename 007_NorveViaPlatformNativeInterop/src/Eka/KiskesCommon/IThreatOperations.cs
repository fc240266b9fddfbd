// Auto-generated code is not under our control.
#pragma warning disable 1591

using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
  /// <summary>
  /// The native threat operations: discards threats from the given storage.
  /// </summary>
  public interface IThreatOperations : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
  {
    ResultCode DiscardAsync( System.Collections.Generic.IList<ulong> threatIds, int storageId, bool wait );
  }
}
#pragma warning restore 1591
