/*
 * Maps a 128-byte native record onto properties that read and write fixed offsets inside the
 * memory returned by Holder.GetValue(). Four string fields occupy 12-byte slots at the start and
 * go through GetStringSafe and SetStringSafe with their offset and slot size. Every other field is
 * a uint or ulong reached through a typed pointer. Each accessor works on the native memory at
 * call time and ends with GC.KeepAlive, so the wrapper stays reachable until the access is
 * finished. Properties are not declared in offset order, so the offsets in the code, not their
 * position, define the layout.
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
  /// Size 128 is covered to the end, because IfIndex at 124 is the last 4 bytes. After the first 8
  /// bytes, the only unmapped span is 84–87, between Flags and TimeCreated.
  /// </summary>
  [NativeStructInfo(Id=97583616,Size=128)]
  public class NetAdapter : PragueStruct
  {
    // the constructor is intentionally internal to make all instances of this class
    // be either a part of another native objects (a root object or a another descendant object)
    // or have a local scope, so the changes made to the native object by inner PRAGUE code will
    // not "leak" outside of the managed wrapper
    internal NetAdapter ( IStructHolder holder ) : base(holder){ }

    #region Inheritance-related constructors
    // derived class can construct the current interface descriptor by id
    protected NetAdapter ( uint id ) : base(id){ }
    #endregion

    #region constructors
    /// <summary>
    /// Uses the same id as the NativeStructInfo attribute above; the two must stay equal.
    /// </summary>
    public NetAdapter (): base(97583616) 
    { 
    }

    #endregion


    #region body

    /// <summary>
    /// The four string slots sit back to back at 8, 20, 32 and 44, each 12 bytes, ending at 56
    /// where Mac begins. Changing a slot's size means shifting every offset that follows it.
    /// </summary>
    public virtual string FriendlyName
    {
      get
      {
        // The last argument counts up in declaration order, from 0 for FriendlyName to 3 for
        // RasDeviceType; the setter passes no such index.
        var ____result____ = GetStringSafe(Holder, 8, 12, 0);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        // The setter passes the same offset and slot size as the getter, so the two calls must be
        // edited together.
        SetStringSafe(value, Holder, 8, 12);

        GC.KeepAlive(this);
      }
    }

    public virtual string WinName
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 20, 12, 1);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 20, 12);

        GC.KeepAlive(this);
      }
    }

    public virtual string RasDeviceName
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 32, 12, 2);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 32, 12);

        GC.KeepAlive(this);
      }
    }

    public virtual string RasDeviceType
    {
      get
      {
        var ____result____ = GetStringSafe(Holder, 44, 12, 3);

        GC.KeepAlive(this);
        return ____result____;
      }
      set
      {
        SetStringSafe(value, Holder, 44, 12);

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Mac is an 8-byte field at 56 and MacLen a 4-byte field at 64. The wrapper returns both raw
    /// and never combines them.
    /// </summary>
    public virtual ulong Mac
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          // The addition is done on byte*, so 56 is a byte offset; the pointer is then cast to
          // ulong* for an 8-byte read.
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 56));

          // Holds the holder and the wrapper until the read has finished, so the pointer from
          // GetValue is not used after either could be collected.
          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      // The setter reads Holder inline rather than into a local, and keeps only the wrapper alive
      // after the write.
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 56)) = value;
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
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 64));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 64)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint ID
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 68));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 68)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint IfType
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 72));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 72)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint TypeOfInterface
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 76));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 76)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint Flags
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 80));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 80)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// TimeCreated at 88 follows the 4 unused bytes 84–87 after Flags, which puts it on an 8-byte
    /// boundary; TimeConnected follows directly at 96.
    /// </summary>
    public virtual ulong TimeCreated
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 88));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 88)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual ulong TimeConnected
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((ulong*)((byte*)holder.GetValue() + 96));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((ulong*)((byte*)Holder.GetValue() + 96)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Settings at 104 begins the run of 4-byte fields that fills the record up to byte 128.
    /// </summary>
    public virtual uint Settings
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 104));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 104)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// State, ZoneID, UndefZoneID and Severity are declared in a different order from their memory
    /// order, which is UndefZoneID 108, Severity 112, State 116, ZoneID 120.
    /// </summary>
    public virtual uint State
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 116));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 116)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint ZoneID
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 120));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 120)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// UndefZoneID is declared after ZoneID but lives at 108, between Settings and Severity.
    /// </summary>
    public virtual uint UndefZoneID
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 108));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 108)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    public virtual uint Severity
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 112));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 112)) = value;
        }

        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// IfIndex at 124 fills the last 4 bytes of the 128-byte record.
    /// </summary>
    public virtual uint IfIndex
    {
      get
      {
        unsafe
        {
          var holder = Holder;
          var ____result____ = *((uint*)((byte*)holder.GetValue() + 124));

          GC.KeepAlive(holder);
          GC.KeepAlive(this);
          return ____result____;
        }
      }
      set
      {
        unsafe
        {
          *((uint*)((byte*)Holder.GetValue() + 124)) = value;
        }

        GC.KeepAlive(this);
      }
    }
    #endregion
  }
}
