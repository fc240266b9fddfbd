// Auto-generated code is not under our control.
#pragma warning disable 1591


namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
  /// <summary>
  /// Marker for a native object exposed through IObject.
  /// </summary>
  public interface IComplainEventPublisher : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
  {
    // Publishes a complaint (the report record it is about and its text) to the security center, as the Kes claim sender calls it.
    ResultCode SendToSC(NorveVia.Platform.NativeInterop.Details.EkaStruct record, string body);
  }
}
#pragma warning restore 1591
