/*
 * Presents a native principal record and exposes its Sid as a byte list backed by native memory
 * through the shared holder. Two principals are equal when their Sid bytes match in order and
 * their Login strings are equal.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
{
  [NativeStructInfo(Id = (UInt32)2653765275)]
  public unsafe partial class Principal: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.WebControl.Principal* NativePointer() { return (ksc_settings_compatibility.WebControl.Principal*)GetNativeValue(); }

    internal Principal(IStructHolder holder)
      : base(holder, (UInt32)2653765275)
    { }

    internal Principal(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)2653765275)
    { }

    protected Principal(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected Principal(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }


    public IList<byte> Sid
    {
      get
      {
        var ptr = GetNativeValue();
        
        // A ByteVectorWrapper is built on every get over the native field, so the returned list is
        // a live view rather than a copied array.
        var byteList = new Details.ByteVectorWrapper(new StructHolderFieldReference(m_holder, ptr));
        
        GC.KeepAlive(this);
        return byteList;
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as Principal;

      if (t == null)
        return false;

      bool equals;

      // Sid is compared byte by byte with SequenceEqual, so {1,2} against {1,2,0} differs by
      // length. Login is compared with ordinal string equality.
      if (Sid.SequenceEqual(t.Sid) && Login == t.Login)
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
