/*
 * Represents a native policy entry holding a list of WebControl.UrlCategory records, exposed
 * through a list wrapper that shares this struct's holder. Equality requires matching lists in the
 * same order plus equal Mandatory and Locked flags.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  [NativeStructInfo(Id = (UInt32)3493880158)]
  public unsafe partial class PolicyValued040615e: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.LargeBlock23* NativePointer() { return (ksc_settings_compatibility.LargeBlock23*)GetNativeValue(); }

    internal PolicyValued040615e(IStructHolder holder)
      : base(holder, (UInt32)3493880158)
    { }

    internal PolicyValued040615e(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)3493880158)
    { }

    protected PolicyValued040615e(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected PolicyValued040615e(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }




    public IList<WebControl.UrlCategory> Value
    {
      get
      {
        var ptr = GetNativeValue();
        
        // Each get returns a fresh WebControlUrlCategoryList bound to the holder and native
        // address, so two reads give distinct list objects over the same data.
        var ptrList = new WebControlUrlCategoryList(new StructHolderFieldReference(m_holder, ptr));
        
        GC.KeepAlive(this);
        return ptrList;
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as PolicyValued040615e;

      if (t == null)
        return false;

      bool equals;

      // Order matters here, because SequenceEqual walks both lists pairwise with
      // UrlCategory.Equals (which compares Name and Urls) and fails on any difference in length.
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
