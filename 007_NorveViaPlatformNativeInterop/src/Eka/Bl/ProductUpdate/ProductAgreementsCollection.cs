using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
  /// <summary>
  /// ProductAgreementsCollection.
  /// ProductAgreementsCollection object
  ///<remarks>
  /// Auto-generated. Do not edit directly.
  ///</remarks>
  /// </summary>
  [NativeStructInfo(Id = 1429327888u)]
  public class ProductAgreementsCollection : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// Class constructor.
    ///<param name="holder">Struct holder</param>
    ///</summary>
    internal ProductAgreementsCollection (IStructHolder holder) : base(holder, 1429327888u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///</summary>
    internal unsafe ProductAgreementsCollection (IStructHolder owner, void* pointer) : base(owner, pointer, 1429327888u) {}

    /// <summary>
    /// Class constructor.
    ///<param name="owner">Struct object</param>
    ///<param name="pointer">Pointer</param>
    ///<param name="id">product_agreements_collection ID</param>
    ///</summary>
    protected unsafe ProductAgreementsCollection (IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

    protected ProductAgreementsCollection (IStructHolder holder, uint id) : base(holder, id) {}

    internal unsafe bl.product_update.ProductAgreementsCollection* GetNativePointer()
    {
      return (bl.product_update.ProductAgreementsCollection*) GetNativeValue();
    }// GetNativePointer

#region Fields

    /// <summary>
    /// Item by field name.
    ///</summary>
    public unsafe IList<ProductAgreement> Collection
    {
      get {
        void* ret = GetNativeValue();
        var retWrap = new ProductAgreementList(new StructHolderFieldReference(m_holder, ret));
        GC.KeepAlive(this);
        return retWrap;
      }
    }
#endregion

[return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals (object obj)
    {
        if (obj == null) return false;
        var thisObj = obj as ProductAgreementsCollection;
        if (thisObj == null) return false;
        bool _result;
        _result = Collection.SequenceEqual(thisObj.Collection) ? true : false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return _result;
    }
  }// ProductAgreementsCollection
}// NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
