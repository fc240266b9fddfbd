/*
 * Wraps the native tray component-statistics record (struct id 3828001101) with a read-write
 * Enabled value kept in native memory. Equality covers Enabled, Paused, Running and All.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray {
  using eka = product.facade.tray;

  [NativeStructInfo(Id = 3828001101u)]
  public partial class ComponentsStatistics : EkaStruct, IUnknownStruct {
    internal ComponentsStatistics(IStructHolder holder) : base(holder, 3828001101u) { }
    internal unsafe ComponentsStatistics(IStructHolder owner, void* pointer) : base(owner, pointer, 3828001101u) { }
    protected unsafe ComponentsStatistics(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected ComponentsStatistics(IStructHolder holder, uint id) : base(holder, id) { }

    /// <summary>
    /// Gives internal callers a typed pointer through a cast, not a copy.
    /// </summary>
    internal unsafe eka.ComponentsStatistics* ComponentsStatisticsPointer() { return (eka.ComponentsStatistics*)GetNativeValue(); }
    /// <summary>
    /// Reads and writes the record's first 32-bit slot as an int and reinterprets it as uint, so no
    /// value is lost across a round trip. For example, 4294967295 is stored as -1 and reads back as
    /// 4294967295.
    /// </summary>
    public unsafe uint Enabled {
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
      var rhs = obj as ComponentsStatistics;
      if (rhs == null) { return false; }
      var t_result = false;
      // Running is compared with its own Equals and the scalar members with ==, and the chain
      // stops at the first mismatch.
      if ((this.Enabled == rhs.Enabled) && (this.Paused == rhs.Paused) && (this.Running.Equals(rhs.Running)) && (this.All == rhs.All)) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
