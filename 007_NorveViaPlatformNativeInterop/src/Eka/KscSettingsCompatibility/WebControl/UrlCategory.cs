/*
 * Presents a native URL category record and reads its Name from a native character buffer at the
 * struct's address. Two categories are equal when Name matches and their Urls sequences match in
 * order.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
{
  [NativeStructInfo(Id = (UInt32)3633608661)]
  public unsafe partial class UrlCategory: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.WebControl.UrlCategory* NativePointer() { return (ksc_settings_compatibility.WebControl.UrlCategory*)GetNativeValue(); }

    internal UrlCategory(IStructHolder holder)
      : base(holder, (UInt32)3633608661)
    { }

    internal UrlCategory(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)3633608661)
    { }

    protected UrlCategory(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected UrlCategory(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }


    public string Name
    {
      get
      {
        // Each get copies the characters into a new managed string, so later native changes are
        // seen only on the next read.
        var name = new String(Module1.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
        // Holds this wrapper reachable until the native buffer has been read.
        GC.KeepAlive(this);
        return name;
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as UrlCategory;

      if (t == null)
        return false;

      bool equals;

      // Name uses ordinal string equality, so case differences such as "News" against "news" make
      // two categories unequal.
      if (Name == t.Name && Urls.SequenceEqual(t.Urls))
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
