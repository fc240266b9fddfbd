namespace NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics {
  using System;

  // The fields of the password manager statistics records that their Equals and the statistics
  // views read besides the first one of each record. The native layout gives no offsets: it is
  // inferred, fields in the order that Equals names them after the one the record reads at 0; a
  // counter takes 4 bytes, the user id hash (a byte list) 16.

  public partial class PasswordCheckStatistics
  {
    internal const int NativeSize = 24;

    public uint WeakCount { get => ReadCount(4); set => WriteCount(4, value); }

    public uint ReusedCount { get => ReadCount(8); set => WriteCount(8, value); }

    public uint CompromisedCount { get => ReadCount(12); set => WriteCount(12, value); }

    public uint NewCompromisedCount { get => ReadCount(16); set => WriteCount(16, value); }

    public uint NotCheckedCount { get => ReadCount(20); set => WriteCount(20, value); }

    private unsafe uint ReadCount(int offset)
    {
      int rval = *(int*)((byte*)GetNativeValue() + offset);
      GC.KeepAlive(this);
      return (uint)rval;
    }

    private unsafe void WriteCount(int offset, uint value)
    {
      *(int*)((byte*)GetNativeValue() + offset) = (int)value;
      GC.KeepAlive(this);
    }
  }

  public partial class PasswordStatistics
  {
    // The check statistics are an optional (the interop marshals OptionalStruct`PasswordCheckStatistics):
    // the value first and its has-value flag right after it, as NativeBridge reads optionals.
    internal const int NativeSize = 4 + global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordCheckStatistics.NativeSize + 4;

    /// <summary>
    /// A new native record, which the data share fills (the statistics provider makes it so).
    /// </summary>
    public PasswordStatistics()
    {
    }

    /// <summary>
    /// A view over the check statistics inside this record, not a copy; None when the record holds none.
    /// </summary>
    public unsafe NorveVia.UI.Framework.Eka.Optional.Option<PasswordCheckStatistics> PasswordCheckStatistics
    {
      get
      {
        var value = (byte*)GetNativeValue() + 4;
        var rval = Ucp.Licensing.NativeBridge.HasValue(value, global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordCheckStatistics.NativeSize)
          ? NorveVia.UI.Framework.Eka.Optional.Option.Some(new PasswordCheckStatistics(m_holder, value))
          : NorveVia.UI.Framework.Eka.Optional.Option.None<PasswordCheckStatistics>();
        GC.KeepAlive(this);
        return rval;
      }
    }
  }

  public partial class DocumentStatistics
  {
    /// <summary>
    /// A new native record, which the data share fills (the statistics provider makes it so).
    /// </summary>
    public DocumentStatistics()
    {
    }
  }

  public partial class PasswordManagerStatistics
  {
    /// <summary>
    /// A view over the password statistics inside this record, not a copy.
    /// </summary>
    public unsafe PasswordStatistics PasswordStatistics
    {
      get
      {
        var rval = new PasswordStatistics(m_holder, (byte*)GetNativeValue() + 16);
        GC.KeepAlive(this);
        return rval;
      }
    }

    /// <summary>
    /// A view over the document statistics inside this record, not a copy.
    /// </summary>
    public unsafe DocumentStatistics DocumentStatistics
    {
      get
      {
        var rval = new DocumentStatistics(m_holder, (byte*)GetNativeValue() + 16 + PasswordStatistics.NativeSize);
        GC.KeepAlive(this);
        return rval;
      }
    }
  }
}
