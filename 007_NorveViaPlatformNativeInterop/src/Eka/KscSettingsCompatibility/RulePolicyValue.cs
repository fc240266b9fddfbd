/*
 * Represents a native policy entry holding a list of WebControl.Rule records. Reading Value yields
 * a WebControlRuleList tied to the holder. Equals checks the two rule lists pairwise in order and
 * also checks the Mandatory and Locked flags.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
  [NativeStructInfo(Id = (UInt32)4087635300)]
  public unsafe partial class RulePolicyValue: EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
  {
    internal ksc_settings_compatibility.LargeBlock21* NativePointer() { return (ksc_settings_compatibility.LargeBlock21*)GetNativeValue(); }

    internal RulePolicyValue(IStructHolder holder)
      : base(holder, (UInt32)4087635300)
    { }

    internal RulePolicyValue(IStructHolder owner, void* pointer)
      : base(owner, pointer, (UInt32)4087635300)
    { }

    protected RulePolicyValue(IStructHolder owner, void* pointer, UInt32 id)
      : base(owner, pointer, id)
    { }

    protected RulePolicyValue(IStructHolder holder, UInt32 id)
      : base(holder, id)
    { }




    public IList<WebControl.Rule> Value
    {
      get
      {
        var ptr = GetNativeValue();
        
        // A new list wrapper is built on every get, and it reads rules from the native field
        // through the holder reference instead of copying them.
        var ptrList = new WebControlRuleList(new StructHolderFieldReference(m_holder, ptr));
        
        GC.KeepAlive(this);
        return ptrList;
      }
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      var t = obj as RulePolicyValue;

      if (t == null)
        return false;

      bool equals;

      // Each Rule pair is compared by Rule.Equals across all its fields, so a single differing
      // rule or one extra rule makes the entries unequal.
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
