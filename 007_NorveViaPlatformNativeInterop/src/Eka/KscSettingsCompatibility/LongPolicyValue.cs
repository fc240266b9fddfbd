/*
 * Exposes a native 64-bit policy value as a read-write property that dereferences the base class's
 * raw address directly. Two instances are equal only when the number and the Mandatory and Locked
 * flags all match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  [NativeStructInfo(Id = (UInt32)706649384)]
  public unsafe partial class LongPolicyValue: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.SettingsRecord01* NativePointer() { return (ksc_settings_compatibility.SettingsRecord01*)GetNativeValue(); }

    internal LongPolicyValue(IStructHolder holder)
      : base(holder, (UInt32)706649384)
    { }

    internal LongPolicyValue(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)706649384)
    { }

    protected LongPolicyValue(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected LongPolicyValue(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }




    public Int64 Value
    {
      get
      {
        // Reads eight bytes at the start of the native block with no caching, so each get sees the
        // current native value.
        var value = *((Int64*)GetNativeValue());
        GC.KeepAlive(this);
        return value;
      }

      // Writes straight into native memory, so setting 5 overwrites all eight bytes at that
      // address.
      set
      {
        *((Int64*)GetNativeValue()) = value;
        GC.KeepAlive(this);
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as LongPolicyValue;

      if (t == null)
        return false;

      bool equals;

      // Value is compared first, so an unequal number returns false before either flag is read.
      if (Value == t.Value && Mandatory == t.Mandatory && Locked == t.Locked)
        equals = true;
      else
        equals = false;

      GC.KeepAlive(this);
      GC.KeepAlive(obj);

      GC.KeepAlive(this);
      return equals;
    }
  }
}
