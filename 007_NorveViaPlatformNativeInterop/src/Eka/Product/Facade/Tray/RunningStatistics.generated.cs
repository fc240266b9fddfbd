/*
 * Wraps the native running-statistics record (struct id 4048257595) with a read-write Ksn value
 * kept in native memory. Equality covers Ksn, ProtectionAndControl and Encryption.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray {
  using eka = product.facade.tray;

  [NativeStructInfo(Id = 4048257595u)]
  public partial class RunningStatistics : EkaStruct, IUnknownStruct {
    internal RunningStatistics(IStructHolder holder) : base(holder, 4048257595u) { }
    internal unsafe RunningStatistics(IStructHolder owner, void* pointer) : base(owner, pointer, 4048257595u) { }
    protected unsafe RunningStatistics(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected RunningStatistics(IStructHolder holder, uint id) : base(holder, id) { }

    internal unsafe eka.RunningStatistics* RunningStatisticsPointer() { return (eka.RunningStatistics*)GetNativeValue(); }
    /// <summary>
    /// The value lives in the record's first 32-bit slot, read as an int and cast to uint. A write
    /// goes straight to native memory, and no managed copy holds the value.
    /// </summary>
    public unsafe uint Ksn {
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
      var rhs = obj as RunningStatistics;
      if (rhs == null) { return false; }
      var t_result = false;
      // All three members are compared with ==, Ksn first, and the chain stops at the first
      // difference.
      if ((this.Ksn == rhs.Ksn) && (this.ProtectionAndControl == rhs.ProtectionAndControl) && (this.Encryption == rhs.Encryption)) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
