using System;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.PragueCore;
#pragma warning disable IDE0130
#pragma warning disable CS1591
namespace NorveVia.Platform.NativeInterop.Structs
{
  /// <summary>
  /// The native record is 192 bytes: a one-byte flag at 8, unused bytes 9 to 16, then three
  /// embedded structs back to back.
  /// </summary>
  [NativeStructInfo(Id=97586688,Size=192)]
  public class IpMaskRange : PragueStruct
  {
    // the constructor is intentionally internal to make all instances of this class
    // be either a part of another native objects (a root object or a another descendant object)
    // or have a local scope, so the changes made to the native object by inner PRAGUE code will
    // not "leak" outside of the managed wrapper
    internal IpMaskRange ( IStructHolder holder ) : base(holder){ }

    #region Inheritance-related constructors
    // derived class can construct the current interface descriptor by id
    protected IpMaskRange ( uint id ) : base(id){ }
    #endregion

    #region constructors
    /// <summary>
    /// This id must stay equal to the Id in NativeStructInfo above (97586688).
    /// </summary>
    public IpMaskRange (): base(97586688) 
    { 
    }

    #endregion


    #region body

    public virtual bool issubnet
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        unsafe
        {
          var holder = Holder;
          // Reads exactly one byte at offset 8 as a C# bool.
          var ____result____ = *((bool*)((byte*)holder.GetValue() + 8));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        unsafe
        {
          *((bool*)((byte*)Holder.GetValue() + 8)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual IpMask subnet
    {
      get
      {
        // 16 + 64 = 80, where lo begins. The last arguments 1 to 3 follow declaration order after
        // issubnet.
        var ____result____ = GetStructSafe<IpMask>(Holder, 16, 64, 1);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        subnet.op_Assign(value);
      }
    }

    public virtual IP lo
    {
      get
      {
        // lo and Hi are 56 bytes each, 80 to 136 and 136 to 192, so Hi ends exactly at the record
        // size.
        var ____result____ = GetStructSafe<IP>(Holder, 80, 56, 2);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        lo.op_Assign(value);
      }
    }

    public virtual IP Hi
    {
      get
      {
        var ____result____ = GetStructSafe<IP>(Holder, 136, 56, 3);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        Hi.op_Assign(value);
      }
    }
    #endregion
  }
}
