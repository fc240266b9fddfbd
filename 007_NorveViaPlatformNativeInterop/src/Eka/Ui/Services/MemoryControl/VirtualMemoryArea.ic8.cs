// The fields of VirtualMemoryArea that its callers touch. The layout is inferred from the callers:
// the real offsets are unknown, so the fields follow SizeInBytes (offset 0) in the order Equals
// compares them: Address, Type, Name.
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl {
  using System;
  using NorveVia.Platform.NativeInterop.Details;

  public partial class VirtualMemoryArea
  {
    /// <summary>
    /// A new native record of this struct.
    /// </summary>
    public VirtualMemoryArea()
    { }

    public unsafe ulong Address
    {
      get
      {
        ulong rval = *(ulong*)((byte*)GetNativeValue() + 8);
        GC.KeepAlive(this);
        return rval;
      }
      set
      {
        *(ulong*)((byte*)GetNativeValue() + 8) = value;
        GC.KeepAlive(this);
      }
    }

    public unsafe MemoryAreaType Type
    {
      get
      {
        MemoryAreaType rval = *(MemoryAreaType*)((byte*)GetNativeValue() + 16);
        GC.KeepAlive(this);
        return rval;
      }
      set
      {
        *(MemoryAreaType*)((byte*)GetNativeValue() + 16) = value;
        GC.KeepAlive(this);
      }
    }

    public string Name
    {
      get
      {
        string rval = m_holder.GetString(24, 48, 3);
        GC.KeepAlive(this);
        return rval;
      }
      set
      {
        m_holder.SetString(value, 24, 48);
        GC.KeepAlive(this);
      }
    }
  }
}
