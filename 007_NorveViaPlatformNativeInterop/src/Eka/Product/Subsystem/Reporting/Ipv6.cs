#nullable disable
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// A 128-bit value held as two 64-bit halves: High at offset 0 and Low at offset 8, 16 bytes in
  /// all.
  /// </summary>
  [NativeStructInfo(Id = 2669624773U)]
  public partial class Ipv6 : EkaStruct, IUnknownStruct
  {
    internal Ipv6(IStructHolder holder)
      : base(holder, 2669624773U)
    {
    }

    internal unsafe Ipv6(IStructHolder owner, void* pointer)
      : base(owner, pointer, 2669624773U)
    {
    }

    protected unsafe Ipv6(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected Ipv6(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe product.subsystem.reporting.Ipv6* v() => (product.subsystem.reporting.Ipv6*) this.m_holder.GetValue();

    public unsafe ulong High
    {
      get
      {
        ulong high = *(ulong*) this.m_holder.GetValue();
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return high;
      }
      set
      {
        *(long*) this.m_holder.GetValue() = (long) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe ulong Low
    {
      get
      {
        ulong low = *(ulong*) ((nint) this.m_holder.GetValue() + 8L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return low;
      }
      set
      {
        *(long*) ((nint) this.m_holder.GetValue() + 8L) = (long) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is Ipv6 ipv6))
        return false;
      int num;
      // Both halves must match. The casts to long do not change which values compare equal.
      if ((long) this.High == (long) ipv6.High && (long) this.Low == (long) ipv6.Low)
        num = 1;
      else
        num = 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
