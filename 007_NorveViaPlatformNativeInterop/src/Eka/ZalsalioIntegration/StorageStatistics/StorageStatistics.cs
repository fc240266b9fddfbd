/*
 * Wraps a tree of native password-manager statistics. PasswordManagerStatistics has a user-id hash
 * plus PasswordStatistics and DocumentStatistics properties, and PasswordStatistics has a
 * PasswordCheckStatistics property holding check-result counts. Count properties map native 32-bit
 * signed values to uint in place, and byte lists are exposed through wrappers built on the owner's
 * holder. Equals at each level compares its own fields first and then calls Equals on each nested
 * struct, so comparing top-level records walks the whole tree and stops at the first mismatch.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics {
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

  [NativeStructInfoAttribute(Id = 977825613u)]
  public partial class PasswordCheckStatistics : EkaStruct, IUnknownStruct
  {

    /// <summary>
    /// Ties the wrapper to holder under this struct's id; the pointer overload binds instead to the
    /// native struct at pointer.
    /// </summary>
    internal PasswordCheckStatistics(IStructHolder holder)
      : base(holder, 977825613u)
    { }

    internal unsafe PasswordCheckStatistics(IStructHolder owner, void* pointer)
      : base(owner, pointer, 977825613u)
    { }

    protected unsafe PasswordCheckStatistics(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected PasswordCheckStatistics(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe zalsalio_integration.storage_statistics.PasswordCheckStatistics* ToNativeCheckStatistics()
    {
      return (zalsalio_integration.storage_statistics.PasswordCheckStatistics*)GetNativeValue();
    }

    public unsafe uint StrongCount
    {
      get
      {
        // The native int is reinterpreted as uint, so a stored -1 reads as 4294967295.
        int rval = *(int*)(GetNativeValue());
        GC.KeepAlive(this);
        return (uint)rval;
      }
      // Writes go straight into native memory; a value above int.MaxValue, such as 4294967295, is
      // stored as -1 and reads back unchanged.
      set
      {
        *(int*)(GetNativeValue()) = (int)value;
        GC.KeepAlive(this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      PasswordCheckStatistics otherCasted = obj as PasswordCheckStatistics;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval;
      // All six counts must match; && stops at the first differing count, so later counts are not
      // read.
      if (StrongCount == otherCasted.StrongCount && WeakCount == otherCasted.WeakCount && ReusedCount == otherCasted.ReusedCount && CompromisedCount == otherCasted.CompromisedCount && NewCompromisedCount == otherCasted.NewCompromisedCount && NotCheckedCount == otherCasted.NotCheckedCount)
      {
        rval = true;
      }
      else
      {
        rval = false;
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }

  [NativeStructInfoAttribute(Id = 3167358244u)]
  public partial class PasswordStatistics : EkaStruct, IUnknownStruct
  {

    internal PasswordStatistics(IStructHolder holder)
      : base(holder, 3167358244u)
    { }

    internal unsafe PasswordStatistics(IStructHolder owner, void* pointer)
      : base(owner, pointer, 3167358244u)
    { }

    protected unsafe PasswordStatistics(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected PasswordStatistics(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe zalsalio_integration.storage_statistics.PasswordStatistics* ToNativePasswordStatistics()
    {
      return (zalsalio_integration.storage_statistics.PasswordStatistics*)GetNativeValue();
    }

    public unsafe uint TotalCount
    {
      get
      {
        // Uses the same signed-to-unsigned mapping as the check counts, so -1 in native memory
        // reads as 4294967295.
        int rval = *(int*)(GetNativeValue());
        GC.KeepAlive(this);
        return (uint)rval;
      }
      set
      {
        *(int*)(GetNativeValue()) = (int)value;
        GC.KeepAlive(this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      PasswordStatistics otherCasted = obj as PasswordStatistics;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      if (TotalCount == otherCasted.TotalCount)
      {
        var Val4 = otherCasted.PasswordCheckStatistics;
        // Delegates to the nested statistics' own Equals, which is reached only after TotalCount
        // matched.
        if (this.PasswordCheckStatistics.Equals(Val4))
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

  [NativeStructInfoAttribute(Id = 889614503u)]
  public partial class DocumentStatistics : EkaStruct, IUnknownStruct
  {

    internal DocumentStatistics(IStructHolder holder)
      : base(holder, 889614503u)
    { }

    internal unsafe DocumentStatistics(IStructHolder owner, void* pointer)
      : base(owner, pointer, 889614503u)
    { }

    protected unsafe DocumentStatistics(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected DocumentStatistics(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe zalsalio_integration.storage_statistics.DocumentStatistics* ToNativeDocumentStatistics()
    {
      return (zalsalio_integration.storage_statistics.DocumentStatistics*)GetNativeValue();
    }

    public unsafe uint TotalCount
    {
      get
      {
        int rval = *(int*)(GetNativeValue());
        GC.KeepAlive(this);
        return (uint)rval;
      }
      set
      {
        *(int*)(GetNativeValue()) = (int)value;
        GC.KeepAlive(this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      DocumentStatistics otherCasted = obj as DocumentStatistics;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval;
      // TotalCount is the only field that takes part in equality for document statistics.
      if (TotalCount == otherCasted.TotalCount)
      {
        rval = true;
      }
      else
      {
        rval = false;
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }

  [NativeStructInfoAttribute(Id = 1193453899u)]
  public partial class PasswordManagerStatistics : EkaStruct, IUnknownStruct
  {

    internal PasswordManagerStatistics(IStructHolder holder)
      : base(holder, 1193453899u)
    { }

    internal unsafe PasswordManagerStatistics(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1193453899u)
    { }

    protected unsafe PasswordManagerStatistics(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected PasswordManagerStatistics(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe zalsalio_integration.storage_statistics.PasswordManagerStatistics* ToNativeManagerStatistics()
    {
      return (zalsalio_integration.storage_statistics.PasswordManagerStatistics*)GetNativeValue();
    }

    public unsafe IList<byte> BrinenoUserIdHash
    {
      get
      {
        void* ptr = GetNativeValue();
        // Exposes the hash as a byte list wrapper over m_holder and the native pointer; each get
        // creates a new wrapper.
        var rval = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, ptr));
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
      PasswordManagerStatistics otherCasted = obj as PasswordManagerStatistics;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      var Val4 = otherCasted.BrinenoUserIdHash;
      // SequenceEqual compares bytes in order, so hashes of different length or order differ and
      // two empty hashes are equal.
      var Val0 = BrinenoUserIdHash.SequenceEqual(Val4);
      if (Val0)
      {
        // Nested statistics are compared only after the hash matches, and each comparison descends
        // into that struct's own Equals.
        if (this.PasswordStatistics.Equals(otherCasted.PasswordStatistics))
        {
          if (this.DocumentStatistics.Equals(otherCasted.DocumentStatistics))
          {
            rval = true;
          }
        }
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }
}
