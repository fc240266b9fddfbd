/*
 * Maps a native 32-bit integer policy value onto the WebControl.Verdict enum, which can be read
 * and written in place. Two instances are equal when the verdict and the Mandatory and Locked
 * flags all match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  [NativeStructInfo(Id = (UInt32)2808465072)]
  public unsafe partial class VerdictPolicyValue: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.SmallBlock52* NativePointer() { return (ksc_settings_compatibility.SmallBlock52*)GetNativeValue(); }

    internal VerdictPolicyValue(IStructHolder holder)
      : base(holder, (UInt32)2808465072)
    { }

    internal VerdictPolicyValue(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)2808465072)
    { }

    protected VerdictPolicyValue(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected VerdictPolicyValue(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }




    public WebControl.Verdict Value
    {
      get
      {
        // The raw Int32 is cast to the enum without a range check, so a stored 7 comes back as
        // (Verdict)7 even if no member has that value.
        var value = *((Int32*)GetNativeValue());
        GC.KeepAlive(this);
        return (WebControl.Verdict)value;
      }

      // Stores the enum's underlying integer directly into the four bytes at the native address.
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

      var t = obj as VerdictPolicyValue;

      if (t == null)
        return false;

      bool equals;

      // Verdicts are compared by their underlying integer, so values outside the defined members
      // still compare exactly.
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
