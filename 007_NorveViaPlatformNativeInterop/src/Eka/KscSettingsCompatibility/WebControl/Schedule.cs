/*
 * Presents a native schedule record with a read-write Id over four native bytes. Two schedules are
 * equal only with the same Id, the same Name and the same Data sequence.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
{
  [NativeStructInfo(Id = (UInt32)3701129609)]
  public unsafe partial class Schedule: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.WebControl.Schedule* NativePointer() { return (ksc_settings_compatibility.WebControl.Schedule*)GetNativeValue(); }

    internal Schedule(IStructHolder holder)
      : base(holder, (UInt32)3701129609)
    { }

    internal Schedule(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)3701129609)
    { }

    protected Schedule(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected Schedule(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }


    public UInt32 Id
    {
      get
      {
        // The signed Int32 is reinterpreted as UInt32, so a stored -1 reads as 4294967295.
        var value = *((Int32*)GetNativeValue());
        GC.KeepAlive(this);
        return (UInt32)value;
      }

      // In the default unchecked context the cast back to Int32 wraps, so 4294967295 is stored as
      // -1 and the round trip loses nothing.
      set
      {
        *((Int32*)GetNativeValue()) = (Int32)value;
        GC.KeepAlive(this);
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as Schedule;

      if (t == null)
        return false;

      bool equals;

      // Data is compared element by element in order, so reordered entries make the schedules
      // unequal.
      if (Id == t.Id && Name == t.Name && Data.SequenceEqual(t.Data))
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
