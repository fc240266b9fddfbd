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
  public partial class RetailToSubscription : CustomizableItem, IUnknownStruct
  {
    internal unsafe ipm.RetailToSubscription* NativePointer()
    {
      return (ipm.RetailToSubscription*) GetNativeValue();
    }// NativePointer
  }// RetailToSubscription
}// NorveVia.Platform.NativeInterop.Eka.Ipm
