/*
 * Presents a native user-agreement structure whose one exposed field, Accepted, is itself a
 * policy-value wrapper over the same native address and holder. Equality is decided entirely by
 * comparing the two Accepted wrappers.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn
{
  [NativeStructInfo(Id = (UInt32)1560806504)]
  public unsafe class UserAgreement: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.Ksn.UserAgreement* NativePointer() { return (ksc_settings_compatibility.Ksn.UserAgreement*)GetNativeValue(); }

    internal UserAgreement(IStructHolder holder)
      : base(holder, (UInt32)1560806504)
    { }

    internal UserAgreement(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)1560806504)
    { }

    protected UserAgreement(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected UserAgreement(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }


    public PolicyValuea211699a Accepted
    {
      get
      {
        var value = (ksc_settings_compatibility.Ksn.UserAgreement*)GetNativeValue();
        // Each read builds a fresh wrapper over the live native memory, so it reflects later
        // native changes without caching.
        var accepted = new PolicyValuea211699a(m_holder, (void*)value);
        // Keeps this wrapper reachable until the raw pointer from GetNativeValue is no longer
        // used.
        GC.KeepAlive(this);
        return accepted;
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as UserAgreement;

      if (t == null)
        return false;

      // Null and non-UserAgreement arguments were already rejected above, so this delegates to the
      // Accepted wrapper's Equals.
      var equals = Accepted.Equals(t.Accepted);

      GC.KeepAlive(this);
      GC.KeepAlive(obj);

      GC.KeepAlive(this);
      return equals;
    }
  }
}
