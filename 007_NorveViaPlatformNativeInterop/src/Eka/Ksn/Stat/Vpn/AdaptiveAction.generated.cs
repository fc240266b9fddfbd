/*
 * Wraps the native adaptive-action statistics record (struct id 1938741458). It defines a
 * modification-type enum and a read-only Scenario value. Equality covers the scenario, the
 * modification type, the connection mode and the country.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn {
  using eka = ksn.stat.vpn;

  [NativeStructInfo(Id = 1938741458u)]
  public partial class AdaptiveAction : EkaStruct, IUnknownStruct {
    internal AdaptiveAction(IStructHolder holder) : base(holder, 1938741458u) { }
    internal unsafe AdaptiveAction(IStructHolder owner, void* pointer) : base(owner, pointer, 1938741458u) { }
    protected unsafe AdaptiveAction(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected AdaptiveAction(IStructHolder holder, uint id) : base(holder, id) { }

    internal unsafe eka.AdaptiveAction* AdaptiveActionPointer() { return (eka.AdaptiveAction*)GetNativeValue(); }
    /// <summary>
    /// None is 0, so a zero-filled record reads as no modification.
    /// </summary>
    public enum ModificationType : uint {
      None = 0,
      EditCountry = 1,
      EditConnectionMode = 2,
    }
    /// <summary>
    /// The getter is read-only: it views the record pointer as the NativeIntSlot080 layout and
    /// returns whatever Module1.wsz yields for it.
    /// </summary>
    public unsafe uint Scenario {
      get {
        var r = GetNativeValue();
        var result = Module1.wsz((NativeLayouts.NativeIntSlot080*)r);
        GC.KeepAlive(this);
        return result;
      }
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj) {
      if (obj == null) { return false; }
      var rhs = obj as AdaptiveAction;
      if (rhs == null) { return false; }
      var t_result = false;
      // Country is compared element by element and in order with SequenceEqual, while the other
      // three members use == and the chain stops at the first difference.
      if ((this.Scenario == rhs.Scenario) && (this.ModificationTypeProperty == rhs.ModificationTypeProperty) && (this.ConnectionMode == rhs.ConnectionMode) && (System.Linq.Enumerable.SequenceEqual(Country, rhs.Country))) { t_result = true; } else { t_result = false; };
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(obj);
      System.GC.KeepAlive(this);
      return t_result;
    }
  }
}
