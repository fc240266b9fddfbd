/*
 * Wraps the native principal record (struct id 1669798526) and exposes the principal identifier as
 * a byte list. Two principals are equal when their identifier bytes and their PrincipalType match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl {
  using eka = product.facade.device_control;

  [NativeStructInfo(Id = 1669798526u)]
  public partial class PrincipalInfo : EkaStruct, IUnknownStruct {
    internal PrincipalInfo(IStructHolder holder) : base(holder, 1669798526u) { }
    internal unsafe PrincipalInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 1669798526u) { }
    protected unsafe PrincipalInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected PrincipalInfo(IStructHolder holder, uint id) : base(holder, id) { }

    internal unsafe eka.PrincipalInfo* PrincipalInfoPointer() { return (eka.PrincipalInfo*)GetNativeValue(); }
    /// <summary>
    /// Each get returns a new ByteVectorWrapper over this holder and the record pointer, so
    /// comparing the references from two gets tells nothing. Compare the contents with
    /// SequenceEqual, as Equals does.
    /// </summary>
    public unsafe IList<byte> PrincipalId {
      get {
        var r = GetNativeValue();
        var result = new ByteVectorWrapper(new StructHolderFieldReference(this.m_holder, r));
        GC.KeepAlive(this);
        return result;
      }
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as PrincipalInfo;
      if (rhs == null) { return false; }
      var t_result = false;
      var rhs_PrincipalId = rhs.PrincipalId;
      // The identifier must match byte for byte and in order before PrincipalType is compared.
      // Because both are checked, a difference in type alone still makes two principals unequal.
      if ((System.Linq.Enumerable.SequenceEqual(PrincipalId, rhs_PrincipalId)) && (this.PrincipalType == rhs.PrincipalType)) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
