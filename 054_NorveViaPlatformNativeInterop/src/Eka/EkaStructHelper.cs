using NorveVia.Platform.NativeInterop.Details;


namespace NorveVia.Platform.NativeInterop.Eka
{
  /// <summary>
  /// Contains methods for work with EkaStruct.
  /// </summary>
  public static class EkaStructHelper
    {
    /// <summary>
    /// Makes a full copy (deep copy) of the original EkaStruct.
    /// </summary>
    public static EkaStruct DeepCopy(EkaStruct @object)
    {
      return (EkaStruct) @object.DeepCopyEkaStruct();
    }
  }
}
