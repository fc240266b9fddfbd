/*
 * Presents a native web-control rule record and exposes its Enabled flag as a read-write bool over
 * one native byte. Equals compares the whole rule: scalar fields with ==, and Urls, UrlCategories,
 * ContentCategories, FormatCategories and Principals with ordered SequenceEqual. It stops at the
 * first difference.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
{
  [NativeStructInfo(Id = (UInt32)3136168417)]
  public unsafe partial class Rule: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.WebControl.Rule* NativePointer() { return (ksc_settings_compatibility.WebControl.Rule*)GetNativeValue(); }

    internal Rule(IStructHolder holder)
      : base(holder, (UInt32)3136168417)
    { }

    internal Rule(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)3136168417)
    { }

    protected Rule(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected Rule(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }


    public Boolean Enabled
    {
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        // Any nonzero byte reads as true, so a stored 2 still returns true.
        var value = *((Byte*)GetNativeValue()) != 0;
        GC.KeepAlive(this);
        return value;
      }

// The MarshalAs attribute marks the incoming bool as a single byte for native marshalling.
[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        *((Boolean*)GetNativeValue()) = value;
        GC.KeepAlive(this);
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as Rule;

      if (t == null)
        return false;

      bool equals;

      // Enabled and Name are checked first, and the list comparisons run only if every earlier
      // field matched. Each list must have the same length and the same order.
      if (Enabled == t.Enabled && Name == t.Name && Verdict == t.Verdict && UseUrlFilter == t.UseUrlFilter && Urls.SequenceEqual(t.Urls) && UrlCategories.SequenceEqual(t.UrlCategories) && CategoryFilterType == t.CategoryFilterType && ContentCategories.SequenceEqual(t.ContentCategories) && FormatCategories.SequenceEqual(t.FormatCategories) && UsePrincipalFilter == t.UsePrincipalFilter && Principals.SequenceEqual(t.Principals) && ScheduleId == t.ScheduleId)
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
