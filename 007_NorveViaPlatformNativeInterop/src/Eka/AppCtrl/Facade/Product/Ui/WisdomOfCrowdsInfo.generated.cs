/*
 * Wraps the native crowd-statistics record for struct id 2863117831. It defines a danger-level
 * enum and a read-write user count kept directly in native memory. Equality covers the count, the
 * first request time, group and geo sharing, and the danger level.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui {
  using eka = app_ctrl.facade.product.ui;

  [NativeStructInfo(Id = 2863117831u)]
  public partial class WisdomOfCrowdsInfo : EkaStruct, IUnknownStruct {
    internal WisdomOfCrowdsInfo(IStructHolder holder) : base(holder, 2863117831u) { }
    internal unsafe WisdomOfCrowdsInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2863117831u) { }
    protected unsafe WisdomOfCrowdsInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected WisdomOfCrowdsInfo(IStructHolder holder, uint id) : base(holder, id) { }

    internal unsafe eka.WisdomOfCrowdsInfo* CrowdsInfoPointer() { return (eka.WisdomOfCrowdsInfo*)GetNativeValue(); }
    /// <summary>
    /// NoDanger is 0, so a zero-filled record reads as no danger.
    /// </summary>
    public enum DangerLevel : uint {
      NoDanger = 0,
      Low = 1,
      Suspicious = 2,
      PotentiallyDangerous = 3,
    }
    /// <summary>
    /// Reads and writes the first 32 bits of the native record as a signed int and reinterprets it
    /// as uint. A stored -1 reads as 4294967295, and in the default unchecked context setting
    /// 4294967295 stores -1.
    /// </summary>
    public unsafe uint UsersCount {
      get {
        var r = GetNativeValue();
        var result = *(int*)r;
        GC.KeepAlive(this);
        return ((uint)result);
      }
      set {
        var r = GetNativeValue();
        *(int*)r = (int)value;
        GC.KeepAlive(this);
      }
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as WisdomOfCrowdsInfo;
      if (rhs == null) { return false; }
      var t_result = false;
      // GroupSharing and GeoSharing are compared with their own Equals and the other members with
      // ==, and the first mismatch ends the comparison.
      if ((this.UsersCount == rhs.UsersCount) && (this.FirstRequestTime == rhs.FirstRequestTime) && (this.GroupSharing.Equals(rhs.GroupSharing)) && (this.GeoSharing.Equals(rhs.GeoSharing)) && (this.DangerLevelProperty == rhs.DangerLevelProperty)) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
