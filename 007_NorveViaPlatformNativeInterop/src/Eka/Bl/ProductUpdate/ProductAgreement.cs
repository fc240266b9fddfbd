using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
  /// <summary>
  /// ProductAgreement.
  /// ProductAgreement object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 456860089u)]
  public partial class ProductAgreement : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal ProductAgreement (IStructHolder holder) : base(holder, 456860089u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe ProductAgreement (IStructHolder owner, void* pointer) : base(owner, pointer, 456860089u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">product_agreement ID</param>
    ///</summary>
    protected unsafe ProductAgreement (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected ProductAgreement (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe bl.product_update.ProductAgreement* GetNativePointer()
    {
      return (bl.product_update.ProductAgreement*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe string Localization
    {
      get {
        string ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*) GetNativeValue()));
        GC.KeepAlive(this);
        return ret;
      }
    }
#endregion

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as ProductAgreement;
        if (thisObj == null) return false;
        bool _result;
        _result = Localization == thisObj.Localization && PathToAgreement == thisObj.PathToAgreement && Version == thisObj.Version && Accepted == thisObj.Accepted && Name == thisObj.Name ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// ProductAgreement
}// NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
