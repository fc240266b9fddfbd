using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// RetailToSubscription.
  /// RetailToSubscription object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 3458454351u)]
  public class RetailToSubscription : CustomizableItem, IUnknownStruct
  {
    internal unsafe ipm.RetailToSubscription* NativePointer()
    {
      return (ipm.RetailToSubscription*) GetNativeValue();
    }// NativePointer
  }// RetailToSubscription
}// NorveVia.Platform.NativeInterop.Eka.Ipm
