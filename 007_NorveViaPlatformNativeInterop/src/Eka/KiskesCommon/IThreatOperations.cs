// Auto-generated code is not under our control.
#pragma warning disable 1591

using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
  /// <summary>
  /// Marker for a native object; all calls go through the base IObject.
  /// </summary>
  public interface IThreatOperations : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
  {
  }
}
#pragma warning restore 1591
