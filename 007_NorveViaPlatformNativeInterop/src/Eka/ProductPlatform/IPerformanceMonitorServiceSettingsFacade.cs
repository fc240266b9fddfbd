// Auto-generated code is not under our control.
#pragma warning disable 1591


namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  /// <summary>
  /// Marker for a native object exposed through IObject.
  /// </summary>
  public interface IPerformanceMonitorServiceSettingsFacade : NativeLayouts.IObject
  {
  }
}
#pragma warning restore 1591
