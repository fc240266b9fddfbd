/*
 * Wraps a native module reputation record as a managed object, which EkaStruct ties to a holder
 * and to struct id 3946071241. It defines the record's enums for reputation group, verdict and
 * verdict source, and gives internal code a typed pointer. Its value equality compares the
 * reputation group, WocInfo, the verdict and the verdict source.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui {
  using eka = app_ctrl.facade.product.ui;

  [NativeStructInfo(Id = 3946071241u)]
  public partial class ModuleKsnInfo : EkaStruct, IUnknownStruct {
    /// <summary>
    /// The internal constructors fix the id to this type's own, while the protected ones take an id
    /// so a derived type can pass its own to EkaStruct.
    /// </summary>
    internal ModuleKsnInfo(IStructHolder holder) : base(holder, 3946071241u) { }
    internal unsafe ModuleKsnInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 3946071241u) { }
    protected unsafe ModuleKsnInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected ModuleKsnInfo(IStructHolder holder, uint id) : base(holder, id) { }

    /// <summary>
    /// Gives internal code a typed pointer by casting the base's native value, so no copy of the
    /// record is made.
    /// </summary>
    internal unsafe eka.ModuleKsnInfo* ModuleKsnPointer() { return (eka.ModuleKsnInfo*)GetNativeValue(); }
    public enum ReputationGroup : uint {
      Trusted = 0,
      LowRestricted = 1,
      HighRestricted = 2,
      UnTrusted = 3,
      Undefined = 255,
      // The groups the file advisor's trust mapping reads; the native numbering is not here: the
      // next free values after UnTrusted.
      TrustedUserDontTrustThroughSignature = 4,
      RestrictedByUser = 5,
      RestrictedByDaldario = 6,
      TrustedUserAndDaldario = 7,
    }
    public enum VerdictInfo : uint {
      Trusted = 1,
      UnTrusted = 4,
      Yellow = 32,
      /// <summary>
      /// Undefined is 0, so a zero-filled field reads as Undefined, whereas in ReputationGroup a
      /// zero means Trusted.
      /// </summary>
      Undefined = 0,
    }
    public enum VerdictSource : uint {
      DaldarioSecurityNetwork = 0,
      ClientSource = 1,
    }
    /// <summary>
    /// Returns false for null or for an object that is not a ModuleKsnInfo, though `as` lets
    /// derived types through. The result is marshalled as a one-byte bool, and the &amp;&amp; chain
    /// stops at the first differing field, which skips the later native reads.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as ModuleKsnInfo;
      if (rhs == null) { return false; }
      var t_result = false;
      if ((this.ReputationGroupProperty == rhs.ReputationGroupProperty) && (this.WocInfo.Equals(rhs.WocInfo)) && (this.VerdictInfoProperty == rhs.VerdictInfoProperty) && (this.VerdictSourceProperty == rhs.VerdictSourceProperty)) { t_result = true; } else { t_result = false; };
      // KeepAlive keeps both wrappers reachable until the comparisons end, so neither can be
      // finalized while its native pointer is still being read.
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }

  }

}
