/*
 * Wraps two native promo structs: a single promo record and a container whose Infos list holds
 * such records. The record exposes Sid as a managed string copied from native text and compares on
 * Sid, NextShowTime, LastBrowserType and ZalsalioNotUsedShowCount. The container exposes its list
 * through a ZalsalioNotUsedPromoInfoList built on the container's holder, and two containers are
 * equal when their lists hold equal records in the same order. Every accessor ends with
 * GC.KeepAlive so the wrapper stays reachable until the native read is done.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.InteropServices;
  using NorveVia.Platform.NativeInterop.Details;
  using NorveVia.UI.Framework.Eka.ExternalApi;
  using NorveVia.UI.Framework.Eka.Optional;
  using NorveVia.UI.Framework.Eka.CompletionSources;
  using NorveVia.UI.Framework.Eka.NativeStructs;
  using NorveVia.UI.Framework.Eka.Objects;
  using NorveVia.UI.Framework.Eka.Utils;

  [NativeStructInfoAttribute(Id = 2367358241u)]
  public partial class ZalsalioNotUsedPromoInfo : EkaStruct, IUnknownStruct
  {

    internal ZalsalioNotUsedPromoInfo(IStructHolder holder)
      : base(holder, 2367358241u)
    { }

    internal unsafe ZalsalioNotUsedPromoInfo(IStructHolder owner, void* pointer)
      : base(owner, pointer, 2367358241u)
    { }

    protected unsafe ZalsalioNotUsedPromoInfo(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected ZalsalioNotUsedPromoInfo(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe bl.ZalsalioNotUsedPromoInfo* ToNativePromoInfo()
    {
      return (bl.ZalsalioNotUsedPromoInfo*)GetNativeValue();
    }

    public unsafe string Sid
    {
      get
      {
        // Reads the text at the start of the native struct through Module1.ReadNativeChars and
        // copies it into a new managed string on every get.
        string rval = new String(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue())));
        GC.KeepAlive(this);
        return rval;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      ZalsalioNotUsedPromoInfo otherCasted = obj as ZalsalioNotUsedPromoInfo;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      var Val2 = otherCasted.Sid;
      // Sid is compared first so a mismatch skips reading the other three fields; the && chain
      // below also stops at the first difference.
      if (Sid == Val2)
      {
        var Val3 = otherCasted.NextShowTime;
        if (NextShowTime == Val3 && LastBrowserType == otherCasted.LastBrowserType && ZalsalioNotUsedShowCount == otherCasted.ZalsalioNotUsedShowCount)
        {
          rval = true;
        }
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }

  [NativeStructInfoAttribute(Id = 1475003472u)]
  public class ZalsalioNotUsedPromoInfos : EkaStruct, IUnknownStruct
  {

    internal ZalsalioNotUsedPromoInfos(IStructHolder holder)
      : base(holder, 1475003472u)
    { }

    internal unsafe ZalsalioNotUsedPromoInfos(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1475003472u)
    { }

    protected unsafe ZalsalioNotUsedPromoInfos(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected ZalsalioNotUsedPromoInfos(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe bl.ZalsalioNotUsedPromoInfos* ToNativePromoInfos()
    {
      return (bl.ZalsalioNotUsedPromoInfos*)GetNativeValue();
    }

    /// <summary>
    /// Each get builds a new list wrapper around a StructHolderFieldReference that pairs m_holder
    /// with the native pointer, so the list is tied to the holder that owns this container.
    /// </summary>
    public unsafe IList<ZalsalioNotUsedPromoInfo> Infos
    {
      get
      {
        void* ptr = GetNativeValue();
        var rval = new ZalsalioNotUsedPromoInfoList(new StructHolderFieldReference(m_holder, ptr));
        GC.KeepAlive(this);
        return rval;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      ZalsalioNotUsedPromoInfos otherCasted = obj as ZalsalioNotUsedPromoInfos;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval;
      var Val3 = otherCasted.Infos;
      // Compares element by element in order using ZalsalioNotUsedPromoInfo.Equals. Different lengths
      // or a different order compare unequal, and two empty lists compare equal.
      rval = Infos.SequenceEqual(Val3);
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }
}
