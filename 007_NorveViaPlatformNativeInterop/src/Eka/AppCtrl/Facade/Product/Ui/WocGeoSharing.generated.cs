/*
 * Wraps the native geo-sharing record (struct id 1176876319) and exposes its items as a list. Two
 * records are equal when their item sequences match and their PercentOthers values are the same.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui {
  using eka = app_ctrl.facade.product.ui;

  [NativeStructInfo(Id = 1176876319u)]
  public partial class WocGeoSharing : EkaStruct, IUnknownStruct {
    internal WocGeoSharing(IStructHolder holder) : base(holder, 1176876319u) { }
    internal unsafe WocGeoSharing(IStructHolder owner, void* pointer) : base(owner, pointer, 1176876319u) { }
    protected unsafe WocGeoSharing(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected WocGeoSharing(IStructHolder holder, uint id) : base(holder, id) { }

    internal unsafe eka.WocGeoSharing* GeoSharingPointer() { return (eka.WocGeoSharing*)GetNativeValue(); }
    /// <summary>
    /// Each get builds a new WocGeoSharingItemVector over a field reference that pairs this holder
    /// with the record pointer. Every call therefore returns a distinct wrapper object, so compare
    /// contents rather than references.
    /// </summary>
    public unsafe IList<WocGeoSharingItem> GeoSharingList {
      get {
        var r = GetNativeValue();
        var result = new WocGeoSharingItemVector(new StructHolderFieldReference(this.m_holder, r));
        GC.KeepAlive(this);
        return result;
      }
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as WocGeoSharing;
      if (rhs == null) { return false; }
      var t_result = false;
      // The right-hand list is fetched first. SequenceEqual then needs equal lengths and pairwise
      // equal items in the same order, so a reordered list is unequal while two empty lists are
      // equal.
      var rhs_GeoSharingList = rhs.GeoSharingList;
      if ((System.Linq.Enumerable.SequenceEqual(GeoSharingList, rhs_GeoSharingList) && (this.PercentOthers == rhs.PercentOthers))) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
