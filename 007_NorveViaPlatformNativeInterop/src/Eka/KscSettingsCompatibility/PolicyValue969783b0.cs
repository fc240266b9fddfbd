/*
 * Represents a native policy entry whose value is a list of WebControl.Schedule records. The Value
 * getter hands out a list wrapper that reaches the native field through the shared holder. Equals
 * compares the lists element by element and also compares the Mandatory and Locked flags.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  [NativeStructInfo(Id = (UInt32)2526512048)]
  public unsafe partial class PolicyValue969783b0: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.LargeBlock22* NativePointer() { return (ksc_settings_compatibility.LargeBlock22*)GetNativeValue(); }

    internal PolicyValue969783b0(IStructHolder holder)
      : base(holder, (UInt32)2526512048)
    { }

    internal PolicyValue969783b0(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)2526512048)
    { }

    protected PolicyValue969783b0(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected PolicyValue969783b0(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }




    public IList<WebControl.Schedule> Value
    {
      get
      {
        var ptr = GetNativeValue();
        
        // A new WebControlScheduleList is created on every get, and it is bound to the holder and
        // native address rather than to this wrapper object.
        var ptrList = new WebControlScheduleList(new StructHolderFieldReference(m_holder, ptr));
        
        GC.KeepAlive(this);
        return ptrList;
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as PolicyValue969783b0;

      if (t == null)
        return false;

      bool equals;

      // SequenceEqual uses each Schedule's Equals and requires the same count and order, so [A, B]
      // against [B, A] is unequal.
      if (Value.SequenceEqual(t.Value) && Mandatory == t.Mandatory && Locked == t.Locked)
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
