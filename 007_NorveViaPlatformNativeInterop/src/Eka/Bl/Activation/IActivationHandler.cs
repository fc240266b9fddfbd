// Auto-generated code is not under our control.
#pragma warning disable 1591


namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
  /// <summary>
  /// Marker for a native object exposed through IObject.
  /// </summary>
  public interface IActivationHandler : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
  {
  }

  /// <summary>
  /// A handler whose state the scenario can close (the reserve simulation finishes the error and
  /// no-slots handlers before it removes the licence).
  /// </summary>
  public interface IActivationFinishHandler : IActivationHandler
  {
    NorveVia.Platform.NativeInterop.Eka.ResultCode Finish();
  }
}
#pragma warning restore 1591
