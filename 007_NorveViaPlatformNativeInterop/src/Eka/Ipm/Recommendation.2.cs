using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Reflection;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// Recommendation.
  /// Recommendation object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 372710779u)]
  public class Recommendation : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal Recommendation (IStructHolder holder) : base(holder, 372710779u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe Recommendation (IStructHolder owner, void* pointer) : base(owner, pointer, 372710779u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">recommendation ID</param>
    ///</summary>
    protected unsafe Recommendation (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected Recommendation (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe ipm.Recommendation* GetNativePointer()
    {
      return (ipm.Recommendation*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe string Title
    {
      get {
        string ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*) GetNativeValue()));
        GC.KeepAlive(this);
        return ret;
      }
    }
#endregion
  }// Recommendation
}// NorveVia.Platform.NativeInterop.Eka.Ipm
