// Auto-generated code is not under our control.
#pragma warning disable 1591


namespace NorveVia.Platform.NativeInterop.Eka.Product.Bl
{
  /// <summary>
  /// Tells whether an on-demand scan task is queued (the Kart and KES scan services ask it).
  /// </summary>
  public interface IQueuedOdsTaskChecker : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
  {
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    bool IsQueuedOdsTask(string taskName);
  }
}
#pragma warning restore 1591
