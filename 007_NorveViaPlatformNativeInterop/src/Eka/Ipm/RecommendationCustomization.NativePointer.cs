using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// RecommendationCustomization.
  /// RecommendationCustomization object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  public partial class RecommendationCustomization : CustomizableItem, IUnknownStruct
  {
    internal unsafe ipm.RecommendationCustomization* NativePointer()
    {
      return (ipm.RecommendationCustomization*) GetNativeValue();
    }// NativePointer
  }// RecommendationCustomization
}// NorveVia.Platform.NativeInterop.Eka.Ipm
