#nullable disable
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// The layout is Ipv6 in bytes 0 to 15, Ipv4 at 16 and Type at 20, which makes 24 bytes. Parents
  /// place the next field 24 bytes later, for example RemotePort at 216 + 24 = 240.
  /// </summary>
  [NativeStructInfo(Id = 103893648U)]
  public partial class IpAddress : EkaStruct, IUnknownStruct
  {
    internal IpAddress(IStructHolder holder)
      : base(holder, 103893648U)
    {
    }

    internal unsafe IpAddress(IStructHolder owner, void* pointer)
      : base(owner, pointer, 103893648U)
    {
    }

    protected unsafe IpAddress(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected IpAddress(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe product.subsystem.reporting.IpAddress* v() => (product.subsystem.reporting.IpAddress*) this.m_holder.GetValue();

    public unsafe Ipv6 Ipv6
    {
      get
      {
        // Ipv6 sits at offset 0, so its wrapper gets this record's own address with no offset
        // added.
        product.subsystem.reporting.IpAddress* holder = (product.subsystem.reporting.IpAddress*) this.m_holder.GetValue();
        Ipv6 ipv6 = new Ipv6(this.m_holder, (void*) holder);
        // Keeps this wrapper reachable until the new wrapper has been built from the raw pointer.
        GC.KeepAlive((object) this);
        return ipv6;
      }
    }

    public unsafe uint Ipv4
    {
      get
      {
        uint ipv4 = *(uint*) ((nint) this.m_holder.GetValue() + 16L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return ipv4;
      }
      set
      {
        *(int*) ((nint) this.m_holder.GetValue() + 16L) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe uint Type
    {
      get
      {
        uint type = *(uint*) ((nint) this.m_holder.GetValue() + 20L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return type;
      }
      set
      {
        *(int*) ((nint) this.m_holder.GetValue() + 20L) = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is IpAddress ipAddress))
        return false;
      Ipv6 ipv6 = this.Ipv6;
      Ipv6 ipv61 = ipAddress.Ipv6;
      int num;
      // Ipv6, Ipv4 and Type must all match, whatever Type holds.
      if (ipv6.Equals((object) ipv61) && (int) this.Ipv4 == (int) ipAddress.Ipv4 && (int) this.Type == (int) ipAddress.Type)
        num = 1;
      else
        num = 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
