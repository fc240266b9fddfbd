#nullable disable
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// Address is a 64-bit value at offset 0 and Length is one byte at offset 8. IdsReportBase
  /// reserves 16 bytes for it, from 192 to 207.
  /// </summary>
  [NativeStructInfo(Id = 1162099355U)]
  public partial class MacAddress : EkaStruct, IUnknownStruct
  {
    internal MacAddress(IStructHolder holder)
      : base(holder, 1162099355U)
    {
    }

    internal unsafe MacAddress(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1162099355U)
    {
    }

    protected unsafe MacAddress(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected MacAddress(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe product.subsystem.reporting.MacAddress* v() => (product.subsystem.reporting.MacAddress*) this.m_holder.GetValue();

    public unsafe ulong Address
    {
      get
      {
        ulong address = *(ulong*) this.m_holder.GetValue();
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return address;
      }
      set
      {
        *(long*) this.m_holder.GetValue() = (long) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe byte Length
    {
      get
      {
        byte length = *(byte*) ((nint) this.m_holder.GetValue() + 8L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return length;
      }
      set
      {
        *(sbyte*) ((nint) this.m_holder.GetValue() + 8L) = (sbyte) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is MacAddress macAddress))
        return false;
      int num;
      // Address and Length must both match. All 64 bits of Address count, whatever Length holds.
      if ((long) this.Address == (long) macAddress.Address && (int) this.Length == (int) macAddress.Length)
        num = 1;
      else
        num = 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
