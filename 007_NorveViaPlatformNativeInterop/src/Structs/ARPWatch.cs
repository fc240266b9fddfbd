/*
 * Exposes a 48-byte native record as a managed wrapper whose properties read and write fixed byte
 * offsets in the memory returned by Holder.GetValue(). Each getter copies Holder into a local and
 * dereferences a typed pointer at its offset. It then keeps both the holder and the wrapper
 * reachable until the read is done. Nothing is cached on the managed side, so every get and set
 * goes to the native memory at the moment of the call.
 */
using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.PragueCore;
#pragma warning disable IDE0130
#pragma warning disable CS1591
namespace NorveVia.Platform.NativeInterop.Structs
{
  /// <summary>
  /// Size matches the layout below: the last field, TimeDeleted, starts at 40 and is 8 bytes wide,
  /// ending at 48, and no property touches bytes 0–7.
  /// </summary>
  [NativeStructInfo(Id=97584128,Size=48)]
  public class ARPWatch : PragueStruct
  {
    // the constructor is intentionally internal to make all instances of this class
    // be either a part of another native objects (a root object or a another descendant object)
    // or have a local scope, so the changes made to the native object by inner PRAGUE code will
    // not "leak" outside of the managed wrapper
    internal ARPWatch ( IStructHolder holder ) : base(holder){ }

    #region Inheritance-related constructors
    // derived class can construct the current interface descriptor by id
    protected ARPWatch ( uint id ) : base(id){ }
    #endregion

    #region constructors
    /// <summary>
    /// Passes the same id that the NativeStructInfo attribute declares, so the two numbers have to
    /// be changed together.
    /// </summary>
    public ARPWatch (): base(97584128) 
    { 
    }

    #endregion


    #region body

    /// <summary>
    /// ZoneID is a 4-byte field at offset 8. No property maps bytes 12–15, and Mac starts at the
    /// 8-byte boundary 16.
    /// </summary>
    public virtual uint ZoneID
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          // Holder is read once into a local, so the same holder object is both dereferenced here
          // and kept alive below.
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 8));

          // Keeps the holder and the wrapper reachable until after the read, so neither can be
          // collected while the raw pointer from GetValue is still in use.
          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 8)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Mac is read as one whole 8-byte ulong; MacLen at offset 24 is a separate field that this
    /// wrapper never applies to the value.
    /// </summary>
    public virtual ulong Mac
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 16));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 16)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint MacLen
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 24));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 24)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint IP4
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 28));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 28)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// TimeCreated and TimeDeleted are raw 8-byte values at 32 and 40, returned without any
    /// conversion.
    /// </summary>
    public virtual ulong TimeCreated
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 32));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 32)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual ulong TimeDeleted
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 40));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 40)) = value;
        }

        GC.KeepAlive(this);
      }
    }
    #endregion
  }
}
