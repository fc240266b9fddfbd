#nullable disable
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;

#nullable enable
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
  /// <summary>
  /// A 32-bit Direction at offset 0 and a one-byte Type at offset 4. FirewallReport places it at
  /// 200 and Status at 208, so it takes eight bytes there.
  /// </summary>
  [NativeStructInfo(Id = 2629475524U)]
  public partial class Protocol : EkaStruct, IUnknownStruct
  {
    internal Protocol(IStructHolder holder)
      : base(holder, 2629475524U)
    {
    }

    /// <summary>
    /// Parent records use this constructor to wrap a Protocol at an address inside their own
    /// memory, under the parent's holder.
    /// </summary>
    internal unsafe Protocol(IStructHolder owner, void* pointer)
      : base(owner, pointer, 2629475524U)
    {
    }

    protected unsafe Protocol(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected Protocol(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe product.subsystem.reporting.Protocol* v() => (product.subsystem.reporting.Protocol*) this.m_holder.GetValue();

    public unsafe uint Direction
    {
      get
      {
        uint direction = *(uint*) this.m_holder.GetValue();
        // The raw pointer does not keep this wrapper reachable. KeepAlive holds it until the read
        // has finished.
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return direction;
      }
      set
      {
        *(int*) this.m_holder.GetValue() = (int) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    public unsafe byte Type
    {
      get
      {
        byte type = *(byte*) ((nint) this.m_holder.GetValue() + 4L);
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
        return type;
      }
      set
      {
        *(sbyte*) ((nint) this.m_holder.GetValue() + 4L) = (sbyte) value;
        GC.KeepAlive((object) this);
        GC.KeepAlive((object) this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is Protocol protocol))
        return false;
      int num;
      if ((int) this.Direction == (int) protocol.Direction && (int) this.Type == (int) protocol.Type)
        num = 1;
      else
        num = 0;
      GC.KeepAlive((object) this);
      GC.KeepAlive(obj);
      return num != 0;
    }
  }
}
